/*
 * Shows a read-only summary of a beginning-balance transaction. The constructor builds the labels,
 * then fills the value column from TransactionData: the date in short form, the account name
 * looked up through the TransactionDelegate, and the amount formatted as currency.
 */
using System.Drawing;
using System.Windows.Forms;

using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;


namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class BeginningBalanceAccountConfirm : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label Amount2Label;
		private System.Windows.Forms.Label Remarks2Label;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label AccountLabel;
		private System.Windows.Forms.Label label2;

		
		public BeginningBalanceAccountConfirm(TransactionData data, TransactionDelegate TDelegate)			
		{
			// Must run before the assignments below, because the label fields are null until it
			// creates them.
			InitializeComponent();

			// The "d" pattern gives the current culture's short date.
			DateLabel.Text = data.Date.ToString( "d" );

			// account
			AccountLabel.Text = TDelegate.GetAccountName(data.AccountIndex);

			// amount
			Amount2Label.Text = Format.Currency(data.Amount);
			
			
			// remarks
			Remarks2Label.Text = data.Remarks;
		}

		private void InitializeComponent()
		{
			this.Amount2Label = new System.Windows.Forms.Label();
			this.Remarks2Label = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.AccountLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Amount2Label
			// 
			this.Amount2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Amount2Label.Location = new System.Drawing.Point(144, 56);
			this.Amount2Label.Name = "Amount2Label";
			this.Amount2Label.Size = new System.Drawing.Size(144, 16);
			this.Amount2Label.TabIndex = 54;
			this.Amount2Label.Text = "amount";
			this.Amount2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Remarks2Label.Location = new System.Drawing.Point(144, 80);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(144, 16);
			this.Remarks2Label.TabIndex = 53;
			this.Remarks2Label.Text = "note";
			this.Remarks2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.RemarksLabel.Location = new System.Drawing.Point(-16, 80);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(152, 16);
			this.RemarksLabel.TabIndex = 51;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountLabel
			// 
			this.AmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.AmountLabel.Location = new System.Drawing.Point(-8, 56);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(144, 16);
			this.AmountLabel.TabIndex = 50;
			this.AmountLabel.Text = "Amount:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DateLabel
			// 
			this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.DateLabel.Location = new System.Drawing.Point(144, 8);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(144, 16);
			this.DateLabel.TabIndex = 139;
			this.DateLabel.Text = "date";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(-8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(144, 16);
			this.label4.TabIndex = 138;
			this.label4.Text = "Transaction Date:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AccountLabel
			// 
			this.AccountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AccountLabel.Location = new System.Drawing.Point(144, 32);
			this.AccountLabel.Name = "AccountLabel";
			this.AccountLabel.Size = new System.Drawing.Size(144, 16);
			this.AccountLabel.TabIndex = 137;
			this.AccountLabel.Text = "acct";
			this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(0, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 16);
			this.label2.TabIndex = 136;
			this.label2.Text = "Account:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BeginningBalanceAccountConfirm
			// 
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.AccountLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Amount2Label);
			this.Controls.Add(this.Remarks2Label);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.AmountLabel);
			this.Name = "BeginningBalanceAccountConfirm";
			this.Size = new System.Drawing.Size(312, 120);
			this.ResumeLayout(false);

		}
	}
}
