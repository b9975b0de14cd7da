/*
 * Shows a charges-paid transaction as rows of bold captions beside value labels; the constructor
 * builds the labels, then fills the values from the transaction data and from name lookups on the
 * delegate.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Confirmation view for a charges-paid transaction.
	/// </summary>
	internal class ChargesPaidConfirm : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Labels ending in 2 hold values at x=152, each on the same row as a bold caption at x=0.
		/// </summary>
		private System.Windows.Forms.Label Remarks2Label;
		private System.Windows.Forms.Label Charges2Label;
		private System.Windows.Forms.Label Security2Label;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label ChargesLabel;
		private System.Windows.Forms.Label SecuirtyLabel;
		private System.Windows.Forms.Label TransactionLabel;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label AccountLabel;

		public ChargesPaidConfirm(TransactionData data, TransactionDelegate TDelegate)
		{
			// Must run first, because the label fields stay null until it creates them.
			InitializeComponent();

			// Format "d" gives the current culture's short date pattern.
			DateLabel.Text = data.Date.ToString("d");
			// Filled even though this label and its caption start hidden.
			AccountLabel.Text = TDelegate.GetAccountName(data.AccountIndex);
			Security2Label.Text = TDelegate.GetSecurityName(data.SecurityIndex);
			Charges2Label.Text = JalmeTro.ClubAccounting.Format.Currency(data.Amount);
			Remarks2Label.Text = data.Remarks;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Remarks2Label = new System.Windows.Forms.Label();
			this.Charges2Label = new System.Windows.Forms.Label();
			this.Security2Label = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.ChargesLabel = new System.Windows.Forms.Label();
			this.SecuirtyLabel = new System.Windows.Forms.Label();
			this.TransactionLabel = new System.Windows.Forms.Label();
			this.AccountLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Remarks2Label.Location = new System.Drawing.Point(152, 104);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(144, 16);
			this.Remarks2Label.TabIndex = 45;
			this.Remarks2Label.Text = "note";
			// 
			// Charges2Label
			// 
			this.Charges2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Charges2Label.Location = new System.Drawing.Point(152, 80);
			this.Charges2Label.Name = "Charges2Label";
			this.Charges2Label.Size = new System.Drawing.Size(144, 16);
			this.Charges2Label.TabIndex = 44;
			this.Charges2Label.Text = "charges";
			// 
			// Security2Label
			// 
			this.Security2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Security2Label.Location = new System.Drawing.Point(152, 56);
			this.Security2Label.Name = "Security2Label";
			this.Security2Label.Size = new System.Drawing.Size(144, 16);
			this.Security2Label.TabIndex = 43;
			this.Security2Label.Text = "sec";
			// 
			// DateLabel
			// 
			this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.DateLabel.Location = new System.Drawing.Point(152, 8);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(144, 16);
			this.DateLabel.TabIndex = 42;
			this.DateLabel.Text = "Date";
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.RemarksLabel.Location = new System.Drawing.Point(0, 104);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(136, 16);
			this.RemarksLabel.TabIndex = 41;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ChargesLabel
			// 
			this.ChargesLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.ChargesLabel.Location = new System.Drawing.Point(0, 80);
			this.ChargesLabel.Name = "ChargesLabel";
			this.ChargesLabel.Size = new System.Drawing.Size(136, 16);
			this.ChargesLabel.TabIndex = 40;
			this.ChargesLabel.Text = "Total Charges";
			this.ChargesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SecuirtyLabel
			// 
			this.SecuirtyLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.SecuirtyLabel.Location = new System.Drawing.Point(0, 56);
			this.SecuirtyLabel.Name = "SecuirtyLabel";
			this.SecuirtyLabel.Size = new System.Drawing.Size(136, 16);
			this.SecuirtyLabel.TabIndex = 39;
			this.SecuirtyLabel.Text = "Security:";
			this.SecuirtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TransactionLabel
			// 
			this.TransactionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.TransactionLabel.Location = new System.Drawing.Point(-8, 8);
			this.TransactionLabel.Name = "TransactionLabel";
			this.TransactionLabel.Size = new System.Drawing.Size(144, 16);
			this.TransactionLabel.TabIndex = 38;
			this.TransactionLabel.Text = "Transaction Date:";
			this.TransactionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AccountLabel
			// 
			this.AccountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AccountLabel.Location = new System.Drawing.Point(152, 32);
			this.AccountLabel.Name = "AccountLabel";
			this.AccountLabel.Size = new System.Drawing.Size(144, 16);
			this.AccountLabel.TabIndex = 47;
			this.AccountLabel.Text = "Acct";
			this.AccountLabel.Visible = false;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(0, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 16);
			this.label2.TabIndex = 46;
			this.label2.Text = "Account:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label2.Visible = false;
			// 
			// ChargesPaidConfirm
			// 
			this.Controls.Add(this.AccountLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Remarks2Label);
			this.Controls.Add(this.Charges2Label);
			this.Controls.Add(this.Security2Label);
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.ChargesLabel);
			this.Controls.Add(this.SecuirtyLabel);
			this.Controls.Add(this.TransactionLabel);
			this.Name = "ChargesPaidConfirm";
			this.Size = new System.Drawing.Size(328, 160);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
