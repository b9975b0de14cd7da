/*
 * A fixed-size modal question: setting Amount stores the text and rewrites the label. Yes closes
 * the form with OK, and No closes it with Cancel; Enter and Escape do the same.
 */
using System;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Asks the user to confirm a large amount of cash received in a merger before it is booked;
	/// Cancel sends the user back to correct it.
	/// </summary>
	public class MergerCashReceivedDialog : Form
	{
		private Label messageLabel;
		private Button okButton;
		private Button cancelButton;
		private string amount;

		public MergerCashReceivedDialog()
		{
			InitializeComponent();
		}

		/// <summary>The cash received, as the text to show (for example "$750.00").</summary>
		public string Amount
		{
			get { return amount; }
			set
			{
				amount = value;
				// The label is written only here, so Amount must be set before the dialog is
				// shown, or the question stays blank.
				messageLabel.Text = "You entered " + value + " as the cash received in this merger. " +
					"Is this amount correct?";
			}
		}

		private void InitializeComponent()
		{
			this.messageLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(336, 56);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(176, 76);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 28);
			this.okButton.Text = "Yes";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(268, 76);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(80, 28);
			this.cancelButton.Text = "No";
			// 
			// MergerCashReceivedDialog
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(360, 116);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MergerCashReceivedDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Cash Received";
			this.ResumeLayout(false);
		}
	}
}
