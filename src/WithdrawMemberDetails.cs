/*
 * Collects the details of one member withdrawal: amount, units, a percentage fee, a flat fee, cash
 * or cash/stock type, cash account and remarks. Init stores the member, dates and full flag, looks
 * up the unit value and fills the account list. The Load handler then gets a new withdrawal from
 * the club and seeds the fields. Text-change handlers validate the input and call
 * recalculateTotal, which refreshes the net dollars, the penalty and the derived units. SaveData
 * copies the fields into the withdrawal, may open a stock dialog, asks for confirmation and saves
 * through the club; it needs Load to have run first, since the withdrawal starts out null.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlTypes;
using JalmeTro.ClubAccounting;
using JalmeTro.Util;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Lets the user enter the details of a member withdrawal.
	/// </summary>
	internal class WithdrawMemberDetails : ClubContentControl
	{
		#region Variable Declarations
		/// <summary>
		/// Stays null until the Load handler fills it; SaveData writes into it without checking.
		/// </summary>
		Withdrawal currentWithdrawal = null;
		int currentMemberId = 0;
		bool currentIsFull = false;
		DateTime currentTransactionDate = DateTime.Now;
		/// <summary>
		/// When this is null, Init hides the type radio buttons and SaveData skips the stock
		/// dialog.
		/// </summary>
		SqlDateTime currentPayoutDate = System.Data.SqlTypes.SqlDateTime.Null;
		/// <summary>
		/// Unit value on the transaction date, read once in Init; recalculateTotal divides the
		/// amount by it to get units.
		/// </summary>
		double currentUnitValue;

		private System.Windows.Forms.Label AccountLabel;
		private System.Windows.Forms.Label UnitsLabel;
		private System.Windows.Forms.Label ValueLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label WithdrawalLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox AmountText;
		private System.Windows.Forms.TextBox UnitsText;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.ComboBox AccountCombo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton CashRadio;
		private System.Windows.Forms.RadioButton CashStockRadio;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label WithdrawalForLabel;
		private System.Windows.Forms.Label WithdrawalForData;
		private System.Windows.Forms.Label DateEdit;
		private System.Windows.Forms.TextBox feeAmount;
		private System.Windows.Forms.TextBox feePercentage;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label PenaltyAmounLabel;
		private System.Windows.Forms.Label DollarsWithdrawnLabel;
		private System.Windows.Forms.CheckBox ShowInactiveAccounts;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Every account id in the order Club returns them. Combo indices map into this list or
		/// into activeAccounts, depending on which one filled the combo.
		/// </summary>
		private ArrayList accounts = new ArrayList();
		private ArrayList activeAccounts = new ArrayList();
		#endregion

		/// <summary>
		/// Used by the designer: Init is not called and the OK button is hidden.
		/// </summary>
		public WithdrawMemberDetails() : base (null)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			ShowButtons = false;
		}
		public WithdrawMemberDetails(DesktopClub club, int memberId, DateTime transDate, SqlDateTime payoutDate, bool isFull) : base (club)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Init(club, memberId, transDate, payoutDate, isFull);
		}
		public void Init(DesktopClub club, int memberId, DateTime transDate, SqlDateTime payoutDate, bool isFull)
		{
			Club = club;
			currentMemberId = memberId;
			currentIsFull = isFull;
			currentTransactionDate = transDate;
			currentUnitValue = AccountingBusinessLogic.GetUnitValue(club, currentTransactionDate, true, true, false, 0);
			currentPayoutDate = payoutDate;
			WithdrawalForData.Text = club.GetMemberData(memberId).GetDisplayName();
			DateEdit.Text = transDate.ToString("d");
			
			// populate accounts & default to the first cash account
			ReloadAccounts();
			// The withdrawal type only matters when there is a payout date, so its controls show
			// only then.
			CashRadio.Visible = CashStockRadio.Visible = label4.Visible = !payoutDate.IsNull;

			// if this is a full transfer, disable changing of the withdrawal amount
			AmountText.ReadOnly = isFull;
		}

		/// <summary>
		/// With the button hidden, the host has to call SaveData itself.
		/// </summary>
		public bool ShowButtons
		{
			get
			{
				return okButton.Visible;
			}

			set
			{
				okButton.Visible=value;
			}
		}
		private void InitializeComponent() 
		{
			this.AccountLabel = new System.Windows.Forms.Label();
			this.UnitsLabel = new System.Windows.Forms.Label();
			this.ValueLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.WithdrawalLabel = new System.Windows.Forms.Label();
			this.WithdrawalForLabel = new System.Windows.Forms.Label();
			this.DateEdit = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.UnitsText = new System.Windows.Forms.TextBox();
			this.AmountText = new System.Windows.Forms.TextBox();
			this.feeAmount = new System.Windows.Forms.TextBox();
			this.feePercentage = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.CashStockRadio = new System.Windows.Forms.RadioButton();
			this.CashRadio = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.AccountCombo = new System.Windows.Forms.ComboBox();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.ShowInactiveAccounts = new System.Windows.Forms.CheckBox();
			this.okButton = new System.Windows.Forms.Button();
			this.WithdrawalForData = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.PenaltyAmounLabel = new System.Windows.Forms.Label();
			this.DollarsWithdrawnLabel = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// AccountLabel
			// 
			this.AccountLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.AccountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AccountLabel.Location = new System.Drawing.Point(32, 40);
			this.AccountLabel.Name = "AccountLabel";
			this.AccountLabel.Size = new System.Drawing.Size(176, 24);
			this.AccountLabel.TabIndex = 49;
			this.AccountLabel.Text = "Select Cash Account:";
			this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// UnitsLabel
			// 
			this.UnitsLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.UnitsLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.UnitsLabel.Location = new System.Drawing.Point(32, 32);
			this.UnitsLabel.Name = "UnitsLabel";
			this.UnitsLabel.Size = new System.Drawing.Size(168, 16);
			this.UnitsLabel.TabIndex = 48;
			this.UnitsLabel.Text = "Units Withdrawn:";
			this.UnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ValueLabel
			// 
			this.ValueLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.ValueLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.ValueLabel.Location = new System.Drawing.Point(16, 8);
			this.ValueLabel.Name = "ValueLabel";
			this.ValueLabel.Size = new System.Drawing.Size(184, 16);
			this.ValueLabel.TabIndex = 47;
			this.ValueLabel.Text = "Amount Withdrawn:";
			this.ValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.label1.Location = new System.Drawing.Point(96, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 46;
			this.label1.Text = "Remarks:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// DateLabel
			// 
			this.DateLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.DateLabel.Location = new System.Drawing.Point(112, 32);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(120, 16);
			this.DateLabel.TabIndex = 45;
			this.DateLabel.Text = "Withdrawal Date:";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// WithdrawalLabel
			// 
			this.WithdrawalLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.WithdrawalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WithdrawalLabel.Location = new System.Drawing.Point(-9, -21);
			this.WithdrawalLabel.Name = "WithdrawalLabel";
			this.WithdrawalLabel.Size = new System.Drawing.Size(168, 16);
			this.WithdrawalLabel.TabIndex = 44;
			this.WithdrawalLabel.Text = "Withdrawal Confirmation";
			// 
			// WithdrawalForLabel
			// 
			this.WithdrawalForLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.WithdrawalForLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.WithdrawalForLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.WithdrawalForLabel.Location = new System.Drawing.Point(120, 8);
			this.WithdrawalForLabel.Name = "WithdrawalForLabel";
			this.WithdrawalForLabel.Size = new System.Drawing.Size(104, 16);
			this.WithdrawalForLabel.TabIndex = 50;
			this.WithdrawalForLabel.Text = "Withdrawal for";
			this.WithdrawalForLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DateEdit
			// 
			this.DateEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.DateEdit.Location = new System.Drawing.Point(232, 32);
			this.DateEdit.Name = "DateEdit";
			this.DateEdit.Size = new System.Drawing.Size(88, 16);
			this.DateEdit.TabIndex = 52;
			this.DateEdit.Text = "$dateEdit";
			this.DateEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.panel1.Controls.Add(this.UnitsText);
			this.panel1.Controls.Add(this.AmountText);
			this.panel1.Controls.Add(this.ValueLabel);
			this.panel1.Controls.Add(this.UnitsLabel);
			this.panel1.Location = new System.Drawing.Point(24, 48);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(400, 64);
			this.panel1.TabIndex = 53;
			// 
			// UnitsText
			// 
			this.UnitsText.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.UnitsText.Location = new System.Drawing.Point(208, 32);
			this.UnitsText.Name = "UnitsText";
			this.UnitsText.ReadOnly = true;
			this.UnitsText.Size = new System.Drawing.Size(96, 23);
			this.UnitsText.TabIndex = 2;
			this.UnitsText.Text = "";
			this.UnitsText.TextChanged += new System.EventHandler(this.UnitsText_TextChanged);
			// 
			// AmountText
			// 
			this.AmountText.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.AmountText.Location = new System.Drawing.Point(208, 8);
			this.AmountText.MaxLength = 15;
			this.AmountText.Name = "AmountText";
			this.AmountText.Size = new System.Drawing.Size(96, 23);
			this.AmountText.TabIndex = 1;
			this.AmountText.Text = "";
			this.AmountText.TextChanged += new System.EventHandler(this.AmountText_TextChanged);
			// 
			// feeAmount
			// 
			this.feeAmount.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.feeAmount.Location = new System.Drawing.Point(232, 144);
			this.feeAmount.Name = "feeAmount";
			this.feeAmount.Size = new System.Drawing.Size(96, 23);
			this.feeAmount.TabIndex = 4;
			this.feeAmount.Text = "";
			this.feeAmount.TextChanged += new System.EventHandler(this.feeAmount_TextChanged);
			// 
			// feePercentage
			// 
			this.feePercentage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.feePercentage.Location = new System.Drawing.Point(232, 112);
			this.feePercentage.Name = "feePercentage";
			this.feePercentage.Size = new System.Drawing.Size(96, 23);
			this.feePercentage.TabIndex = 3;
			this.feePercentage.Text = "";
			this.feePercentage.TextChanged += new System.EventHandler(this.feePercentage_TextChanged);
			// 
			// panel2
			// 
			this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.panel2.Controls.Add(this.CashStockRadio);
			this.panel2.Controls.Add(this.CashRadio);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.AccountCombo);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.AccountLabel);
			this.panel2.Controls.Add(this.RemarksText);
			this.panel2.Location = new System.Drawing.Point(16, 216);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(416, 120);
			this.panel2.TabIndex = 61;
			// 
			// CashStockRadio
			// 
			this.CashStockRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.CashStockRadio.Location = new System.Drawing.Point(216, 16);
			this.CashStockRadio.Name = "CashStockRadio";
			this.CashStockRadio.Size = new System.Drawing.Size(184, 16);
			this.CashStockRadio.TabIndex = 6;
			this.CashStockRadio.Text = "Cash/Stock or Stock";
			// 
			// CashRadio
			// 
			this.CashRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.CashRadio.Checked = true;
			this.CashRadio.Location = new System.Drawing.Point(216, 0);
			this.CashRadio.Name = "CashRadio";
			this.CashRadio.Size = new System.Drawing.Size(72, 16);
			this.CashRadio.TabIndex = 5;
			this.CashRadio.TabStop = true;
			this.CashRadio.Text = "Cash";
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.label4.Location = new System.Drawing.Point(0, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(208, 24);
			this.label4.TabIndex = 64;
			this.label4.Text = "Select Type of Withdrawal:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// AccountCombo
			// 
			this.AccountCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.AccountCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AccountCombo.Location = new System.Drawing.Point(216, 40);
			this.AccountCombo.Name = "AccountCombo";
			this.AccountCombo.Size = new System.Drawing.Size(168, 26);
			this.AccountCombo.TabIndex = 7;
			this.AccountCombo.SelectedIndexChanged += new System.EventHandler(this.AccountCombo_SelectedIndexChanged);
			// 
			// RemarksText
			// 
			this.RemarksText.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.RemarksText.Location = new System.Drawing.Point(216, 72);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(168, 23);
			this.RemarksText.TabIndex = 8;
			this.RemarksText.Text = "";
			// 
			// ShowInactiveAccounts
			// 
			this.ShowInactiveAccounts.Location = new System.Drawing.Point(272, 360);
			this.ShowInactiveAccounts.Name = "ShowInactiveAccounts";
			this.ShowInactiveAccounts.Size = new System.Drawing.Size(168, 24);
			this.ShowInactiveAccounts.TabIndex = 65;
			this.ShowInactiveAccounts.Text = "Show inactive";
			this.ShowInactiveAccounts.Visible = false;
			this.ShowInactiveAccounts.CheckedChanged += new System.EventHandler(this.ShowInactiveAccounts_CheckedChanged);
			// 
			// okButton
			// 
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.okButton.BackColor = System.Drawing.SystemColors.Control;
			this.okButton.Location = new System.Drawing.Point(187, 360);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 62;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// WithdrawalForData
			// 
			this.WithdrawalForData.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.WithdrawalForData.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.WithdrawalForData.Location = new System.Drawing.Point(232, 8);
			this.WithdrawalForData.Name = "WithdrawalForData";
			this.WithdrawalForData.Size = new System.Drawing.Size(272, 16);
			this.WithdrawalForData.TabIndex = 63;
			this.WithdrawalForData.Text = "$MemberName";
			this.WithdrawalForData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.label2.Location = new System.Drawing.Point(40, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 16);
			this.label2.TabIndex = 64;
			this.label2.Text = "- Percent Penalty:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label5.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.label5.Location = new System.Drawing.Point(48, 144);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(176, 16);
			this.label5.TabIndex = 65;
			this.label5.Text = "- Withdrawal Fee:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label3.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.label3.Location = new System.Drawing.Point(48, 168);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(176, 16);
			this.label3.TabIndex = 66;
			this.label3.Text = "(Penalty amount):";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label6.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.label6.Location = new System.Drawing.Point(48, 192);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(176, 16);
			this.label6.TabIndex = 67;
			this.label6.Text = "Dollars withdrawn:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PenaltyAmounLabel
			// 
			this.PenaltyAmounLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.PenaltyAmounLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.PenaltyAmounLabel.Location = new System.Drawing.Point(232, 168);
			this.PenaltyAmounLabel.Name = "PenaltyAmounLabel";
			this.PenaltyAmounLabel.Size = new System.Drawing.Size(104, 16);
			this.PenaltyAmounLabel.TabIndex = 68;
			this.PenaltyAmounLabel.Text = "$penalty";
			this.PenaltyAmounLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DollarsWithdrawnLabel
			// 
			this.DollarsWithdrawnLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.DollarsWithdrawnLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.DollarsWithdrawnLabel.Location = new System.Drawing.Point(232, 192);
			this.DollarsWithdrawnLabel.Name = "DollarsWithdrawnLabel";
			this.DollarsWithdrawnLabel.Size = new System.Drawing.Size(104, 16);
			this.DollarsWithdrawnLabel.TabIndex = 69;
			this.DollarsWithdrawnLabel.Text = "$dollars";
			this.DollarsWithdrawnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// WithdrawMemberDetails
			// 
			this.Controls.Add(this.DollarsWithdrawnLabel);
			this.Controls.Add(this.PenaltyAmounLabel);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.WithdrawalForData);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.feePercentage);
			this.Controls.Add(this.feeAmount);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.DateEdit);
			this.Controls.Add(this.WithdrawalForLabel);
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.WithdrawalLabel);
			this.Controls.Add(this.ShowInactiveAccounts);
			this.HelpIndexKeyword = "Withdraw Member";
			this.Name = "WithdrawMemberDetails";
			this.Section = ViewSection.Members;
			this.Size = new System.Drawing.Size(448, 392);
			this.Load += new System.EventHandler(this.WithdrawMemberDetails_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The control closes only when the save went through; on a failed check or a cancelled
		/// dialog the user stays on the form.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			if(SaveData())
			{
				Close();
			}
		}

		/// <summary>
		/// Returns false on a bad amount or a cancelled dialog and true after the club saves. Units
		/// and fee text go through Decimal.Parse, so non-numeric text there throws instead of
		/// returning false.
		/// </summary>
		public bool SaveData()
		{
			//fill in the member withdrawal from the items entered,
			//then confirm and save it
			currentWithdrawal.MemberId = currentMemberId;
			currentWithdrawal.TransactionDate = currentTransactionDate;
			currentWithdrawal.PayoutDate = currentPayoutDate;
			currentWithdrawal.IsFull = currentIsFull;

			//set amount and units
			// Text that is not a number reads as 0. Amount is checked before Units and fees are
			// parsed, so a non-positive amount stops the save before any later parse can throw.
			decimal amount;
			Decimal.TryParse(AmountText.Text, out amount);
			currentWithdrawal.Amount = amount;
			if (currentWithdrawal.Amount <= 0)
			{
				MessageBox.Show("Error in total value of the withdrawal: Must be a positive number.");
				return false;
			}
			// UnitsText is read-only and holds the value written by Load or recalculateTotal.
			currentWithdrawal.Units = Decimal.Parse(UnitsText.Text);

			if(feePercentage.Text != "")
			{
				currentWithdrawal.FeePercentageValue = Decimal.Parse(feePercentage.Text);
			}
			else
			{
				currentWithdrawal.FeePercentageValue = 0;
			}

			if(feeAmount.Text != "")
			{
				currentWithdrawal.FeeAmountValue = Decimal.Parse(feeAmount.Text);
			}
			else
			{
				currentWithdrawal.FeeAmountValue = 0;
			}

			//acct type
			currentWithdrawal.CashOnly = CashRadio.Checked;

			//cash account - convert from combo index to corresponding account id stored
			currentWithdrawal.CashAccountId = AccountCombo.Items.Count == activeAccounts.Count ? 
				(int)activeAccounts[AccountCombo.SelectedIndex] : (int)accounts[AccountCombo.SelectedIndex];

			//remarks
			currentWithdrawal.Remarks = RemarksText.Text;

			// Net dollars after both fees. For example, amount 1000, fee 2 percent and flat fee 5
			// give 1000*98/100 - 5 = 975.
			currentWithdrawal.DollarAmount = (currentWithdrawal.Amount*(100 - currentWithdrawal.FeePercentageValue)/100) - currentWithdrawal.FeeAmountValue;

			//If they are withdrawing both Cash and Stock, they can select which stock account as well
			//as how much of the withdrawal will be in cash and how much in stock
			if (!CashRadio.Checked && !currentWithdrawal.PayoutDate.IsNull)
			{
				// The stock split is only asked for when Cash/Stock is chosen and there is a
				// payout date. Cancelling it stops the save before the confirmation step.
				using (StockWithdrawalDialog dlg = new StockWithdrawalDialog(Club, currentWithdrawal))
				{
					if (dlg.ShowDialog(this) != DialogResult.OK)
						return false;
				}
			}

			//have the user verify this information
			using(WithdrawalConfirmDialog dlg = new WithdrawalConfirmDialog(Club, currentWithdrawal))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return false;
				}
			}

			// remember the last acount that was withdrawn from
			Club.SetDefaultAccount(AccountCombo.SelectedIndex);

			// don't can this save or corrupted transactions & audit trail might result!
			using (ReportProgressDialog progress = new ReportProgressDialog())
			{
				// Returns from inside the using block, so the progress dialog is disposed once
				// SaveMemberWithdrawal returns.
				progress.Show();
				Club.SaveMemberWithdrawal(currentWithdrawal, progress);
				return true;
			}
		}

		private void WithdrawMemberDetails_Load(object sender, System.EventArgs e)
		{
			// Setting the text boxes below fires their TextChanged handlers, and the fee fields
			// call recalculateTotal, so the totals appear even when the amount is read-only.
			currentWithdrawal = Club.GetNewMemberWithdrawal(currentMemberId, currentTransactionDate);
			AmountText.Text = currentWithdrawal.Amount.ToString("0.00");
			UnitsText.Text = currentWithdrawal.Units.ToString("0.0000000");
			feePercentage.Text = currentWithdrawal.FeePercentageValue.ToString("0.000000");
			feeAmount.Text = currentWithdrawal.FeeAmountValue.ToString("0.00");

			if (currentWithdrawal.CashOnly)
			{
				CashRadio.Checked = true;
			}
			else
			{
				CashStockRadio.Checked = true;
			}
			
			// Selects the first entry before asking for the stored default, because SelectedIndex
			// is passed to GetDefaultAccount.
			if (AccountCombo.Items.Count > 0)
				AccountCombo.SelectedIndex = 0;

			// default to the last cash account that was withdrawn from
			int id = Club.GetDefaultAccount(AccountCombo.SelectedIndex);
			// The stored value is treated as a combo index, as SetDefaultAccount stores
			// SelectedIndex. It is used only when it falls inside the current list.
			if (id < AccountCombo.Items.Count) AccountCombo.SelectedIndex = id;

			RemarksText.Text = currentWithdrawal.Remarks;
		}

		private void AmountText_TextChanged(object sender, System.EventArgs e)
		{
			// On a full withdrawal the amount is fixed, so no validation or recalculation runs.
			if (AmountText.ReadOnly)
				return;

			ValidateClass V = new ValidateClass();
			V.CheckDecimal(AmountText.Text, "Withdrawal Amount");
			recalculateTotal();
		}

		private void UnitsText_TextChanged(object sender, System.EventArgs e)
		{
			// UnitsText is read-only from the start, so this returns at once. The text that
			// recalculateTotal writes therefore does not loop back here.
			if (UnitsText.ReadOnly)
				return;

			ValidateClass V = new ValidateClass();
			V.CheckDecimal(UnitsText.Text, "Units");
			recalculateTotal();
		}

		private void feePercentage_TextChanged(object sender, System.EventArgs e)
		{
			// An empty fee is allowed and counts as zero.
			if(feePercentage.Text != "")
			{
				ValidateClass V = new ValidateClass();
				V.CheckDecimal(feePercentage.Text, "Fee Percentage");
			}
			recalculateTotal();
		}

		private void feeAmount_TextChanged(object sender, System.EventArgs e)
		{
			if(feeAmount.Text != "")
			{
				ValidateClass V = new ValidateClass();
				V.CheckDecimal(feeAmount.Text, "Withdrawal Fee");
			}
			recalculateTotal();
		}

		/// <summary>
		/// This method recalculates the total amount of wiithdrawal
		/// after taking into account the fees and penalty amounts
		/// </summary>
		private void recalculateTotal()
		{
			// Recomputes from the text on each call. Text that does not parse leaves its value at
			// 0.
			double totaltWithAfterFees = 0;
			double dblAmount = 0;
			double dblFeePercent = 0;
			double dblFeeAmount = 0;
			
			//save new amounts in items
			if (AmountText.Text != "")
				double.TryParse(AmountText.Text, System.Globalization.NumberStyles.Number, null, out dblAmount);
			if (feeAmount.Text != "")
				double.TryParse(feeAmount.Text, System.Globalization.NumberStyles.Number, null, out dblFeeAmount);
			if(feePercentage.Text != "")
				double.TryParse(feePercentage.Text, System.Globalization.NumberStyles.Number, null, out dblFeePercent);
			
			// With amount 1000, fee 2 percent and flat fee 5: 1000*0.98 - 5 = 975 withdrawn, and
			// the penalty label shows 25.
			totaltWithAfterFees = dblAmount*(1-(dblFeePercent*.01)) - dblFeeAmount;
			DollarsWithdrawnLabel.Text = Format.Currency(totaltWithAfterFees);
			PenaltyAmounLabel.Text = Format.Currency(dblAmount - totaltWithAfterFees);

			// Units follow the amount, for example 500 / 12.5 = 40. When the amount is read-only,
			// the units from Load are kept.
			if (!AmountText.ReadOnly)
				UnitsText.Text = currentUnitValue == 0 ? "0.00" : Math.Round(dblAmount/currentUnitValue, 6).ToString();
		}
		
		private void AccountCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Rebuilding the list resets the selection to the first entry. That index then points into
		/// the other id list.
		/// </summary>
		private void ShowInactiveAccounts_CheckedChanged(object sender, System.EventArgs e)
		{
			ReloadAccounts();
		}

		/// <summary>
		/// Loads accounts into the the combo box
		/// </summary>
		private void ReloadAccounts()
		{
			// Clears the combo and rebuilds both id lists. Each account is looked up through Club
			// once to test Active and again for its brief name.
			AccountCombo.Items.Clear();
			accounts = Club.GetAccountIdList();
			activeAccounts = new ArrayList();

			CAccount accountDataA;
			foreach (int id in accounts)
			{
				accountDataA = Club.GetAccountData(id);
				if (accountDataA.Active)
					activeAccounts.Add(id);
			}

			CAccount accountDataB;
			// The combo's order matches the list used here, which is what lets SaveData map a
			// selected index back to an id.
			foreach (int id in ShowInactiveAccounts.Checked ? accounts : activeAccounts)
			{
				accountDataB = Club.GetAccountData(id);
				AccountCombo.Items.Add(accountDataB.cca_brief_name);
			}

			// With no accounts the combo keeps no selection.
			if (AccountCombo.Items.Count > 0)
				AccountCombo.SelectedIndex = 0;
		}
	}
}
