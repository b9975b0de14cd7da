/*
 * Finds the member's withdrawal that has no member transaction yet and shows its date, units,
 * amount, fee and net payout. The user then picks a payout date, a cash account and cash only or
 * cash/stock. OnReloading looks up that record again each time and closes the control once none
 * remains. OK builds a Withdrawal from the record plus these choices, runs the stock dialog when
 * not cash-only and then the confirm dialog, and saves it through the club. Cancelling either
 * dialog saves nothing and leaves the control open.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Pays out a member's pending withdrawal (one saved with a later payout date): it shows what
	/// was withdrawn, takes the payout date, the cash account and cash or cash/stock, and saves
	/// the withdrawal again, paid, in place of the pending one.
	/// </summary>
	internal class WithdrawMemberComplete : ClubContentControl
	{
		private int memberId;
		/// <summary>
		/// Set by OnReloading and read by okButton_Click for the date, units and amounts, so OK
		/// depends on a reload having found it.
		/// </summary>
		private TransactionData pending;
		/// <summary>
		/// Account ids in the same order as AccountCombo's items, so the selected index maps back
		/// to an id.
		/// </summary>
		private ArrayList activeAccounts = new ArrayList();

		private System.Windows.Forms.Label TitleLabel;
		private System.Windows.Forms.Label WithdrawalForLabel;
		private System.Windows.Forms.Label WithdrawalForData;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label DateData;
		private System.Windows.Forms.Label UnitsLabel;
		private System.Windows.Forms.Label UnitsData;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.Label AmountData;
		private System.Windows.Forms.Label FeeLabel;
		private System.Windows.Forms.Label FeeData;
		private System.Windows.Forms.Label DollarsLabel;
		private System.Windows.Forms.Label DollarsData;
		private System.Windows.Forms.Label PayoutLabel;
		private System.Windows.Forms.DateTimePicker PayoutDateEdit;
		private System.Windows.Forms.Label AccountLabel;
		private System.Windows.Forms.ComboBox AccountCombo;
		private System.Windows.Forms.RadioButton CashRadio;
		private System.Windows.Forms.RadioButton CashStockRadio;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public WithdrawMemberComplete(DesktopClub club, int memberId) : base(club)
		{
			InitializeComponent();
			this.memberId = memberId;
		}

		protected override void OnReloading(EventArgs e)
		{
			base.OnReloading(e);
			pending = PendingWithdrawal();
			if (pending == null)
			{
				// Paid meanwhile (or deleted): nothing is left to complete.
				Close();
				return;
			}
			WithdrawalForData.Text = Club.GetMemberData(memberId).GetDisplayName();
			DateData.Text = pending.Date.ToString("d");
			UnitsData.Text = pending.Units.ToString("0.000000");
			AmountData.Text = Format.Currency((double)pending.Amount);
			// The fee is what the net payout leaves out of the amount: 1000 withdrawn with 950 to
			// pay shows 50.
			FeeData.Text = Format.Currency((double)(pending.Amount - pending.NetTotal));
			DollarsData.Text = Format.Currency((double)pending.NetTotal);
			RemarksText.Text = pending.Remarks;

			AccountCombo.Items.Clear();
			activeAccounts.Clear();
			foreach (int id in Club.GetAccountIdList())
			{
				CAccount account = Club.GetAccountData(id);
				// An inactive account is still listed when the pending withdrawal uses it, so it
				// can stay selected.
				if (account.Active || id == pending.AccountIndex)
				{
					activeAccounts.Add(id);
					AccountCombo.Items.Add(account.cca_brief_name);
				}
			}
			// If the pending account sits at index 2, it is selected. If it is not listed, IndexOf
			// gives -1 and the maximum picks 0. With no accounts, both values are -1 and nothing
			// is selected.
			AccountCombo.SelectedIndex = Math.Max(activeAccounts.IndexOf(pending.AccountIndex), AccountCombo.Items.Count > 0 ? 0 : -1);
		}

		/// <summary>
		/// The member's pending withdrawal: the withdrawal record of the member that has booked no
		/// units yet (a paid one has its member line). Null when there is none.
		/// </summary>
		private TransactionData PendingWithdrawal()
		{
			// Ids of the member transactions; a withdrawal whose Index is among them is already
			// booked.
			ArrayList booked = new ArrayList();
			foreach (MemberTransaction m in Club.GetMemberTransactionList())
				booked.Add(m.Id);
			// Searches all accounts over the whole date range and returns the first match found.
			foreach (TransactionData t in Club.GetTransactionList(Club.GetAccountIdList(), new ArrayList(), DateTime.MinValue, DateTime.MaxValue, true))
			{
				if (t.ICA_Type == TAccount.WITHDRAWAL && t.MemberIndex == memberId && !booked.Contains(t.Index))
					return t;
			}
			return null;
		}

		private void InitializeComponent()
		{
			this.TitleLabel = new System.Windows.Forms.Label();
			this.WithdrawalForLabel = new System.Windows.Forms.Label();
			this.WithdrawalForData = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.DateData = new System.Windows.Forms.Label();
			this.UnitsLabel = new System.Windows.Forms.Label();
			this.UnitsData = new System.Windows.Forms.Label();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.AmountData = new System.Windows.Forms.Label();
			this.FeeLabel = new System.Windows.Forms.Label();
			this.FeeData = new System.Windows.Forms.Label();
			this.DollarsLabel = new System.Windows.Forms.Label();
			this.DollarsData = new System.Windows.Forms.Label();
			this.PayoutLabel = new System.Windows.Forms.Label();
			this.PayoutDateEdit = new System.Windows.Forms.DateTimePicker();
			this.AccountLabel = new System.Windows.Forms.Label();
			this.AccountCombo = new System.Windows.Forms.ComboBox();
			this.CashRadio = new System.Windows.Forms.RadioButton();
			this.CashStockRadio = new System.Windows.Forms.RadioButton();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// TitleLabel
			// 
			this.TitleLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.TitleLabel.Location = new System.Drawing.Point(8, 0);
			this.TitleLabel.Name = "TitleLabel";
			this.TitleLabel.Size = new System.Drawing.Size(432, 24);
			this.TitleLabel.Text = "Complete Pending Withdrawal";
			this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// the read-only rows: label on the left, value on the right
			// 
			Row(this.WithdrawalForLabel, this.WithdrawalForData, "Withdrawal for:", 32);
			Row(this.DateLabel, this.DateData, "Withdrawal Date:", 60);
			Row(this.UnitsLabel, this.UnitsData, "Units Withdrawn:", 88);
			Row(this.AmountLabel, this.AmountData, "Amount Withdrawn:", 116);
			Row(this.FeeLabel, this.FeeData, "- Fee and Penalty:", 144);
			Row(this.DollarsLabel, this.DollarsData, "Dollars to Pay:", 172);
			Row(this.PayoutLabel, null, "Payout Date:", 208);
			Row(this.AccountLabel, null, "Select Cash Account:", 240);
			Row(this.RemarksLabel, null, "Remarks:", 304);
			// 
			// PayoutDateEdit
			// 
			this.PayoutDateEdit.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.PayoutDateEdit.Location = new System.Drawing.Point(184, 206);
			this.PayoutDateEdit.Name = "PayoutDateEdit";
			this.PayoutDateEdit.Size = new System.Drawing.Size(224, 23);
			this.PayoutDateEdit.TabIndex = 0;
			// 
			// AccountCombo
			// 
			this.AccountCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AccountCombo.Location = new System.Drawing.Point(184, 238);
			this.AccountCombo.Name = "AccountCombo";
			this.AccountCombo.Size = new System.Drawing.Size(224, 26);
			this.AccountCombo.TabIndex = 1;
			// 
			// CashRadio
			// 
			this.CashRadio.Checked = true;
			this.CashRadio.Location = new System.Drawing.Point(184, 272);
			this.CashRadio.Name = "CashRadio";
			this.CashRadio.Size = new System.Drawing.Size(72, 24);
			this.CashRadio.TabIndex = 2;
			this.CashRadio.TabStop = true;
			this.CashRadio.Text = "Cash";
			// 
			// CashStockRadio
			// 
			this.CashStockRadio.Location = new System.Drawing.Point(256, 272);
			this.CashStockRadio.Name = "CashStockRadio";
			this.CashStockRadio.Size = new System.Drawing.Size(184, 24);
			this.CashStockRadio.TabIndex = 3;
			this.CashStockRadio.Text = "Cash/Stock or Stock";
			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(184, 302);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(224, 23);
			this.RemarksText.TabIndex = 4;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(152, 344);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 27);
			this.okButton.TabIndex = 5;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(232, 344);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 27);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// WithdrawMemberComplete
			// 
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.CashStockRadio);
			this.Controls.Add(this.CashRadio);
			this.Controls.Add(this.AccountCombo);
			this.Controls.Add(this.PayoutDateEdit);
			this.Controls.Add(this.TitleLabel);
			this.HelpIndexKeyword = "Complete withdrawal";
			this.Name = "WithdrawMemberComplete";
			this.Section = ViewSection.Members;
			this.Size = new System.Drawing.Size(448, 392);
			this.ResumeLayout(false);
		}

		/// <summary>Places a caption (and the value beside it) on a row of the form.</summary>
		private void Row(Label caption, Label value, string text, int top)
		{
			// Captions sit at x 8 and are right-aligned, and values at x 184, the same column as
			// the editors below them.
			caption.Location = new Point(8, top);
			caption.Size = new Size(168, 24);
			caption.Text = text;
			caption.TextAlign = ContentAlignment.MiddleRight;
			this.Controls.Add(caption);
			if (value != null)
			{
				value.Location = new Point(184, top);
				value.Size = new Size(256, 24);
				value.TextAlign = ContentAlignment.MiddleLeft;
				this.Controls.Add(value);
			}
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			ValidateClass validator = new ValidateClass();
			if (!validator.CheckCombo(AccountCombo.SelectedIndex, "Select Cash Account"))
				return;

			Withdrawal withdrawal = new Withdrawal();
			withdrawal.MemberId = memberId;
			withdrawal.TransactionDate = pending.Date;
			withdrawal.PayoutDate = new SqlDateTime(PayoutDateEdit.Value.Date);
			// A full withdrawal left the member inactive when it was saved.
			withdrawal.IsFull = !Club.GetMemberData(memberId).IsActive;
			withdrawal.Amount = pending.Amount;
			withdrawal.Units = pending.Units;
			// Recomputed the same way as FeeData, so the saved fee matches what was shown.
			withdrawal.FeeAmountValue = pending.Amount - pending.NetTotal;
			withdrawal.DollarAmount = pending.NetTotal;
			withdrawal.CashOnly = CashRadio.Checked;
			// Safe to index here only because CheckCombo has passed just above.
			withdrawal.CashAccountId = (int)activeAccounts[AccountCombo.SelectedIndex];
			withdrawal.Remarks = RemarksText.Text;

			if (!CashRadio.Checked)
			{
				using (StockWithdrawalDialog dlg = new StockWithdrawalDialog(Club, withdrawal))
				{
					if (dlg.ShowDialog(this) != DialogResult.OK)
						return;
				}
			}
			using (WithdrawalConfirmDialog dlg = new WithdrawalConfirmDialog(Club, withdrawal))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
			}
			// The progress window stays open during the save and is disposed as soon as it
			// returns.
			using (ReportProgressDialog progress = new ReportProgressDialog())
			{
				progress.Show();
				Club.SaveMemberWithdrawal(withdrawal, progress);
			}
			// Closes only after the save; the early returns above keep the control open.
			Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
