/*
 * Provides the editor panel for other-income transactions, moving an amount and remarks between
 * two text boxes and the transaction held by a TransactionDelegate. LoadData fills the boxes from
 * the delegate. ValidateData checks the amount text. SaveData writes the fields back, then asks
 * the user about future dates and about a matching same-day expense. It ends by saving either a
 * cash transfer or a confirmed income transaction through the club.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevComponents.DotNetBar;
	using CrystalDecisions.CrystalReports.Engine;
	using JalmeTro.ClubAccounting;

	/// <summary>
	/// Summary description for Income.
	/// </summary>
	internal class Income : TransactionEditor
	{
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.TextBox AmountText;
		private System.Windows.Forms.TextBox RemarksText;
		/// <summary>
		/// The equal-allocation check box and its label are created with Visible set to false in
		/// InitializeComponent.
		/// </summary>
		private System.Windows.Forms.CheckBox EqualAllocationCheckBox;
		private System.Windows.Forms.Label EqualAllocationLabel;
	
		public Income() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
	
		/// <summary>
		/// Clears both inputs so a new income entry starts blank.
		/// </summary>
		public override void NewData(TransactionDelegate TDelegate) {
			AmountText.Text = "";
			RemarksText.Text = "";
		}
	
		/// <summary>
		/// Only the amount is checked, against the same 15-character limit as AmountText.MaxLength;
		/// remarks may be empty.
		/// </summary>
		public override bool ValidateData() {
			ValidateClass val = new ValidateClass();
		
			// SaveData calls Decimal.Parse on this text, which throws on unparsable input, so this
			// check must pass before SaveData runs.
			if (!val.CheckAmount(AmountText.Text, "Amount", 15)) {
				return false;
			}
			return true;
		}
	
		public override void LoadData(TransactionDelegate TDelegate) {
			TransactionData t = TDelegate.GetData();
		
			AmountText.Text = t.Amount.ToString();
			RemarksText.Text = t.Remarks;
		}
	
		/// <summary>
		/// Returns false when the user declines a prompt or cancels the confirmation, and true once
		/// a save has run.
		/// </summary>
		public override bool SaveData(TransactionDelegate TDelegate) {
			TransactionData t = TDelegate.GetData();
		
			t.Type = TransactionData.TransType.OtherIncome;
			t.Amount = Decimal.Parse(AmountText.Text);
			t.Remarks = RemarksText.Text;
			// The delegate is updated before any prompt, so it keeps the edited values even when
			// the method later returns false.
			TDelegate.SetData(t);

			// The comparison includes the time of day, so any date after this moment counts as
			// future.
			if (t.Date > DateTime.Now && MessageBox.Show(this, "The date you have entered (" + 
				t.Date.ToShortDateString() + ") is in the future. Are you sure you wish to enter the transaction with this date?",
			"Date is in the future", MessageBoxButtons.YesNo) != DialogResult.Yes) {
				return false;
			}
			int accIndex = 0;
			// A non-zero result identifies a same-day expense of the same amount. accIndex is
			// later passed to SaveTransferCash, so it holds an account ID, not an index.
			int found = TDelegate.club.ExpenseTransactionExists(t.Date, t.Amount, 
				TDelegate.club.GetAccountData(t.AccountIndex).cca_id, out accIndex);
			// On Yes, the matching expense is deleted and a cash transfer is saved in place of the
			// income. SaveToClub is not called on this path.
			if (found != 0 && MessageBox.Show(this, "You are recording income of $" + t.Amount + 
			" on the same day as an expense of $" + t.Amount + ".  If you intended to transfer money between cash accounts, " +
			"please use the CASH TRANSFER transaction.  Would you like to delete these transactions and make them a cash transfer? " ,
			"Expense transaction found", MessageBoxButtons.YesNo) == DialogResult.Yes) {
					TDelegate.club.DeleteTransaction(found, false);

					using (ReportProgressDialog dlg = new ReportProgressDialog()) {
						dlg.Show();
						// The transfer runs from the expense's account to this transaction's
						// account, with the decimal amount converted to double.
						TDelegate.club.SaveTransferCash(t.Date, accIndex, 
							t.AccountIndex, (double) t.Amount, 0, t.Remarks, dlg);
					}
			} 
			else {
				// Without a matching expense, or if the user answers No, the income is shown for
				// confirmation before anything is written.
				FormConfirm frmConfirm = new FormConfirm();
				IncomeConfirm confirm = new IncomeConfirm(t, TDelegate);

				frmConfirm.Controls.Add((System.Windows.Forms.Control) confirm);
				if (frmConfirm.ShowDialog(this.FindForm()) != DialogResult.OK) {
					return false;
				}
				// The progress dialog is shown modelessly and disposed as soon as the save
				// returns.
				using (ReportProgressDialog dlg = new ReportProgressDialog()) {
					dlg.Show();
					TDelegate.SaveToClub(dlg);
				}
			}
			return true;
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.AmountLabel = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.AmountText = new System.Windows.Forms.TextBox();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.EqualAllocationCheckBox = new System.Windows.Forms.CheckBox();
			this.EqualAllocationLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// AmountLabel
			// 
			this.AmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AmountLabel.Location = new System.Drawing.Point(21, 0);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(147, 16);
			this.AmountLabel.TabIndex = 0;
			this.AmountLabel.Text = "Amount:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.RemarksLabel.Location = new System.Drawing.Point(0, 32);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(168, 16);
			this.RemarksLabel.TabIndex = 1;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// AmountText
			// 
			this.AmountText.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AmountText.Location = new System.Drawing.Point(176, 0);
			this.AmountText.MaxLength = 15;
			this.AmountText.Name = "AmountText";
			this.AmountText.Size = new System.Drawing.Size(96, 23);
			this.AmountText.TabIndex = 1;
			// 
			// RemarksText
			// 
			this.RemarksText.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.RemarksText.Location = new System.Drawing.Point(176, 32);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(144, 23);
			this.RemarksText.TabIndex = 3;
			// 
			// EqualAllocationCheckBox
			// 
			this.EqualAllocationCheckBox.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EqualAllocationCheckBox.Location = new System.Drawing.Point(160, 64);
			this.EqualAllocationCheckBox.Name = "EqualAllocationCheckBox";
			this.EqualAllocationCheckBox.Size = new System.Drawing.Size(16, 24);
			this.EqualAllocationCheckBox.TabIndex = 2;
			this.EqualAllocationCheckBox.Visible = false;
			// 
			// EqualAllocationLabel
			// 
			this.EqualAllocationLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EqualAllocationLabel.Location = new System.Drawing.Point(48, 64);
			this.EqualAllocationLabel.Name = "EqualAllocationLabel";
			this.EqualAllocationLabel.Size = new System.Drawing.Size(104, 16);
			this.EqualAllocationLabel.TabIndex = 6;
			this.EqualAllocationLabel.Text = "Equal Allocation:";
			this.EqualAllocationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EqualAllocationLabel.Visible = false;
			// 
			// Income
			// 
			this.Controls.Add(this.EqualAllocationCheckBox);
			this.Controls.Add(this.EqualAllocationLabel);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.AmountText);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.AmountLabel);
			this.HelpIndexKeyword = "Income";
			this.Name = "Income";
			this.Size = new System.Drawing.Size(344, 88);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
