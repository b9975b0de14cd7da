/*
 * Shows a read-only summary of a dividend or distribution transaction. The constructor creates the
 * labels, fills them from TransactionData and the TransactionDelegate lookups, then hides rows
 * case by case. Money-market transactions hide the security and ex-dividend date rows, other
 * transactions hide the cash account row, and the ex-dividend row is also hidden unless
 * DividendType equals TAccount.DIST_DIVIDEND.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;


namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class DividendOrDistributionConfirm : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.Label Remarks2Label;
        private System.Windows.Forms.Label Type2Label;
        private System.Windows.Forms.Label Amount2Label;
        private System.Windows.Forms.Label Security2Label;
        private System.Windows.Forms.Label Date2Label;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label TypeLabel;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.Label SecuirtyLabel;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label TransDateLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label AccountLabel;
		private System.Windows.Forms.Label CashLabel;

		
		
		public DividendOrDistributionConfirm(TransactionData data, TransactionDelegate TDelegate)			
		{
			// Creates the labels, which must exist before any text or visibility is set.
			InitializeComponent();

			// transaction date
			TransDateLabel.Text = data.Date.ToString( "d" );

			// format labels
			Date2Label.Text = data.ExDivDate.ToString( "d" );

			Amount2Label.Text = Format.Currency(data.Amount);

			Security2Label.Text = TDelegate.GetSecurityName(data.SecurityIndex);

			// account
			AccountLabel.Text = TDelegate.GetAccountName(data.AccountIndex);

			// remarks
			Remarks2Label.Text = data.Remarks;
			Type2Label.Text = data.ReinvestedType;


			// money market
			if (data.MoneyMarket)
			{
				// The chained assignment sets all four Visible properties to false in one
				// statement.
				SecuirtyLabel.Visible = Security2Label.Visible = DateLabel.Visible = Date2Label.Visible = false;
			}

			// cash only account
			else 
			{
				AccountLabel.Visible = CashLabel.Visible = false;
			}

			// stock dividends and cash distributions don't have ex-div dates
			if (data.DividendType != TAccount.DIST_DIVIDEND)
			{
				// This check runs after the branch above, so the date rows end hidden if either
				// condition holds; a money-market DIST_DIVIDEND transaction stays hidden from the
				// branch above.
				DateLabel.Visible = Date2Label.Visible = false;
			}
		}

		/// <summary>
		/// Rows sit at fixed y offsets 24 pixels apart, so a hidden row leaves an empty gap rather
		/// than shifting later rows up.
		/// </summary>
		private void InitializeComponent()
		{
            this.Remarks2Label = new System.Windows.Forms.Label();
            this.Type2Label = new System.Windows.Forms.Label();
            this.Amount2Label = new System.Windows.Forms.Label();
            this.Security2Label = new System.Windows.Forms.Label();
            this.Date2Label = new System.Windows.Forms.Label();
            this.RemarksLabel = new System.Windows.Forms.Label();
            this.TypeLabel = new System.Windows.Forms.Label();
            this.AmountLabel = new System.Windows.Forms.Label();
            this.SecuirtyLabel = new System.Windows.Forms.Label();
            this.DateLabel = new System.Windows.Forms.Label();
            this.TransDateLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.AccountLabel = new System.Windows.Forms.Label();
            this.CashLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Remarks2Label
            // 
            this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.Remarks2Label.Location = new System.Drawing.Point(160, 152);
            this.Remarks2Label.Name = "Remarks2Label";
            this.Remarks2Label.Size = new System.Drawing.Size(144, 16);
            this.Remarks2Label.TabIndex = 44;
            this.Remarks2Label.Text = "note";
            this.Remarks2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Type2Label
            // 
            this.Type2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.Type2Label.Location = new System.Drawing.Point(160, 128);
            this.Type2Label.Name = "Type2Label";
            this.Type2Label.Size = new System.Drawing.Size(144, 16);
            this.Type2Label.TabIndex = 43;
            this.Type2Label.Text = "cash";
            this.Type2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Amount2Label
            // 
            this.Amount2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.Amount2Label.Location = new System.Drawing.Point(160, 80);
            this.Amount2Label.Name = "Amount2Label";
            this.Amount2Label.Size = new System.Drawing.Size(144, 16);
            this.Amount2Label.TabIndex = 42;
            this.Amount2Label.Text = "num";
            this.Amount2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Security2Label
            // 
            this.Security2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.Security2Label.Location = new System.Drawing.Point(160, 104);
            this.Security2Label.Name = "Security2Label";
            this.Security2Label.Size = new System.Drawing.Size(144, 16);
            this.Security2Label.TabIndex = 41;
            this.Security2Label.Text = "sec";
            this.Security2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Date2Label
            // 
            this.Date2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.Date2Label.Location = new System.Drawing.Point(160, 56);
            this.Date2Label.Name = "Date2Label";
            this.Date2Label.Size = new System.Drawing.Size(144, 16);
            this.Date2Label.TabIndex = 40;
            this.Date2Label.Text = "Date";
            this.Date2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RemarksLabel
            // 
            this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.RemarksLabel.Location = new System.Drawing.Point(0, 152);
            this.RemarksLabel.Name = "RemarksLabel";
            this.RemarksLabel.Size = new System.Drawing.Size(152, 16);
            this.RemarksLabel.TabIndex = 39;
            this.RemarksLabel.Text = "Remarks:";
            this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TypeLabel
            // 
            this.TypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.TypeLabel.Location = new System.Drawing.Point(0, 128);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new System.Drawing.Size(152, 16);
            this.TypeLabel.TabIndex = 38;
            this.TypeLabel.Text = "Type:";
            this.TypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AmountLabel
            // 
            this.AmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.AmountLabel.Location = new System.Drawing.Point(0, 80);
            this.AmountLabel.Name = "AmountLabel";
            this.AmountLabel.Size = new System.Drawing.Size(152, 16);
            this.AmountLabel.TabIndex = 37;
            this.AmountLabel.Text = "Amount:";
            this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SecuirtyLabel
            // 
            this.SecuirtyLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.SecuirtyLabel.Location = new System.Drawing.Point(0, 104);
            this.SecuirtyLabel.Name = "SecuirtyLabel";
            this.SecuirtyLabel.Size = new System.Drawing.Size(152, 16);
            this.SecuirtyLabel.TabIndex = 36;
            this.SecuirtyLabel.Text = "Security:";
            this.SecuirtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DateLabel
            // 
            this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.DateLabel.Location = new System.Drawing.Point(0, 56);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(152, 16);
            this.DateLabel.TabIndex = 35;
            this.DateLabel.Text = "Ex-Dividend Date:";
            this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TransDateLabel
            // 
            this.TransDateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.TransDateLabel.Location = new System.Drawing.Point(160, 32);
            this.TransDateLabel.Name = "TransDateLabel";
            this.TransDateLabel.Size = new System.Drawing.Size(144, 16);
            this.TransDateLabel.TabIndex = 46;
            this.TransDateLabel.Text = "Date";
            this.TransDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(0, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 16);
            this.label2.TabIndex = 45;
            this.label2.Text = "Transaction Date:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AccountLabel
            // 
            this.AccountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.AccountLabel.Location = new System.Drawing.Point(160, 8);
            this.AccountLabel.Name = "AccountLabel";
            this.AccountLabel.Size = new System.Drawing.Size(144, 16);
            this.AccountLabel.TabIndex = 48;
            this.AccountLabel.Text = "cash";
            this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CashLabel
            // 
            this.CashLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.CashLabel.Location = new System.Drawing.Point(0, 8);
            this.CashLabel.Name = "CashLabel";
            this.CashLabel.Size = new System.Drawing.Size(152, 16);
            this.CashLabel.TabIndex = 47;
            this.CashLabel.Text = "Cash account:";
            this.CashLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DividendOrDistributionConfirm
            // 
            this.Controls.Add(this.AccountLabel);
            this.Controls.Add(this.CashLabel);
            this.Controls.Add(this.TransDateLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Remarks2Label);
            this.Controls.Add(this.Type2Label);
            this.Controls.Add(this.Amount2Label);
            this.Controls.Add(this.Security2Label);
            this.Controls.Add(this.Date2Label);
            this.Controls.Add(this.RemarksLabel);
            this.Controls.Add(this.TypeLabel);
            this.Controls.Add(this.AmountLabel);
            this.Controls.Add(this.SecuirtyLabel);
            this.Controls.Add(this.DateLabel);
            this.Name = "DividendOrDistributionConfirm";
            this.Size = new System.Drawing.Size(328, 184);
            this.ResumeLayout(false);

		}
	}
}
