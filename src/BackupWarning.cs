/*
 * None of the buttons has a handler. Export returns OK and Don't Export returns Cancel, which
 * Escape also gives. NeverShowAgain can still be read after the dialog closes, while the form is
 * undisposed.
 */
using System;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Shown when the program closes: recommends exporting (backing up) the club's data. OK means
	/// export now; NeverShowAgain tells the caller to stop showing it.
	/// </summary>
	public class BackupWarning : Form
	{
		private Label messageLabel;
		private CheckBox neverShowCheck;
		private Button exportButton;
		private Button closeButton;

		public BackupWarning()
		{
			InitializeComponent();
		}

		/// <summary>True when the user asked not to see this warning again.</summary>
		public bool NeverShowAgain
		{
			get { return neverShowCheck.Checked; }
		}

		private void InitializeComponent()
		{
			this.messageLabel = new System.Windows.Forms.Label();
			this.neverShowCheck = new System.Windows.Forms.CheckBox();
			this.exportButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(376, 56);
			this.messageLabel.Text = "It is a good idea to back up your club's data before you close Club Accounting. " +
				"Would you like to export your data now?";
			// 
			// neverShowCheck
			// 
			this.neverShowCheck.Location = new System.Drawing.Point(12, 72);
			this.neverShowCheck.Name = "neverShowCheck";
			this.neverShowCheck.Size = new System.Drawing.Size(376, 24);
			this.neverShowCheck.Text = "Don't show this message again";
			// 
			// exportButton
			// 
			this.exportButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.exportButton.Location = new System.Drawing.Point(196, 108);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(92, 28);
			this.exportButton.Text = "Export";
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(296, 108);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(92, 28);
			this.closeButton.Text = "Don't Export";
			// 
			// BackupWarning
			// 
			this.AcceptButton = this.exportButton;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(400, 148);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.neverShowCheck);
			this.Controls.Add(this.exportButton);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BackupWarning";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Back Up Your Data";
			this.ResumeLayout(false);
		}
	}
}
