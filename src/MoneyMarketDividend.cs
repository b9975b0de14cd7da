/*
 * Edits a money market dividend as a transaction editor. LoadData and NewData fill the amount and
 * remarks boxes, and ValidateData checks the amount. SaveData writes the fields into the
 * delegate's data, asks about a future date, and shows the dividend confirmation in a FormConfirm.
 * It then saves to the club under a progress dialog. SaveData returns false without calling
 * SaveToClub when the user declines either prompt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Editor for a dividend paid by a money market account into the account itself: an amount
	/// and remarks, with no security. It confirms with the dividend panel, which shows the account
	/// and hides the security rows for a money market entry.
	/// </summary>
	internal class MoneyMarketDividend : TransactionEditor
	{
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.TextBox AmountText;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label AmountLabel;

		public MoneyMarketDividend()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A new entry only clears the two inputs.
		/// </summary>
		public override void NewData(TransactionDelegate TDelegate)
		{
			AmountText.Text = "";
			RemarksText.Text = "";
		}

		public override bool ValidateData()
		{
			ValidateClass checker = new ValidateClass();
			return checker.CheckAmount(AmountText.Text, "Amount", 15);
		}

		public override void LoadData(TransactionDelegate TDelegate)
		{
			TransactionData data = TDelegate.GetData();
			AmountText.Text = data.Amount.ToString();
			RemarksText.Text = data.Remarks;
		}

		public override bool SaveData(TransactionDelegate TDelegate)
		{
			TransactionData data = TDelegate.GetData();
			data.Type = TransactionData.TransType.MoneyMarketDividend;
			// Relies on ValidateData having accepted the text.
			data.Amount = decimal.Parse(AmountText.Text);
			data.Remarks = RemarksText.Text;
			data.MoneyMarket = true;
			data.DividendType = TAccount.DIST_DIVIDEND;
			// SetData runs before the prompts so that the confirmation panel and SaveToClub see
			// these values. A declined prompt still leaves them in the delegate.
			TDelegate.SetData(data);

			// Only a date later than now raises the question, and any answer but Yes stops the
			// save.
			if (data.Date > DateTime.Now)
			{
				if (MessageBox.Show(this, "The date you have entered (" + data.Date.ToShortDateString() + ") is in the future. Are you sure you wish to enter the transaction with this date?", "Date is in the future", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return false;
				}
			}

			using (FormConfirm confirmForm = new FormConfirm())
			{
				confirmForm.Controls.Add(new DividendOrDistributionConfirm(data, TDelegate));
				if (confirmForm.ShowDialog(this.FindForm()) != DialogResult.OK)
				{
					return false;
				}
			}
			using (ReportProgressDialog progressDialog = new ReportProgressDialog())
			{
				// The progress dialog is shown non-modally so SaveToClub can report into it. The
				// using block disposes of it once the save returns.
				progressDialog.Show();
				TDelegate.SaveToClub(progressDialog);
			}
			return true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.AmountText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// RemarksText
			// 
			this.RemarksText.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.RemarksText.Location = new System.Drawing.Point(176, 40);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(152, 23);
			this.RemarksText.TabIndex = 2;
			// 
			// AmountText
			// 
			this.AmountText.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AmountText.Location = new System.Drawing.Point(176, 8);
			this.AmountText.MaxLength = 15;
			this.AmountText.Name = "AmountText";
			this.AmountText.Size = new System.Drawing.Size(96, 23);
			this.AmountText.TabIndex = 1;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.RemarksLabel.Location = new System.Drawing.Point(52, 40);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(116, 24);
			this.RemarksLabel.TabIndex = 4;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountLabel
			// 
			this.AmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AmountLabel.Location = new System.Drawing.Point(24, 8);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(144, 24);
			this.AmountLabel.TabIndex = 3;
			this.AmountLabel.Text = "Dividend Amount:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// MoneyMarketDividend
			// 
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.AmountText);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.AmountLabel);
			this.HelpIndexKeyword = "Money Market Dividend";
			this.Name = "MoneyMarketDividend";
			this.Size = new System.Drawing.Size(336, 80);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
