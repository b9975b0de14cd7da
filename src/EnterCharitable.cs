/*
 * Lets a user enter or edit a charitable donation, which is saved as an expense on the club's
 * charity account. NewData clears the fields, LoadData fills them from an existing transaction,
 * and ValidateData checks the amount. SaveData rounds the amount and, if Select Stocks is ticked,
 * collects donated stock lots through a dialog. It takes their value off the cash part, asks
 * before accepting a future date, records a new expense or changes an existing one, and then
 * reloads the club. Index 0 of the method combo means distribution by member and index 1 means by
 * share.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class EnterCharitable : TransactionEditor
	{
		/// <summary>
		/// Set only by Init; the private SaveData overload passes it to the stock dialog.
		/// </summary>
		private JalmeTro.ClubAccounting.Desktop.DesktopClub currentClub;

		public EnterCharitable()
		{
			InitializeComponent();

			// Item order matters, because LoadData and both SaveData methods read index 0 as by
			// member and index 1 as by share.
			MethodCombo.Items.Add("By member");
			MethodCombo.Items.Add("By ownership share");
			MethodCombo.SelectedIndex = 0;
		}

		public void Init(JalmeTro.ClubAccounting.Desktop.DesktopClub club)
		{
			currentClub = club;
			// Clearing first stops repeated Init calls from adding the two entries again.
			MethodCombo.Items.Clear();
			MethodCombo.Items.Add("By member");
			MethodCombo.Items.Add("By ownership share");
			MethodCombo.SelectedIndex = 0;
		}

		public override void NewData(TransactionDelegate TDelegate)
		{
			Date.Value = DateTime.Now;

			AmountText.Text = "";

			RemarksText.Text = "";
		}

		public override bool ValidateData()
		{
			ValidateClass vc = new ValidateClass();

			// The amount must pass CheckAmount with a limit of 15, the same as
			// AmountText.MaxLength.
			if (!vc.CheckAmount(AmountText.Text, "Amount", 15))
				return false;

			return true;
		}

		public override void LoadData(TransactionDelegate TDelegate)
		{
			TransactionData trans = TDelegate.GetData();

			AmountText.Text = trans.Amount.ToString();

			RemarksText.Text = trans.Remarks;

			// An EqualAllocation of true selects "By member"; false selects "By ownership share".
			MethodCombo.SelectedIndex = trans.EqualAllocation ? 0 : 1;
		}

		public override bool SaveData(TransactionDelegate TDelegate)
		{
			TransactionData trans = TDelegate.GetData();

			trans.Type = TransactionData.TransType.Expense;

			// decimal.Parse throws on text it cannot parse; the result is rounded to two places,
			// so 125.456 becomes 125.46.
			trans.Amount = Math.Round(decimal.Parse(AmountText.Text), 2);

			int Method;

			Method = MethodCombo.SelectedIndex == 0 ? (int) TAccount.DISTSCHEME_BY_MEMBER : (int) TAccount.DISTSCHEME_BY_SHARE;

			// Filled by the dialog through ref; it stays empty when the box is unticked, so
			// valueOfShares stays 0.
			ArrayList shares = new ArrayList();

			// Launch a dialog to enter chosen stocks ff checked
			if(SelectStocksCheck.Checked)
			{
				StockCharityDialog stocks = new StockCharityDialog(TDelegate.club, ref shares, trans);
				DialogResult mres = stocks.ShowDialog(FindForm());
				// Cancel stops before anything is recorded, and false tells the caller nothing was
				// saved.
				if (mres == DialogResult.Cancel) return false;
			}

			double valueOfShares=0;
			// Sums shares times price over all lots; 10 shares at 25.5 add 255.
			foreach(CLot lot in shares) valueOfShares += lot.Shares*lot.Price;

			if (trans.Date > DateTime.Now)
			{
				string PromptText = "The date you have entered (" + trans.Date.ToShortDateString() + ") is in the future. Are you sure you wish to enter the transaction with this date?";
				// Any answer other than Yes abandons the save.
				if (MessageBox.Show(this, PromptText, "Date is in the future", MessageBoxButtons.YesNo) != DialogResult.Yes) return false;
			}

			// ID 0 marks a new transaction. With an amount of 1000 and stock worth 255, a cash
			// value of 745 is passed either way.
			if (trans.ID == 0)
				JalmeTro.ClubAccounting.Expense.RecordExpense(TDelegate.club, TAccount.CHARITY, Method, true, Decimal.ToDouble(trans.Amount)-valueOfShares, TDelegate.club.GetAccountData(trans.AccountIndex).cca_id, trans.Date, RemarksText.Text, shares);
			else
				JalmeTro.ClubAccounting.Expense.ChangeExpense(TDelegate.club, TAccount.CHARITY, Method, true, Decimal.ToDouble(trans.Amount)-valueOfShares, TDelegate.club.GetAccountData(trans.AccountIndex).cca_id, trans.Date, RemarksText.Text, shares, trans.ID);
			

			MessageBox.Show("Your charitable donation of " + Format.Currency(trans.Amount) + " has been saved.");

			// Reloads the club so that its data includes the saved expense.
			TDelegate.club.Load();

			return true;
		}

		/// <summary>
		/// Builds a fresh TransactionData rather than one from a delegate and always records a new
		/// expense. It uses the club passed in for recording and reloading, and the club stored by
		/// Init for the stock dialog.
		/// </summary>
		private bool SaveData(JalmeTro.ClubAccounting.Desktop.DesktopClub club, bool selectStocks)
		{
			TransactionData trans = new TransactionData();

			trans.Type = TransactionData.TransType.Expense;

			trans.Amount = Math.Round(decimal.Parse(AmountText.Text), 2);
			int accountIndex = trans.AccountIndex;

			int Method;

			Method = MethodCombo.SelectedIndex == 0 ? (int) TAccount.DISTSCHEME_BY_MEMBER : (int) TAccount.DISTSCHEME_BY_SHARE;

			ArrayList shares = new ArrayList();

			// Launch a dialog to enter chosen stocks ff checked
			if(selectStocks)
			{
				StockCharityDialog stocks = new StockCharityDialog(currentClub, ref shares, trans);
				DialogResult mres = stocks.ShowDialog(FindForm());
				if (mres == DialogResult.Cancel) return false;
			}

			double valueOfShares=0;
			foreach(CLot lot in shares) valueOfShares += lot.Shares*lot.Price;

			if (trans.Date > DateTime.Now)
			{
				string PromptText = "The date you have entered (" + trans.Date.ToShortDateString() + ") is in the future. Are you sure you wish to enter the transaction with this date?";
				if (MessageBox.Show(this, PromptText, "Date is in the future", MessageBoxButtons.YesNo) != DialogResult.Yes) return false;
			}

			JalmeTro.ClubAccounting.Expense.RecordExpense(club, TAccount.CHARITY, Method, true, Decimal.ToDouble(trans.Amount)-valueOfShares, club.GetAccountData(accountIndex).cca_id, trans.Date, RemarksText.Text, shares);
			

			MessageBox.Show("Your charitable donation of " + Format.Currency(trans.Amount) + " has been saved.");

			club.Load();

			return true;
		}

		#region Designer

		private System.Windows.Forms.CheckBox SelectStocksCheck;
		private System.Windows.Forms.Label EnterLabel;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.Label ThisLabel;
		private System.Windows.Forms.DateTimePicker Date;
		private System.Windows.Forms.TextBox AmountText;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox MethodCombo;
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.Label label2;

		/// <summary>
		/// EnterLabel, DateLabel and the Date picker are set to hidden here.
		/// </summary>
		private void InitializeComponent()
		{
			this.EnterLabel = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.ThisLabel = new System.Windows.Forms.Label();
			this.Date = new System.Windows.Forms.DateTimePicker();
			this.AmountText = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.MethodCombo = new System.Windows.Forms.ComboBox();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SelectStocksCheck = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// EnterLabel
			// 
			this.EnterLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.EnterLabel.Location = new System.Drawing.Point(0, 0);
			this.EnterLabel.Name = "EnterLabel";
			this.EnterLabel.Size = new System.Drawing.Size(240, 16);
			this.EnterLabel.TabIndex = 0;
			this.EnterLabel.Text = "Enter Charitable Donation";
			this.EnterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EnterLabel.Visible = false;
			// 
			// DateLabel
			// 
			this.DateLabel.Location = new System.Drawing.Point(256, 184);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(136, 16);
			this.DateLabel.TabIndex = 1;
			this.DateLabel.Text = "Date of donation:";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.DateLabel.Visible = false;
			// 
			// AmountLabel
			// 
			this.AmountLabel.Location = new System.Drawing.Point(-39, 16);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(207, 16);
			this.AmountLabel.TabIndex = 2;
			this.AmountLabel.Text = "Amount of donation:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ThisLabel
			// 
			this.ThisLabel.Location = new System.Drawing.Point(176, 144);
			this.ThisLabel.Name = "ThisLabel";
			this.ThisLabel.Size = new System.Drawing.Size(264, 56);
			this.ThisLabel.TabIndex = 3;
			this.ThisLabel.Text = "This includes the cash amount of the donation, and also the total value of any don"+
				"ated stocks.";
			// 
			// Date
			// 
			this.Date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.Date.Location = new System.Drawing.Point(400, 184);
			this.Date.Name = "Date";
			this.Date.Size = new System.Drawing.Size(200, 20);
			this.Date.TabIndex = 1;
			this.Date.Visible = false;
			// 
			// AmountText
			// 
			this.AmountText.Location = new System.Drawing.Point(176, 16);
			this.AmountText.MaxLength = 15;
			this.AmountText.Name = "AmountText";
			this.AmountText.Size = new System.Drawing.Size(128, 20);
			this.AmountText.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(-36, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(204, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "Distribution method:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// MethodCombo
			// 
			this.MethodCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MethodCombo.Location = new System.Drawing.Point(176, 64);
			this.MethodCombo.Name = "MethodCombo";
			this.MethodCombo.Size = new System.Drawing.Size(200, 21);
			this.MethodCombo.TabIndex = 5;
			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(176, 96);
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(200, 20);
			this.RemarksText.TabIndex = 7;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "Remarks:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SelectStocksCheck
			// 
			this.SelectStocksCheck.Location = new System.Drawing.Point(176, 125);
			this.SelectStocksCheck.Name = "SelectStocksCheck";
			this.SelectStocksCheck.Size = new System.Drawing.Size(184, 16);
			this.SelectStocksCheck.TabIndex = 8;
			this.SelectStocksCheck.Text = "Select Stocks";
			// 
			// EnterCharitable
			// 
			this.Controls.Add(this.SelectStocksCheck);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.MethodCombo);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.AmountText);
			this.Controls.Add(this.Date);
			this.Controls.Add(this.ThisLabel);
			this.Controls.Add(this.AmountLabel);
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.EnterLabel);
			this.HelpIndexKeyword = "Charitable Donations";
			this.Name = "EnterCharitable";
			this.Size = new System.Drawing.Size(464, 216);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
