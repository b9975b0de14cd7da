/*
 * Dialog that hosts an AddEditInstitution control so a financial institution of a DesktopClub can
 * be added or edited. It passes the club and account id into the control, and it closes with OK
 * only after the control validates and saves.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using JalmeTro.ClubAccounting.Desktop;

	/// <summary>
	/// Summary description for FormAddEditFinancialInstitution.
	/// </summary>
	internal class FormAddEditFinancialInstitution : System.Windows.Forms.Form {
		private DesktopClub club;
		private int accountId;
		private System.Windows.Forms.Button oKButton;
		private System.Windows.Forms.Button cancelButton;
		private JalmeTro.ClubAccounting.JALVEFEN.AddEditInstitution addEditInstitution1;

		public FormAddEditFinancialInstitution(DesktopClub club, int accountId) {

			InitializeComponent();
			
			this.club = club;
			this.accountId = accountId;
			this.addEditInstitution1.Club = club;
			// A negative accountId skips LoadData, so the control starts with no data loaded.
			if (accountId >= 0)
				this.addEditInstitution1.LoadData(accountId);
		}
		private void InitializeComponent() {
			this.addEditInstitution1 = new JalmeTro.ClubAccounting.JALVEFEN.AddEditInstitution();
			this.oKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// addEditInstitution1
			// 
			this.addEditInstitution1.Club = null;
			this.addEditInstitution1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.addEditInstitution1.HelpIndexKeyword = null;
			this.addEditInstitution1.Host = null;
			this.addEditInstitution1.Location = new System.Drawing.Point(0, 0);
			this.addEditInstitution1.Name = "addEditInstitution1";
			this.addEditInstitution1.Retained = false;
			this.addEditInstitution1.Section = ViewSection.Club;
			this.addEditInstitution1.Size = new System.Drawing.Size(392, 288);
			this.addEditInstitution1.TabIndex = 0;
			// 
			// oKButton
			// 
			this.oKButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.oKButton.Location = new System.Drawing.Point(132, 248);
			this.oKButton.Name = "oKButton";
			this.oKButton.Size = new System.Drawing.Size(60, 24);
			this.oKButton.TabIndex = 11;
			this.oKButton.Text = "OK";
			this.oKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.cancelButton.Location = new System.Drawing.Point(204, 248);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(60, 24);
			this.cancelButton.TabIndex = 10;
			this.cancelButton.Text = "Cancel";
			// 
			// FormAddEditFinancialInstitution
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(392, 286);
			this.ControlBox = false;
			this.Controls.Add(this.oKButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.addEditInstitution1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormAddEditFinancialInstitution";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add/Edit A Financial Institution";
			this.ResumeLayout(false);
		}
		
		private void OKButton_Click(object sender, System.EventArgs e) {
						
			if (!this.addEditInstitution1.ValidateData()) return ;
					
			// If validation or saving fails, DialogResult is left unset and the dialog stays open.
			if (this.addEditInstitution1.SaveData()) 
				DialogResult = DialogResult.OK;			
		}
	}
}
