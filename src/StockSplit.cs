/*
 * A user control for editing a stock split transaction. The user picks a security and enters
 * either a split ratio (first "for" second) or a shares-after count, and the other value is worked
 * out from the shares held before the split. The host calls NewData or LoadData to fill the fields
 * from the transaction engine delegate, then ValidateData, then SaveData, which writes the values
 * back, asks the user to confirm, and saves to the club. Two parallel id lists turn the combo's
 * selected index into a security id, and the Show Inactives box decides which list applies. The
 * ratio and shares-after handlers set each other's text, and a shared in_process flag stops them
 * from calling each other in a loop.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Stock Split Editor
	/// </summary>
	internal class StockSplit : TransactionEditor, IShowInactive
	{
		/// <summary>
		/// Kept so that event handlers, which receive no delegate, can reach club data and the
		/// current transaction; NewData, SetData and LoadData each replace it.
		/// </summary>
		private TransactionDelegate TDelegate;
		private System.Windows.Forms.TextBox SharesAfterText;
		private System.Windows.Forms.Label SharesAfterLabel;
		private System.Windows.Forms.TextBox PriceText;
		private System.Windows.Forms.Label PriceLabel;
		private System.Windows.Forms.CheckBox ShowInactivesCheck;
		private System.Windows.Forms.ComboBox SelectSecurityCombo;
		private System.Windows.Forms.Label SelectSecurityLabel;
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.TextBox SharesAddedText;
		private System.Windows.Forms.Label SharesAddedLabel;
		private System.Windows.Forms.TextBox SplitRatio2Text;
		private System.Windows.Forms.TextBox SplitRatio1Text;
		private System.Windows.Forms.Label SplitRatioLabel;
		private System.Windows.Forms.Label ForLabel;
		private System.Windows.Forms.TextBox TotalNumberText;
		private System.Windows.Forms.Label TotalNumberLabel;
		private System.Windows.Forms.Label CashDepositedLabel;
		private System.Windows.Forms.ComboBox CashDepositedCombo;
		private System.Windows.Forms.TextBox CashInLieuText;
		private System.Windows.Forms.TextBox SharesBeforeText;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label CashInLieuLabel;
	
		/// <summary>
		/// Security ids in club order; an index into this list matches the combo position while
		/// Show Inactives is checked.
		/// </summary>
		private ArrayList securities;  // of ints
		/// <summary>
		/// Ids of the active securities, in the same order as securities; an index into this list
		/// matches the combo position while Show Inactives is unchecked.
		/// </summary>
		private ArrayList activeSecurities;  // of active securities only


		public StockSplit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Prepare transaction editor for new transaction data
		/// </summary>
		/// <param name="TDelegate">delegate to transaction engine</param>
		public override void NewData(TransactionDelegate TDelegate)
		{
			// LoadSecurities reads the club through this delegate, so it must be assigned first.
			this.TDelegate = TDelegate;
			// Set up securities combo box
			LoadSecurities();
			SetupSecuritiesList();
			foreach (int id in this.TDelegate.club.GetAccountIdList())
				CashDepositedCombo.Items.Add(this.TDelegate.club.GetAccountName(id));

			if (SelectSecurityCombo.Items.Count > 0)
				SelectSecurityCombo.SelectedIndex = 0;
			if (CashDepositedCombo.Items.Count > 0)
				CashDepositedCombo.SelectedIndex = 0;

			// If the box was checked, unchecking it fires CheckedChanged, which rebuilds the combo
			// from the active list and selects the first entry.
			ShowInactivesCheck.Checked = false;
			SplitRatio1Text.Text = "";
			SplitRatio2Text.Text = "";
			SharesAfterText.Text = "";
			SharesAddedText.Text = "";
			TotalNumberText.Text = "";
			CashInLieuText.Text="";
			PriceText.Text = "";
			RemarksText.Text = "";
		}

		/// <summary>
		/// Validate transaction data
		/// </summary>
		/// <returns>true if data is valid</returns>
		public override bool ValidateData()
		{
			// Only shares after and the optional cash-in-lieu amount are checked here; an empty
			// cash field skips its check and SaveData stores 0 for it.
			ValidateClass V = new ValidateClass();
			if (!V.CheckShares(SharesAfterText.Text, "Shares After"))
				return false;
			if (CashInLieuText.Text != "" &&
				!V.CheckAmount(CashInLieuText.Text, "Cash-in-lieu Payment for Fractional Share", 15))
				return false;
							
			return true;
		}

		/// <summary>
		/// Transfer data from Editor to Transaction Engine
		/// </summary>
		/// <param name="TDelegate">transaction engine</param>
		public override void SetData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;
			// Recomputes shares before and after against the delegate just passed in, so they
			// reflect its transaction ID and date.
			recalculateSharesAfter(true);
		}

		/// <summary>
		/// Transfer data From Transaction Engine to GUI
		/// </summary>
		/// <param name="TDelegate">transaction engine</param>
		public override void LoadData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;
			TransactionData TData = TDelegate.GetData();

			LoadSecurities();
			// Checked so that a transaction whose security has since become inactive can still be
			// selected; combo indexes then map into securities.
			ShowInactivesCheck.Checked = true;
			SetupSecuritiesList();
			// If the stored id is not found, the first entry chosen by SetupSecuritiesList stays
			// selected.
			if (securities.Contains(TData.SecurityIndex))
				SelectSecurityCombo.SelectedIndex = securities.IndexOf(TData.SecurityIndex);

			// Each ratio assignment fires its TextChanged handler and recalculates shares after.
			// The stored SharesAfter then overwrites that result, and its own handler rewrites the
			// ratio in normalized form, e.g. 300 after 100 owned gives "3" for "1".
			SplitRatio1Text.Text = TData.Split1.ToString();
			SplitRatio2Text.Text = TData.Split2.ToString();
			SharesAfterText.Text = TData.SharesAfter.ToString();

			// default value when editing
			if (TData.Split1 == 0 && TData.Split2 == 0)
			{
				// Both zero means no ratio was stored; "1" for "1" makes shares after equal shares
				// before, e.g. 100 gives 100.
				SplitRatio1Text.Text = SplitRatio2Text.Text = "1";
				recalculateSharesAfter(true);
			}

			CashInLieuText.Text = TData.CashInLieu.ToString();
			RemarksText.Text = TData.Remarks;

		}

		/// <summary>
		/// Save data from GUI to sql database
		/// </summary>
		/// <param name="TDelegate">transaction engine</param>
		/// <returns>true if data was successfully saved</returns>
		public override bool SaveData(TransactionDelegate TDelegate)
		{
			// Decimal.Parse relies on ValidateData having passed. The values are pushed to the
			// delegate before the dialogs so that StockSplitConfirm sees them, and they stay set
			// on it even if the user cancels.
			TransactionData TData = TDelegate.GetData();

			TData.Type = TransactionData.TransType.StockSplit;
			TData.SharesAfter = Decimal.Parse(SharesAfterText.Text);
			if (CashInLieuText.Text != "")
				TData.CashInLieu = Decimal.Parse(CashInLieuText.Text);
			else
				TData.CashInLieu = 0;
			TData.Remarks = RemarksText.Text;
			// The list used here must match the one the combo was built from, or the index selects
			// the wrong security.
			if (ShowInactivesCheck.Checked)
				TData.SecurityIndex = (int)this.securities[SelectSecurityCombo.SelectedIndex];
			else
				TData.SecurityIndex = (int)this.activeSecurities[SelectSecurityCombo.SelectedIndex];
			TDelegate.SetData(TData);

			if (TData.Date > DateTime.Now)
			{
				if (MessageBox.Show(this, 
					"The date you have entered (" + TData.Date.ToShortDateString() +
					") is in the future. Are you sure you wish to enter the transaction " +
					"with this date?", "Date is in the future", MessageBoxButtons.YesNo) != DialogResult.Yes)
					return false;
			}

			// confirm affected amounts
			using (FormConfirm f = new FormConfirm())
			{
				StockSplitConfirm confirm = new StockSplitConfirm(TData, TDelegate);
				f.Controls.Add(confirm);
				if (f.ShowDialog(this.FindForm()) != DialogResult.OK)
					return false;
			}

			// The dialog is shown and passed to SaveToClub for progress, then disposed once the
			// save returns.
			using (ReportProgressDialog pause = new ReportProgressDialog())
			{
				pause.Show();
				TDelegate.SaveToClub(pause);
			}
			return true;
		}
		
		#region IShowInactive
		/// <summary>
		/// Toggling the box fires CheckedChanged, which rebuilds the security list.
		/// </summary>
		void IShowInactive.ShowInactive(object sender, CommandEventArgs e)
		{
			ShowInactivesCheck.Checked = !ShowInactivesCheck.Checked;
		}
		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs e)
		{
			e.Checked = ShowInactivesCheck.Checked;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.SharesAfterText = new System.Windows.Forms.TextBox();
			this.SharesAfterLabel = new System.Windows.Forms.Label();
			this.PriceText = new System.Windows.Forms.TextBox();
			this.PriceLabel = new System.Windows.Forms.Label();
			this.ShowInactivesCheck = new System.Windows.Forms.CheckBox();
			this.SelectSecurityCombo = new System.Windows.Forms.ComboBox();
			this.SelectSecurityLabel = new System.Windows.Forms.Label();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.SharesAddedText = new System.Windows.Forms.TextBox();
			this.SharesAddedLabel = new System.Windows.Forms.Label();
			this.TotalNumberText = new System.Windows.Forms.TextBox();
			this.SplitRatio2Text = new System.Windows.Forms.TextBox();
			this.SplitRatio1Text = new System.Windows.Forms.TextBox();
			this.CashInLieuText = new System.Windows.Forms.TextBox();
			this.SplitRatioLabel = new System.Windows.Forms.Label();
			this.ForLabel = new System.Windows.Forms.Label();
			this.TotalNumberLabel = new System.Windows.Forms.Label();
			this.CashInLieuLabel = new System.Windows.Forms.Label();
			this.CashDepositedLabel = new System.Windows.Forms.Label();
			this.CashDepositedCombo = new System.Windows.Forms.ComboBox();
			this.SharesBeforeText = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// SharesAfterText
			// 
			this.SharesAfterText.Location = new System.Drawing.Point(176, 120);
			this.SharesAfterText.Name = "SharesAfterText";
			this.SharesAfterText.Size = new System.Drawing.Size(80, 20);
			this.SharesAfterText.TabIndex = 5;
			this.SharesAfterText.Text = "";
			this.SharesAfterText.TextChanged += new System.EventHandler(this.SharesAfterText_TextChanged);
			// 
			// SharesAfterLabel
			// 
			this.SharesAfterLabel.Location = new System.Drawing.Point(-14, 120);
			this.SharesAfterLabel.Name = "SharesAfterLabel";
			this.SharesAfterLabel.Size = new System.Drawing.Size(184, 16);
			this.SharesAfterLabel.TabIndex = 69;
			this.SharesAfterLabel.Text = "Shares After Split:";
			this.SharesAfterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PriceText
			// 
			this.PriceText.Location = new System.Drawing.Point(368, 40);
			this.PriceText.Name = "PriceText";
			this.PriceText.Size = new System.Drawing.Size(80, 20);
			this.PriceText.TabIndex = 10;
			this.PriceText.Text = "";
			this.PriceText.Visible = false;
			// 
			// PriceLabel
			// 
			this.PriceLabel.Location = new System.Drawing.Point(384, 48);
			this.PriceLabel.Name = "PriceLabel";
			this.PriceLabel.Size = new System.Drawing.Size(32, 16);
			this.PriceLabel.TabIndex = 67;
			this.PriceLabel.Text = "Price per Share After Split:";
			this.PriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.PriceLabel.Visible = false;
			// 
			// ShowInactivesCheck
			// 
			this.ShowInactivesCheck.Location = new System.Drawing.Point(176, 32);
			this.ShowInactivesCheck.Name = "ShowInactivesCheck";
			this.ShowInactivesCheck.Size = new System.Drawing.Size(152, 16);
			this.ShowInactivesCheck.TabIndex = 2;
			this.ShowInactivesCheck.Text = "Show Inactives";
			this.ShowInactivesCheck.CheckedChanged += new System.EventHandler(ShowInactivesCheck_CheckedChanged);
			// 
			// SelectSecurityCombo
			// 
			this.SelectSecurityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SelectSecurityCombo.Location = new System.Drawing.Point(176, 0);
			this.SelectSecurityCombo.Name = "SelectSecurityCombo";
			this.SelectSecurityCombo.Size = new System.Drawing.Size(152, 21);
			this.SelectSecurityCombo.TabIndex = 1;
			this.SelectSecurityCombo.SelectedIndexChanged += new System.EventHandler(this.SelectSecurityCombo_SelectedIndexChanged);
			// 
			// SelectSecurityLabel
			// 
			this.SelectSecurityLabel.Location = new System.Drawing.Point(-14, 0);
			this.SelectSecurityLabel.Name = "SelectSecurityLabel";
			this.SelectSecurityLabel.Size = new System.Drawing.Size(184, 16);
			this.SelectSecurityLabel.TabIndex = 64;
			this.SelectSecurityLabel.Text = "Select Security:";
			this.SelectSecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(176, 184);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(184, 20);
			this.RemarksText.TabIndex = 11;
			this.RemarksText.Text = "";
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Location = new System.Drawing.Point(-14, 184);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(184, 16);
			this.RemarksLabel.TabIndex = 62;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SharesAddedText
			// 
			this.SharesAddedText.Location = new System.Drawing.Point(368, 64);
			this.SharesAddedText.Name = "SharesAddedText";
			this.SharesAddedText.ReadOnly = true;
			this.SharesAddedText.Size = new System.Drawing.Size(80, 20);
			this.SharesAddedText.TabIndex = 6;
			this.SharesAddedText.Text = "";
			this.SharesAddedText.Visible = false;
			// 
			// SharesAddedLabel
			// 
			this.SharesAddedLabel.Location = new System.Drawing.Point(384, 72);
			this.SharesAddedLabel.Name = "SharesAddedLabel";
			this.SharesAddedLabel.Size = new System.Drawing.Size(32, 16);
			this.SharesAddedLabel.TabIndex = 71;
			this.SharesAddedLabel.Text = "Shares Added:";
			this.SharesAddedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.SharesAddedLabel.Visible = false;
			// 
			// TotalNumberText
			// 
			this.TotalNumberText.Location = new System.Drawing.Point(368, 88);
			this.TotalNumberText.Name = "TotalNumberText";
			this.TotalNumberText.ReadOnly = true;
			this.TotalNumberText.Size = new System.Drawing.Size(80, 20);
			this.TotalNumberText.TabIndex = 7;
			this.TotalNumberText.Text = "";
			this.TotalNumberText.Visible = false;
			// 
			// SplitRatio2Text
			// 
			this.SplitRatio2Text.Location = new System.Drawing.Point(240, 88);
			this.SplitRatio2Text.Name = "SplitRatio2Text";
			this.SplitRatio2Text.Size = new System.Drawing.Size(32, 20);
			this.SplitRatio2Text.TabIndex = 4;
			this.SplitRatio2Text.Text = "";
			this.SplitRatio2Text.TextChanged += new System.EventHandler(this.SplitRatio2Text_TextChanged);
			// 
			// SplitRatio1Text
			// 
			this.SplitRatio1Text.Location = new System.Drawing.Point(176, 88);
			this.SplitRatio1Text.Name = "SplitRatio1Text";
			this.SplitRatio1Text.Size = new System.Drawing.Size(32, 20);
			this.SplitRatio1Text.TabIndex = 3;
			this.SplitRatio1Text.Text = "";
			this.SplitRatio1Text.TextChanged += new System.EventHandler(this.SplitRatio1Text_TextChanged);
			// 
			// CashInLieuText
			// 
			this.CashInLieuText.Location = new System.Drawing.Point(176, 152);
			this.CashInLieuText.Name = "CashInLieuText";
			this.CashInLieuText.Size = new System.Drawing.Size(80, 20);
			this.CashInLieuText.TabIndex = 8;
			this.CashInLieuText.Text = "";
			// 
			// SplitRatioLabel
			// 
			this.SplitRatioLabel.Location = new System.Drawing.Point(-14, 89);
			this.SplitRatioLabel.Name = "SplitRatioLabel";
			this.SplitRatioLabel.Size = new System.Drawing.Size(184, 16);
			this.SplitRatioLabel.TabIndex = 77;
			this.SplitRatioLabel.Text = "Split Ratio:";
			this.SplitRatioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ForLabel
			// 
			this.ForLabel.Location = new System.Drawing.Point(216, 88);
			this.ForLabel.Name = "ForLabel";
			this.ForLabel.Size = new System.Drawing.Size(24, 16);
			this.ForLabel.TabIndex = 78;
			this.ForLabel.Text = "for";
			// 
			// TotalNumberLabel
			// 
			this.TotalNumberLabel.Location = new System.Drawing.Point(384, 96);
			this.TotalNumberLabel.Name = "TotalNumberLabel";
			this.TotalNumberLabel.Size = new System.Drawing.Size(32, 16);
			this.TotalNumberLabel.TabIndex = 79;
			this.TotalNumberLabel.Text = "New Total Number of Shares:";
			this.TotalNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.TotalNumberLabel.Visible = false;
			// 
			// CashInLieuLabel
			// 
			this.CashInLieuLabel.Location = new System.Drawing.Point(-289, 145);
			this.CashInLieuLabel.Name = "CashInLieuLabel";
			this.CashInLieuLabel.Size = new System.Drawing.Size(459, 33);
			this.CashInLieuLabel.TabIndex = 80;
			this.CashInLieuLabel.Text = "Cash for Fractional Share:";
			this.CashInLieuLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CashInLieuLabel.Click += new System.EventHandler(this.CashInLieuLabel_Click);
			// 
			// CashDepositedLabel
			// 
			this.CashDepositedLabel.Location = new System.Drawing.Point(384, 24);
			this.CashDepositedLabel.Name = "CashDepositedLabel";
			this.CashDepositedLabel.Size = new System.Drawing.Size(32, 16);
			this.CashDepositedLabel.TabIndex = 81;
			this.CashDepositedLabel.Text = "Cash Deposited to:";
			this.CashDepositedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CashDepositedLabel.Visible = false;
			// 
			// CashDepositedCombo
			// 
			this.CashDepositedCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CashDepositedCombo.Location = new System.Drawing.Point(368, 16);
			this.CashDepositedCombo.Name = "CashDepositedCombo";
			this.CashDepositedCombo.Size = new System.Drawing.Size(136, 21);
			this.CashDepositedCombo.TabIndex = 9;
			this.CashDepositedCombo.Visible = false;
			// 
			// SharesBeforeText
			// 
			this.SharesBeforeText.Location = new System.Drawing.Point(176, 56);
			this.SharesBeforeText.Name = "SharesBeforeText";
			this.SharesBeforeText.ReadOnly = true;
			this.SharesBeforeText.Size = new System.Drawing.Size(80, 20);
			this.SharesBeforeText.TabIndex = 82;
			this.SharesBeforeText.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(-14, 57);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 16);
			this.label1.TabIndex = 83;
			this.label1.Text = "Shares Before Split:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// StockSplit
			// 
			this.Controls.Add(this.SharesBeforeText);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CashDepositedCombo);
			this.Controls.Add(this.CashDepositedLabel);
			this.Controls.Add(this.CashInLieuLabel);
			this.Controls.Add(this.TotalNumberLabel);
			this.Controls.Add(this.ForLabel);
			this.Controls.Add(this.SplitRatioLabel);
			this.Controls.Add(this.CashInLieuText);
			this.Controls.Add(this.SplitRatio1Text);
			this.Controls.Add(this.SplitRatio2Text);
			this.Controls.Add(this.TotalNumberText);
			this.Controls.Add(this.SharesAddedText);
			this.Controls.Add(this.SharesAddedLabel);
			this.Controls.Add(this.SharesAfterText);
			this.Controls.Add(this.SharesAfterLabel);
			this.Controls.Add(this.PriceText);
			this.Controls.Add(this.PriceLabel);
			this.Controls.Add(this.ShowInactivesCheck);
			this.Controls.Add(this.SelectSecurityCombo);
			this.Controls.Add(this.SelectSecurityLabel);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.RemarksLabel);
			this.HelpIndexKeyword = "Split";
			this.Name = "StockSplit";
			this.Size = new System.Drawing.Size(448, 248);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion


		/// <summary>
		/// Rebuilding selects index 0, which fires SelectedIndexChanged and recalculates the
		/// shares.
		/// </summary>
		private void ShowInactivesCheck_CheckedChanged(object sender, System.EventArgs e) {
			SetupSecuritiesList();
		}


		/// <summary>
		/// Builds both id lists; activeSecurities keeps the order of securities so that the combo
		/// indexes line up.
		/// </summary>
		private void LoadSecurities() {
			// load securities
			securities = this.TDelegate.club.GetSecurityIdList();
			activeSecurities = new ArrayList();  // of ints
			DesktopSecurity Security = this.TDelegate.club.Factory.MakeSecurity(this.TDelegate.club);
			foreach (int id in securities)
				if ((Security = this.TDelegate.GetSecurity(id)).active)
					activeSecurities.Add(id);
		}

		private void SetupSecuritiesList()
		{
			// CheckedChanged can fire before LoadSecurities has filled the lists.
			if (securities == null)    // securities not loaded yet
				return;
			SelectSecurityCombo.Items.Clear();
			DesktopSecurity Sec;
			foreach (int id in (ShowInactivesCheck.Checked ? securities : activeSecurities))
			{
				Sec = this.TDelegate.GetSecurity(id);
				// A leading "*" marks an inactive security in the combo.
				SelectSecurityCombo.Items.Add((Sec.active ? "" : "*") + Sec.cse_name);
			}
			if (SelectSecurityCombo.Items.Count > 0)
				SelectSecurityCombo.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Whether each box last held a valid decimal; the recalculations skip parsing when the
		/// flag is false.
		/// </summary>
		bool ratio1, ratio2, sharesAfter;

		private void SplitRatio1Text_TextChanged(object sender, System.EventArgs e) {
			ratio1 = new ValidateClass().CheckDecimal(SplitRatio1Text.Text, "First Split Ratio");
			recalculateSharesAfter(false);
		}

		private void SplitRatio2Text_TextChanged(object sender, System.EventArgs e) {
			ratio2 = new ValidateClass().CheckDecimal(SplitRatio2Text.Text, "Second Split Ratio");
			recalculateSharesAfter(false);
		}

		private void SharesAfterText_TextChanged(object sender, System.EventArgs e) {
			sharesAfter = new ValidateClass().CheckDecimal(SharesAfterText.Text, "Shares After");
			recalculateSplitRatio();
		}

		/// <summary>
		/// Shared by both recalculations. When recalculateSharesAfter sets SharesAfterText, the
		/// handler's call to recalculateSplitRatio returns at once, so the ratio the user typed is
		/// kept.
		/// </summary>
		bool in_process = false;
		private void recalculateSharesAfter(bool reloadSecurityShares) {

			if (in_process)
				return;

			try {
				in_process = true;

				// no security selected
				if (SelectSecurityCombo.SelectedIndex < 0)
					return;

				// get security id from index into securities list
				int sec_id = ShowInactivesCheck.Checked ? (int) securities[SelectSecurityCombo.SelectedIndex] : (int)activeSecurities[SelectSecurityCombo.SelectedIndex];

				double shares = 0;

				// show shares before split
				if (TDelegate.GetData().ID != 0)
					shares = (double)TDelegate.GetData().SharesOwned;
				else
					shares = AccountingBusinessLogic.GetSecurityShares(this.TDelegate.club, this.TDelegate.club.GetSecurityData(sec_id).ID, TDelegate.GetData().Date, 0);
				SharesBeforeText.Text = Format.Financial(shares, 6);


				// Example: 3 for 2 with 100 shares gives ratio 1.5 and 150 shares after; a second
				// value of 0 leaves the ratio at 0, so shares after is 0.
				if (!ratio1 || !ratio2)
					return;
				double splitRatio1 = Double.Parse(SplitRatio1Text.Text);
				double splitRatio2 = Double.Parse(SplitRatio2Text.Text);
				double ratio = 0;
				if (splitRatio2 != 0)
					ratio = splitRatio1 / splitRatio2;
				SharesAfterText.Text = Math.Round(shares * ratio, 6).ToString();
			} finally {
				in_process = false;
			}
		}

		private void recalculateSplitRatio() {

			if (in_process)
				return;

			try {
				in_process = true;

				// no security selected
				if (SelectSecurityCombo.SelectedIndex < 0)
					return;

				// get security id from index into securities list
				int sec_id = ShowInactivesCheck.Checked ? (int)securities[SelectSecurityCombo.SelectedIndex] : (int)activeSecurities[SelectSecurityCombo.SelectedIndex];

				double shares = 0;

				// show shares before split
				if (TDelegate.GetData().ID != 0)
					shares = (double)TDelegate.GetData().SharesOwned;
				else
					shares = AccountingBusinessLogic.GetSecurityShares(this.TDelegate.club, this.TDelegate.club.GetSecurityData(sec_id).ID, TDelegate.GetData().Date, 0);
				SharesBeforeText.Text = Format.Financial(shares, 6);


				if (!sharesAfter)
					return;

				double sharesAfterSplit = Double.Parse(SharesAfterText.Text);

				// Normalized so that one side of the ratio is 1: 150 after 100 gives "1.5" for
				// "1", and 50 after 100 gives "1" for "2". If shares before is zero, newRatio is 0
				// and the else branch divides by it, writing the double infinity value.
				double newRatio = shares != 0 ? sharesAfterSplit / shares : 0;
				if (newRatio > 1) {
					// These assignments fire the ratio handlers, which update ratio1 and ratio2,
					// but their recalculation returns because in_process is set.
					SplitRatio1Text.Text = Math.Round(newRatio, 6).ToString();
					SplitRatio2Text.Text = "1";
				} else {
					SplitRatio1Text.Text = "1";
					SplitRatio2Text.Text = Math.Round(1 / newRatio, 6).ToString();
				}

			} finally {
				in_process = false;
			}
		}

		/// <summary>
		/// Picking another security recomputes shares before and after for it.
		/// </summary>
		private void SelectSecurityCombo_SelectedIndexChanged(object sender, System.EventArgs e) {
			recalculateSharesAfter(true);
		}

		private void CashInLieuLabel_Click(object sender, System.EventArgs e) {
		
		}
	}
}
