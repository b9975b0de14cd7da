/*
 * A choice between two radio buttons, with finishing later checked at the start; OK and Cancel
 * carry their own DialogResult values, and the caller reads Adjustment to learn which option was
 * picked.
 */
using System;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Asked when a reconciliation is saved before its difference is zero: either keep it to finish
	/// later, or accept the difference as an adjustment and save it as complete (Adjustment).
	/// </summary>
	public class SaveAndFinishLaterDialog : Form
	{
		private Label messageLabel;
		private RadioButton finishLaterRadio;
		private RadioButton adjustmentRadio;
		private Button okButton;
		private Button cancelButton;

		public SaveAndFinishLaterDialog()
		{
			InitializeComponent();
		}

		/// <summary>True when the user accepts the difference and marks the reconciliation complete.</summary>
		public bool Adjustment
		{
			// Reads the radio button at call time, so it is false unless the user switched to the
			// adjustment option.
			get { return adjustmentRadio.Checked; }
		}

		private void InitializeComponent()
		{
			this.messageLabel = new System.Windows.Forms.Label();
			this.finishLaterRadio = new System.Windows.Forms.RadioButton();
			this.adjustmentRadio = new System.Windows.Forms.RadioButton();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(376, 40);
			this.messageLabel.Text = "The cleared balance does not yet match the statement. How do you want to save this reconciliation?";
			// 
			// finishLaterRadio
			// 
			this.finishLaterRadio.Checked = true;
			this.finishLaterRadio.Location = new System.Drawing.Point(24, 56);
			this.finishLaterRadio.Name = "finishLaterRadio";
			this.finishLaterRadio.Size = new System.Drawing.Size(364, 24);
			this.finishLaterRadio.Text = "Save my work and finish later";
			// 
			// adjustmentRadio
			// 
			this.adjustmentRadio.Location = new System.Drawing.Point(24, 84);
			this.adjustmentRadio.Name = "adjustmentRadio";
			this.adjustmentRadio.Size = new System.Drawing.Size(364, 24);
			this.adjustmentRadio.Text = "Accept the difference as an adjustment and finish now";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(216, 120);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 28);
			this.okButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(308, 120);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(80, 28);
			this.cancelButton.Text = "Cancel";
			// 
			// SaveAndFinishLaterDialog
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(400, 160);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.finishLaterRadio);
			this.Controls.Add(this.adjustmentRadio);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveAndFinishLaterDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save and Finish Later";
			this.ResumeLayout(false);
		}
	}
}
