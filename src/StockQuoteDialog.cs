/*
 * Lists the symbols of the club's active securities in an editable combo and preselects the first.
 * The combo still accepts a typed symbol, and Symbol reports whatever text is there. Enter presses
 * Get Quote and Escape presses Cancel, each closing with its dialog result.
 */
using System;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Asks which security to look up for the Stock Quote command: the club's active securities are
	/// listed by symbol, and another symbol can be typed.
	/// </summary>
	public class StockQuoteDialog : Form
	{
		private Label messageLabel;
		private ComboBox symbolCombo;
		private Button okButton;
		private Button cancelButton;

		public StockQuoteDialog(DesktopClub club)
		{
			InitializeComponent();
			foreach (int id in club.GetSecurityIdList())
			{
				DesktopSecurity sec = club.GetSecurityData(id);
				// A security with an empty symbol is left out, so it can only be typed in.
				if (sec.active && sec.cse_symbol != "")
					symbolCombo.Items.Add(sec.cse_symbol);
			}
			if (symbolCombo.Items.Count > 0)
				symbolCombo.SelectedIndex = 0;
		}

		/// <summary>The symbol chosen or typed.</summary>
		public string Symbol
		{
			get { return symbolCombo.Text.Trim(); }
		}

		private void InitializeComponent()
		{
			this.messageLabel = new System.Windows.Forms.Label();
			this.symbolCombo = new System.Windows.Forms.ComboBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(276, 20);
			this.messageLabel.Text = "Symbol of the security to look up:";
			// 
			// symbolCombo
			// 
			this.symbolCombo.Location = new System.Drawing.Point(12, 36);
			this.symbolCombo.Name = "symbolCombo";
			this.symbolCombo.Size = new System.Drawing.Size(276, 24);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(116, 72);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 28);
			this.okButton.Text = "Get Quote";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(208, 72);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(80, 28);
			this.cancelButton.Text = "Cancel";
			// 
			// StockQuoteDialog
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(300, 112);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.symbolCombo);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StockQuoteDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Stock Quote";
			this.ResumeLayout(false);
		}
	}
}
