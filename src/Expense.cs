/*
 * An expense-entry panel for the TransactionEditor workflow: NewData clears the inputs, LoadData
 * fills them from the delegate's TransactionData, ValidateData checks the amount text, and
 * SaveData writes the inputs back and commits them. SaveData parses the amount with Decimal.Parse,
 * so it relies on ValidateData having passed, since unparsable text would throw. Saving may warn
 * about a future date, offer to turn a matching same-day income into a cash transfer, or show a
 * confirmation form before saving through the delegate.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;
namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class Expense : TransactionEditor
	{
		private System.Windows.Forms.Label CheckLabel;
		private System.Windows.Forms.TextBox CheckText;
		private System.Windows.Forms.RadioButton DeductibleRadio;
		private System.Windows.Forms.CheckBox EqualAllocationCheckBox;
		private System.Windows.Forms.Label EqualAllocationLabel;
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.TextBox AmountText;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.RadioButton NonDeductibleRadio;

		public Expense()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public override void NewData(TransactionDelegate TDelegate)
		{
			CheckText.Text		  = "";
			AmountText.Text	= "";
			RemarksText.Text = "";
			EqualAllocationCheckBox.Checked = false;
			// Both radios end up unchecked here, so no choice is selected until the user picks
			// one.
			DeductibleRadio.Checked = false;
			NonDeductibleRadio.Checked = false;
		}

		public override bool ValidateData()
		{
			ValidateClass vc = new ValidateClass();
			if(!vc.CheckAmount(AmountText.Text, "Amount", 15))
				return false;
			return true;
		}

		public override void LoadData(TransactionDelegate TDelegate)
		{
			TransactionData td = TDelegate.GetData();
			AmountText.Text = td.Amount.ToString();
			EqualAllocationCheckBox.Checked = td.EqualAllocation;
			DeductibleRadio.Checked = td.Deductible;
			// Deriving one radio from the other means a loaded record always has exactly one
			// choice checked.
			NonDeductibleRadio.Checked = !DeductibleRadio.Checked;
			RemarksText.Text = td.Remarks;
		}

		public override bool SaveData(TransactionDelegate TDelegate)
		{
			TransactionData td = TDelegate.GetData();
			td.Type = TransactionData.TransType.Expense;
			td.Amount = Decimal.Parse(AmountText.Text);
			td.EqualAllocation = EqualAllocationCheckBox.Checked;
			td.Deductible = DeductibleRadio.Checked;
			td.Remarks = RemarksText.Text;
			// This compares against the current clock time, and answering No returns false before
			// anything is saved.
			if(td.Date > DateTime.Now) 
			{
				if (MessageBox.Show(this, "The date you have entered (" + td.Date.ToShortDateString() + ") is in the future. Are you sure you wish to enter the transaction with this date?", "Date is in the future", MessageBoxButtons.YesNo) != DialogResult.Yes)
					return false;
			}

			int transferID;
			// A nonzero result is the id of a same-day income of the same amount, while zero means
			// none was found.
			int checkID = (TDelegate.club.IncomeTransactionExists(td.Date, td.Amount, TDelegate.club.GetAccountData(td.AccountIndex).cca_id, out transferID));
			if(checkID!=0 && MessageBox.Show(this, "You are recording expense of $" + td.Amount + " on the same day as income of $" + td.Amount + ".  If you intended to transfer money between cash accounts, please use the CASH TRANSFER transaction.  Would you like to delete these transactions and make them a cash transfer? ", "Income transaction found", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// On this path the income is deleted and a transfer is saved instead, so the
				// expense itself is never recorded.
				TDelegate.club.DeleteTransaction(checkID, false);
				using(ReportProgressDialog dlg2 = new ReportProgressDialog())
				{
					dlg2.Show();
					// transferID is an account ID, as SaveTransferCash takes. The amount is passed as
					// double.
					TDelegate.club.SaveTransferCash(td.Date, td.AccountIndex, transferID, (double)td.Amount, 0, td.Remarks, dlg2);
				}
				return true;
			}
			using(FormConfirm f = new FormConfirm())
			{
				ExpenseConfirm c = new ExpenseConfirm(td,TDelegate);
				// The delegate receives td before the dialog opens, so it keeps the edited values
				// even if the user cancels.
				TDelegate.SetData(td);
				f.Controls.Add(c);
				if (f.ShowDialog(this.FindForm()) != DialogResult.OK)
					return false;
			}
			using(ReportProgressDialog dlg = new ReportProgressDialog())
			{
				dlg.Show();
				TDelegate.SaveToClub(dlg);
			}
			return true;
		}

		private void InitializeComponent()
		{
			this.CheckLabel = new System.Windows.Forms.Label();
			this.CheckText = new System.Windows.Forms.TextBox();
			this.DeductibleRadio = new System.Windows.Forms.RadioButton();
			this.NonDeductibleRadio = new System.Windows.Forms.RadioButton();
			this.EqualAllocationCheckBox = new System.Windows.Forms.CheckBox();
			this.EqualAllocationLabel = new System.Windows.Forms.Label();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.AmountText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// CheckLabel
			// 
			this.CheckLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.CheckLabel.Location = new System.Drawing.Point(72, 0);
			this.CheckLabel.Name = "CheckLabel";
			this.CheckLabel.Size = new System.Drawing.Size(96, 24);
			this.CheckLabel.TabIndex = 18;
			this.CheckLabel.Text = "Check #:";
			this.CheckLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CheckLabel.Visible = false;
			// 
			// CheckText
			// 
			this.CheckText.Location = new System.Drawing.Point(176, 0);
			this.CheckText.MaxLength = 15;
			this.CheckText.Name = "CheckText";
			this.CheckText.Size = new System.Drawing.Size(96, 20);
			this.CheckText.TabIndex = 1;
			this.CheckText.Visible = false;
			// 
			// DeductibleRadio
			// 
			this.DeductibleRadio.Location = new System.Drawing.Point(176, 96);
			this.DeductibleRadio.Name = "DeductibleRadio";
			this.DeductibleRadio.Size = new System.Drawing.Size(149, 24);
			this.DeductibleRadio.TabIndex = 4;
			this.DeductibleRadio.TabStop = true;
			this.DeductibleRadio.Text = "Deductible";
			// 
			// NonDeductibleRadio
			// 
			this.NonDeductibleRadio.Location = new System.Drawing.Point(176, 136);
			this.NonDeductibleRadio.Name = "NonDeductibleRadio";
			this.NonDeductibleRadio.Size = new System.Drawing.Size(192, 24);
			this.NonDeductibleRadio.TabIndex = 5;
			this.NonDeductibleRadio.TabStop = true;
			this.NonDeductibleRadio.Text = "Non-Deductible";
			// 
			// EqualAllocationCheckBox
			// 
			this.EqualAllocationCheckBox.Location = new System.Drawing.Point(176, 64);
			this.EqualAllocationCheckBox.Name = "EqualAllocationCheckBox";
			this.EqualAllocationCheckBox.Size = new System.Drawing.Size(16, 24);
			this.EqualAllocationCheckBox.TabIndex = 3;
			// 
			// EqualAllocationLabel
			// 
			this.EqualAllocationLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EqualAllocationLabel.Location = new System.Drawing.Point(24, 64);
			this.EqualAllocationLabel.Name = "EqualAllocationLabel";
			this.EqualAllocationLabel.Size = new System.Drawing.Size(144, 24);
			this.EqualAllocationLabel.TabIndex = 30;
			this.EqualAllocationLabel.Text = "Equal Allocation:";
			this.EqualAllocationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(176, 192);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(192, 20);
			this.RemarksText.TabIndex = 8;
			// 
			// AmountText
			// 
			this.AmountText.Location = new System.Drawing.Point(176, 32);
			this.AmountText.MaxLength = 15;
			this.AmountText.Name = "AmountText";
			this.AmountText.Size = new System.Drawing.Size(96, 20);
			this.AmountText.TabIndex = 2;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.RemarksLabel.Location = new System.Drawing.Point(64, 192);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(104, 24);
			this.RemarksLabel.TabIndex = 27;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountLabel
			// 
			this.AmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AmountLabel.Location = new System.Drawing.Point(64, 32);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(104, 24);
			this.AmountLabel.TabIndex = 26;
			this.AmountLabel.Text = "Amount:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Expense
			// 
			this.Controls.Add(this.EqualAllocationCheckBox);
			this.Controls.Add(this.EqualAllocationLabel);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.AmountText);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.AmountLabel);
			this.Controls.Add(this.NonDeductibleRadio);
			this.Controls.Add(this.DeductibleRadio);
			this.Controls.Add(this.CheckText);
			this.Controls.Add(this.CheckLabel);
			this.HelpIndexKeyword = "Expense";
			this.Name = "Expense";
			this.Size = new System.Drawing.Size(384, 216);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
