using System;
using System.Windows.Forms;
using JalmeTro.AppServices;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Run once, after the first club is created: the treasurer chooses how to start the club's
	/// records (all history, or the Switchover Method from beginning balances).
	/// </summary>
	public class FormClubStartupSwitchoverWizard : System.Windows.Forms.Form
	{
		private DesktopClub club;
		private ProductActivation activation;
		private ActiproSoftware.Wizard.Wizard StartupWizard;
		private ActiproSoftware.Wizard.WizardPage StartupMethodPage;
		private StartupMethod startupMethod1;

		/// <param name="activation">The activation of the club's copy, its GroupName already the club's name.</param>
		private FormClubStartupSwitchoverWizard(DesktopClub club, ProductActivation activation)
		{
			InitializeComponent();
			this.club = club;
			this.activation = activation;
		}

		/// <summary>Shows the wizard for the new club until the user finishes or cancels it.</summary>
		public static void Run(DesktopClub club, ProductActivation activation)
		{
			using (FormClubStartupSwitchoverWizard wizard = new FormClubStartupSwitchoverWizard(club, activation))
			{
				wizard.ShowDialog();
			}
		}

		private void StartupWizard_FinishButtonClick(object sender, EventArgs e)
		{
			Close();
		}

		private void StartupWizard_CancelButtonClick(object sender, EventArgs e)
		{
			Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.StartupWizard = new ActiproSoftware.Wizard.Wizard();
			this.StartupMethodPage = new ActiproSoftware.Wizard.WizardPage();
			this.startupMethod1 = new StartupMethod();
			((System.ComponentModel.ISupportInitialize)(this.StartupWizard)).BeginInit();
			this.StartupWizard.SuspendLayout();
			this.StartupMethodPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// StartupWizard
			// 
			this.StartupWizard.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;
			this.StartupWizard.CausesValidation = false;
			this.StartupWizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.StartupWizard.Name = "StartupWizard";
			this.StartupWizard.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {
				this.StartupMethodPage});
			this.StartupWizard.TabIndex = 0;
			this.StartupWizard.CancelButtonClick += new System.EventHandler(this.StartupWizard_CancelButtonClick);
			this.StartupWizard.FinishButtonClick += new System.EventHandler(this.StartupWizard_FinishButtonClick);
			// 
			// StartupMethodPage
			// 
			this.StartupMethodPage.Controls.Add(this.startupMethod1);
			this.StartupMethodPage.HelpButtonVisible = false;
			this.StartupMethodPage.Name = "StartupMethodPage";
			this.StartupMethodPage.PageCaption = "Startup Method";
			this.StartupMethodPage.PageDescription = "Choose how to enter your club's records.";
			// 
			// startupMethod1
			// 
			this.startupMethod1.Location = new System.Drawing.Point(0, 0);
			this.startupMethod1.Name = "startupMethod1";
			this.startupMethod1.TabIndex = 0;
			// 
			// FormClubStartupSwitchoverWizard
			// 
			this.ClientSize = new System.Drawing.Size(504, 508);
			this.Controls.Add(this.StartupWizard);
			this.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormClubStartupSwitchoverWizard";
			this.ShowInTaskbar = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Club Startup Wizard";
			((System.ComponentModel.ISupportInitialize)(this.StartupWizard)).EndInit();
			this.StartupMethodPage.ResumeLayout(false);
			this.StartupWizard.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
