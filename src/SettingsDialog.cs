using System;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// The program's options (the club's AppOptions); OK saves them with SaveAppOptions.
	/// </summary>
	internal class SettingsDialog : Form
	{
		private DesktopClub club;
		private CheckBox autoUpdateCheck;
		private CheckBox backupWarningCheck;
		private CheckBox onlinePricesCheck;
		private CheckBox annualReturnCheck;
		private Label exportPathLabel;
		private TextBox exportPathText;
		private Button okButton;
		private Button cancelButton;

		public SettingsDialog(DesktopClub club)
		{
			InitializeComponent();
			this.club = club;
			AppOptions options = club.AppOptions;
			autoUpdateCheck.Checked = options.AutoUpdate;
			backupWarningCheck.Checked = options.ShowBackupWarningOnExit;
			onlinePricesCheck.Checked = options.HomePageDownloadsOnlinePrices;
			annualReturnCheck.Checked = options.ShowCompoundAnnualReturn;
			exportPathText.Text = options.ExportPath;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			AppOptions options = club.AppOptions;
			options.AutoUpdate = autoUpdateCheck.Checked;
			options.ShowBackupWarningOnExit = backupWarningCheck.Checked;
			options.HomePageDownloadsOnlinePrices = onlinePricesCheck.Checked;
			options.ShowCompoundAnnualReturn = annualReturnCheck.Checked;
			options.ExportPath = exportPathText.Text.Trim();
			club.SaveAppOptions();
			DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.autoUpdateCheck = new System.Windows.Forms.CheckBox();
			this.backupWarningCheck = new System.Windows.Forms.CheckBox();
			this.onlinePricesCheck = new System.Windows.Forms.CheckBox();
			this.annualReturnCheck = new System.Windows.Forms.CheckBox();
			this.exportPathLabel = new System.Windows.Forms.Label();
			this.exportPathText = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// autoUpdateCheck
			// 
			this.autoUpdateCheck.Location = new System.Drawing.Point(12, 12);
			this.autoUpdateCheck.Name = "autoUpdateCheck";
			this.autoUpdateCheck.Size = new System.Drawing.Size(396, 24);
			this.autoUpdateCheck.TabIndex = 0;
			this.autoUpdateCheck.Text = "Check for program updates when Club Accounting starts";
			// 
			// backupWarningCheck
			// 
			this.backupWarningCheck.Location = new System.Drawing.Point(12, 40);
			this.backupWarningCheck.Name = "backupWarningCheck";
			this.backupWarningCheck.Size = new System.Drawing.Size(396, 24);
			this.backupWarningCheck.TabIndex = 1;
			this.backupWarningCheck.Text = "Offer to export (back up) the club's data on exit";
			// 
			// onlinePricesCheck
			// 
			this.onlinePricesCheck.Location = new System.Drawing.Point(12, 68);
			this.onlinePricesCheck.Name = "onlinePricesCheck";
			this.onlinePricesCheck.Size = new System.Drawing.Size(396, 24);
			this.onlinePricesCheck.TabIndex = 2;
			this.onlinePricesCheck.Text = "Download current prices for the home page";
			// 
			// annualReturnCheck
			// 
			this.annualReturnCheck.Location = new System.Drawing.Point(12, 96);
			this.annualReturnCheck.Name = "annualReturnCheck";
			this.annualReturnCheck.Size = new System.Drawing.Size(396, 24);
			this.annualReturnCheck.TabIndex = 3;
			this.annualReturnCheck.Text = "Show the compound annual return on the valuation statement";
			// 
			// exportPathLabel
			// 
			this.exportPathLabel.Location = new System.Drawing.Point(12, 130);
			this.exportPathLabel.Name = "exportPathLabel";
			this.exportPathLabel.Size = new System.Drawing.Size(100, 20);
			this.exportPathLabel.Text = "Export folder:";
			// 
			// exportPathText
			// 
			this.exportPathText.Location = new System.Drawing.Point(112, 127);
			this.exportPathText.Name = "exportPathText";
			this.exportPathText.Size = new System.Drawing.Size(296, 23);
			this.exportPathText.TabIndex = 4;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(252, 164);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 26);
			this.okButton.TabIndex = 5;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(333, 164);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 26);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			// 
			// SettingsDialog
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(420, 202);
			this.Controls.Add(this.autoUpdateCheck);
			this.Controls.Add(this.backupWarningCheck);
			this.Controls.Add(this.onlinePricesCheck);
			this.Controls.Add(this.annualReturnCheck);
			this.Controls.Add(this.exportPathLabel);
			this.Controls.Add(this.exportPathText);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
