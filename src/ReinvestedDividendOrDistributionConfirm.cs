/*
 * Shows a read-only confirmation panel for a reinvested dividend or distribution. The constructor
 * first builds fixed-position labels through InitializeComponent, then fills the value column from
 * a TransactionData and looks up the security name through the TransactionDelegate. The account
 * row is always hidden, and the ex-dividend date row stays visible only for
 * TAccount.DIST_DIVIDEND.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
 
namespace JalmeTro.ClubAccounting.JALVEFEN {
	class ReinvestedDividendOrDistributionConfirm : System.Windows.Forms.UserControl	{
		private System.Windows.Forms.Label Remarks2Label;
		private System.Windows.Forms.Label Type2Label;
		private System.Windows.Forms.Label Amount2Label;
		private System.Windows.Forms.Label Security2Label;
		private System.Windows.Forms.Label Date2Label;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label TypeLabel;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.Label SecuirtyLabel;
		private System.Windows.Forms.Label Commission2Label;
		private System.Windows.Forms.Label Price2Label;
		private System.Windows.Forms.Label Shares2Label;
		private System.Windows.Forms.Label CommissionLabel;
		private System.Windows.Forms.Label PriceLabel;
		private System.Windows.Forms.Label SharesLabel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label AccountLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label ExDivDateLabel;
		private System.Windows.Forms.Label DateLabel;
 
		/// <summary>
		/// InitializeComponent must run first, because every label field is null until it creates
		/// them.
		/// </summary>
		public ReinvestedDividendOrDistributionConfirm(TransactionData data, TransactionDelegate TDelegate) {
			InitializeComponent();

			DateLabel.Text = data.Date.ToString("d");
			// Other labels keep their fixed Locations, so the top row is left blank rather than
			// collapsed.
			label2.Visible = false; AccountLabel.Visible = false;
			Amount2Label.Text = Format.Currency(data.Amount);
			Security2Label.Text = TDelegate.GetSecurityName(data.SecurityIndex);
			Date2Label.Text = data.ExDivDate.ToString("d");
			Shares2Label.Text = data.SharesReceived.ToString();
			Commission2Label.Text = Format.Currency(data.Commission);
			Price2Label.Text = Format.Currency(data.PricePerShare);
			Type2Label.Text = data.ReinvestedType;
			Remarks2Label.Text = data.Remarks;

			// Both the caption and the value of the ex-date row are hidden, and rows below do not
			// move up.
			if (data.DividendType != TAccount.DIST_DIVIDEND)
				ExDivDateLabel.Visible = Date2Label.Visible = false;
		}

		/// <summary>
		/// Captions sit right-aligned at x=-8, values left-aligned at x=176, on rows 24 pixels
		/// apart from y=0 to y=216; placeholder texts such as "num" are overwritten by the
		/// constructor.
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
			this.ExDivDateLabel = new System.Windows.Forms.Label();
			this.Commission2Label = new System.Windows.Forms.Label();
			this.Price2Label = new System.Windows.Forms.Label();
			this.Shares2Label = new System.Windows.Forms.Label();
			this.CommissionLabel = new System.Windows.Forms.Label();
			this.PriceLabel = new System.Windows.Forms.Label();
			this.SharesLabel = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.AccountLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Remarks2Label.Location = new System.Drawing.Point(176, 216);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(144, 16);
			this.Remarks2Label.TabIndex = 54;
			this.Remarks2Label.Text = "note";
			this.Remarks2Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// Type2Label
			// 
			this.Type2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Type2Label.Location = new System.Drawing.Point(176, 192);
			this.Type2Label.Name = "Type2Label";
			this.Type2Label.Size = new System.Drawing.Size(144, 16);
			this.Type2Label.TabIndex = 53;
			this.Type2Label.Text = "cash";
			this.Type2Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// Amount2Label
			// 
			this.Amount2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Amount2Label.Location = new System.Drawing.Point(176, 48);
			this.Amount2Label.Name = "Amount2Label";
			this.Amount2Label.Size = new System.Drawing.Size(144, 16);
			this.Amount2Label.TabIndex = 52;
			this.Amount2Label.Text = "num";
			this.Amount2Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// Security2Label
			// 
			this.Security2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Security2Label.Location = new System.Drawing.Point(176, 72);
			this.Security2Label.Name = "Security2Label";
			this.Security2Label.Size = new System.Drawing.Size(269, 16);
			this.Security2Label.TabIndex = 51;
			this.Security2Label.Text = "sec";
			this.Security2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Date2Label
			// 
			this.Date2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Date2Label.Location = new System.Drawing.Point(176, 96);
			this.Date2Label.Name = "Date2Label";
			this.Date2Label.Size = new System.Drawing.Size(144, 16);
			this.Date2Label.TabIndex = 50;
			this.Date2Label.Text = "Date";
			this.Date2Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.RemarksLabel.Location = new System.Drawing.Point(-8, 216);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(176, 16);
			this.RemarksLabel.TabIndex = 49;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TypeLabel
			// 
			this.TypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.TypeLabel.Location = new System.Drawing.Point(-8, 192);
			this.TypeLabel.Name = "TypeLabel";
			this.TypeLabel.Size = new System.Drawing.Size(176, 16);
			this.TypeLabel.TabIndex = 48;
			this.TypeLabel.Text = "Type:";
			this.TypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountLabel
			// 
			this.AmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.AmountLabel.Location = new System.Drawing.Point(-8, 48);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(176, 16);
			this.AmountLabel.TabIndex = 47;
			this.AmountLabel.Text = "Amount:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SecuirtyLabel
			// 
			this.SecuirtyLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.SecuirtyLabel.Location = new System.Drawing.Point(-8, 72);
			this.SecuirtyLabel.Name = "SecuirtyLabel";
			this.SecuirtyLabel.Size = new System.Drawing.Size(176, 16);
			this.SecuirtyLabel.TabIndex = 46;
			this.SecuirtyLabel.Text = "Security:";
			this.SecuirtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ExDivDateLabel
			// 
			this.ExDivDateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.ExDivDateLabel.Location = new System.Drawing.Point(-8, 96);
			this.ExDivDateLabel.Name = "ExDivDateLabel";
			this.ExDivDateLabel.Size = new System.Drawing.Size(176, 16);
			this.ExDivDateLabel.TabIndex = 45;
			this.ExDivDateLabel.Text = "Ex-Dividend Date:";
			this.ExDivDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Commission2Label
			// 
			this.Commission2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Commission2Label.Location = new System.Drawing.Point(176, 144);
			this.Commission2Label.Name = "Commission2Label";
			this.Commission2Label.Size = new System.Drawing.Size(144, 16);
			this.Commission2Label.TabIndex = 60;
			this.Commission2Label.Text = "commis";
			this.Commission2Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.Commission2Label.UseMnemonic = false;
			// 
			// Price2Label
			// 
			this.Price2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Price2Label.Location = new System.Drawing.Point(176, 168);
			this.Price2Label.Name = "Price2Label";
			this.Price2Label.Size = new System.Drawing.Size(144, 16);
			this.Price2Label.TabIndex = 59;
			this.Price2Label.Text = "price";
			this.Price2Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// Shares2Label
			// 
			this.Shares2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Shares2Label.Location = new System.Drawing.Point(176, 120);
			this.Shares2Label.Name = "Shares2Label";
			this.Shares2Label.Size = new System.Drawing.Size(144, 16);
			this.Shares2Label.TabIndex = 58;
			this.Shares2Label.Text = "num";
			this.Shares2Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// CommissionLabel
			// 
			this.CommissionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.CommissionLabel.Location = new System.Drawing.Point(-8, 144);
			this.CommissionLabel.Name = "CommissionLabel";
			this.CommissionLabel.Size = new System.Drawing.Size(176, 16);
			this.CommissionLabel.TabIndex = 57;
			this.CommissionLabel.Text = "Commission:";
			this.CommissionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CommissionLabel.UseMnemonic = false;
			// 
			// PriceLabel
			// 
			this.PriceLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.PriceLabel.Location = new System.Drawing.Point(-8, 168);
			this.PriceLabel.Name = "PriceLabel";
			this.PriceLabel.Size = new System.Drawing.Size(176, 16);
			this.PriceLabel.TabIndex = 56;
			this.PriceLabel.Text = "Price per Share:";
			this.PriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SharesLabel
			// 
			this.SharesLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.SharesLabel.Location = new System.Drawing.Point(-8, 120);
			this.SharesLabel.Name = "SharesLabel";
			this.SharesLabel.Size = new System.Drawing.Size(176, 16);
			this.SharesLabel.TabIndex = 55;
			this.SharesLabel.Text = "Shares Received:";
			this.SharesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DateLabel
			// 
			this.DateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DateLabel.Location = new System.Drawing.Point(176, 24);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(144, 16);
			this.DateLabel.TabIndex = 143;
			this.DateLabel.Text = "date";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(-8, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(176, 16);
			this.label4.TabIndex = 142;
			this.label4.Text = "Transaction Date:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AccountLabel
			// 
			this.AccountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AccountLabel.Location = new System.Drawing.Point(176, 0);
			this.AccountLabel.Name = "AccountLabel";
			this.AccountLabel.Size = new System.Drawing.Size(144, 16);
			this.AccountLabel.TabIndex = 141;
			this.AccountLabel.Text = "acct";
			this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(8, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(160, 16);
			this.label2.TabIndex = 140;
			this.label2.Text = "Account:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ReinvestedDividendOrDistributionConfirm
			// 
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.AccountLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Commission2Label);
			this.Controls.Add(this.Price2Label);
			this.Controls.Add(this.Shares2Label);
			this.Controls.Add(this.CommissionLabel);
			this.Controls.Add(this.PriceLabel);
			this.Controls.Add(this.SharesLabel);
			this.Controls.Add(this.Remarks2Label);
			this.Controls.Add(this.Type2Label);
			this.Controls.Add(this.Amount2Label);
			this.Controls.Add(this.Security2Label);
			this.Controls.Add(this.Date2Label);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.TypeLabel);
			this.Controls.Add(this.AmountLabel);
			this.Controls.Add(this.SecuirtyLabel);
			this.Controls.Add(this.ExDivDateLabel);
			this.Name = "ReinvestedDividendOrDistributionConfirm";
			this.Size = new System.Drawing.Size(344, 240);
			this.ResumeLayout(false);

		}
	}
}
