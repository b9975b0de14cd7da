/*
 * A fixed modal dialog hosting an ImportData control set up with the given club, whose Filename it
 * passes through. OK runs the import, and Cancel closes through its DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Summary description for ImportDialog.
	/// </summary>
	internal class ImportDialog : System.Windows.Forms.Form {

		private DesktopClub currentClub;
		private Button okButton;
		private Button cancelButton;
		private ImportData importData1;
		
		public ImportDialog(DesktopClub club)
		{
			InitializeComponent();
			currentClub = club;
			importData1.Init(club);
		}

		public string Filename {
			get	{return importData1.Filename;}
			set {importData1.Filename = value;}
		}

	
#region Windows Form Designer
		private void InitializeComponent()
		{
 			this.importData1 = new ImportData();
 			this.okButton = new System.Windows.Forms.Button();
 			this.cancelButton = new System.Windows.Forms.Button();

 			this.SuspendLayout();
 			this.importData1.Filename = "";
 			this.importData1.Location = new System.Drawing.Point(8, 8);
 			this.importData1.Name = "importData1";
 			this.importData1.Size = new System.Drawing.Size(384, 320);
 			this.importData1.TabIndex = 0;
 
 			this.okButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
 			this.okButton.Location = new System.Drawing.Point(131, 336);
 			this.okButton.Name = "okButton";
 			this.okButton.Size = new System.Drawing.Size(72, 24);
 			this.okButton.TabIndex = 1;
 			this.okButton.Text = "OK";
 			this.okButton.Click += new EventHandler(okButton_Click);
 
 			this.cancelButton.DialogResult = DialogResult.Cancel;
 			this.cancelButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
 			this.cancelButton.Location = new System.Drawing.Point(211, 336);
 			this.cancelButton.Name = "cancelButton";
 			this.cancelButton.Size = new System.Drawing.Size(75, 24);
 			this.cancelButton.TabIndex = 2;
 			this.cancelButton.Text = "Cancel";
 
 			this.AcceptButton = okButton;
 			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
 			this.CancelButton = cancelButton;
 			this.ClientSize = new System.Drawing.Size(394, 364);
 			this.ControlBox = false;
 			this.Controls.Add(this.cancelButton);
 			this.Controls.Add(this.okButton);
 			this.Controls.Add(this.importData1);
 			this.FormBorderStyle = FormBorderStyle.FixedDialog;
 			this.Name = "ImportDialog";
			this.ShowInTaskbar = false;
 			this.StartPosition = FormStartPosition.CenterParent;
 			this.Text = "Import Data";

			this.ResumeLayout(false);

		}
#endregion

		#region Events

		private void okButton_Click(object sender, EventArgs e) {
			// Do the actual disk saving
			if (importData1.Process()) {
				// Let it close.
				DialogResult = DialogResult.OK;
			}
		}

		#endregion region
	}
}
