/*
 * Edits a reinvested dividend or distribution transaction for one club security. The host calls
 * NewData or LoadData to fill the fields, ValidateData to check them, and SaveData to copy them
 * into the delegate's TransactionData, confirm them and save to the club. LoadSecurities builds
 * the full id list and its active subset. SetupSecuritiesList then fills the security combo from
 * one of those lists, chosen by ShowInactivesCheck, so every combo index maps into whichever list
 * the check currently selects. Price per share is derived rather than typed: the amount and shares
 * handlers recompute it whenever both fields parse as decimals.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using System.Diagnostics;

namespace JalmeTro.ClubAccounting.JALVEFEN {
	internal class ReinvestedDividendOrDistribution : TransactionEditor, IShowInactive {

		private System.Windows.Forms.ComboBox TypeCombo;
		private System.Windows.Forms.Label TypeLabel;
		private System.Windows.Forms.Label ExDividendLabel;
		private System.Windows.Forms.CheckBox ShowInactivesCheck;
		private System.Windows.Forms.ComboBox SelectSecurityCombo;
		private System.Windows.Forms.Label SelectSecurityLabel;
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.TextBox AmountText;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.TextBox ServiceText;
		private System.Windows.Forms.TextBox PriceText;
		private System.Windows.Forms.Label ServiceLabel;
		private System.Windows.Forms.Label PriceLabel;
		private System.Windows.Forms.Label CommissionLabel;
		private System.Windows.Forms.TextBox CommissionText;
		private System.Windows.Forms.TextBox SharesReceivedText;
		private System.Windows.Forms.Label SharesReceivedLabel;
		private System.Windows.Forms.LinkLabel ExDivLink;
		private System.Windows.Forms.DateTimePicker ExDividendDate;
		/// <summary>
		/// Set by ValueChanged, then read and cleared by CloseUp.
		/// </summary>
		private bool ExDividendDateValueChanged = false;

		/// <summary>
		/// Given by NewData, LoadData or SetData. Every security lookup and the club's id list go
		/// through it, so the list methods must run after one of those calls.
		/// </summary>
		TransactionDelegate	TDelegate;

		/// <summary>
		/// Pairs a TAccount distribution code with its display text. Its position in
		/// DistributionTypes equals its index in TypeCombo.
		/// </summary>
		class DistributionType {
			public int			Type;
			public string		Name;

			public DistributionType(int type, string name) {
				Type = type;
				Name = name;
			}
		}

		ArrayList			DistributionTypes;
		/// <summary>
		/// True while the matching text box holds a value that CheckDecimal accepts;
		/// UpdatePricePerShare needs both flags to be true.
		/// </summary>
		bool				AmountDecimal = false;
		bool				SharesDecimal = false;
		/// <summary>
		/// Ids of every security the club lists; activeSecurities is the subset whose security is
		/// active, kept in the same order.
		/// </summary>
		ArrayList			securities;
		ArrayList			activeSecurities;

		public ReinvestedDividendOrDistribution() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Order matters: TypeCombo gets the names in this order, SaveData maps the combo index
			// straight into this list, and only index 0 (dividend) enables the ex-dividend date.
			DistributionTypes = new ArrayList();
			DistributionTypes.Add(new DistributionType(TAccount.DIST_DIVIDEND,				"Dividend"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_INTEREST,				"Interest"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_TAX_FREE_INTEREST,		"Tax-free interest"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_RETURN_OF_CAPITAL,		"Return of capital"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_US_STCG,				"Short term capital gain"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_US_MTCG,				"Medium term capital gain"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_US_LTCG,				"Long term capital gain"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_US_5YCG,				"Five year capital gain"));

			foreach (DistributionType dt in DistributionTypes) {
				TypeCombo.Items.Add(dt.Name);
			}
		}

		public override void NewData(TransactionDelegate TDelegate) {
			this.TDelegate = TDelegate;

			LoadSecurities();
			SetupSecuritiesList();

			AmountText.Text				= "";
			SharesReceivedText.Text		= "";
			PriceText.Text				= "";
			CommissionText.Text			= "";
			ServiceText.Text			= "";
			RemarksText.Text			= "";

			// With no securities listed, setting index 0 would throw.
			if (SelectSecurityCombo.Items.Count > 0) {
				SelectSecurityCombo.SelectedIndex	= 0;
			}
			TypeCombo.SelectedIndex		= 0;

			ShowInactivesCheck.Checked	= false;
			// An empty quoted custom format makes the picker show no date. ValidateData treats
			// this Custom format as meaning no date has been picked yet.
			ExDividendDate.CustomFormat = "''";
			ExDividendDate.Format		= DateTimePickerFormat.Custom;
		}

		public override bool ValidateData() {
			ValidateClass v = new ValidateClass();

			if (!v.CheckAmount(AmountText.Text, "Amount", 15)) {
				return false;
			}
			if (!v.CheckAmount(SharesReceivedText.Text, "Shares Received", 15)) {
				return false;
			}
			// Commission and service charge are optional: a blank field passes, and anything else
			// must pass CheckAmount.
			if (CommissionText.Text != "" && !v.CheckAmount(CommissionText.Text, "Commission", 15)) {
				return false;
			}
			if (ServiceText.Text != "" && !v.CheckAmount(ServiceText.Text, "Service Charge", 15)) {
				return false;
			}
			if (!v.CheckCombo(SelectSecurityCombo.SelectedIndex, "Security")) {
				return false;
			}
			if (!v.CheckCombo(TypeCombo.SelectedIndex, "Type")) {
				return false;
			}
			// A disabled picker, which means a non-dividend type, needs no date.
			if (ExDividendDate.Format == DateTimePickerFormat.Custom && ExDividendDate.Enabled) {
				MessageBox.Show(this, "Please select an ex-dividend date.", "Ex-Dividend Date");
				return false;
			}
			return true;
		}

		public override void SetData(TransactionDelegate TDelegate) {
			this.TDelegate = TDelegate;
		}

		public override void LoadData(TransactionDelegate TDelegate) {
			TransactionData data = TDelegate.GetData();

			this.TDelegate = TDelegate;

			// Inactive securities are listed here, so the combo index matches positions in
			// securities, which is the list IndexOf searches below.
			ShowInactivesCheck.Checked	= true;

			LoadSecurities();
			SetupSecuritiesList();

			AmountText.Text			= data.Amount.ToString();
			if (SelectSecurityCombo.Items.Count > 0) {
				// IndexOf gives -1 when the id is not in the list, which leaves no selection.
				SelectSecurityCombo.SelectedIndex		= securities.IndexOf(data.SecurityIndex);
			}
			// Only dates strictly inside the picker's range are loaded. Setting Value raises
			// ValueChanged when the value differs, and that switches the picker to the short date
			// format.
			if (data.ExDivDate > ExDividendDate.MinDate && data.ExDivDate < ExDividendDate.MaxDate) {
				ExDividendDate.Value		= data.ExDivDate;
			}
			SharesReceivedText.Text	= data.SharesReceived.ToString();
			// Rounded to two places, as UpdatePricePerShare does.
			PriceText.Text			= System.Math.Round(data.PricePerShare, 2).ToString();
			CommissionText.Text		= data.Commission.ToString();
			ServiceText.Text		= data.ServiceCharge.ToString();

			int		ind = -1;

			// ind tracks the position in DistributionTypes, which is also the combo index. A code
			// with no match leaves the previous selection.
			foreach (DistributionType dt in DistributionTypes) {
				ind++;
				if (data.DividendType == dt.Type && ind < TypeCombo.Items.Count) {
					TypeCombo.SelectedIndex = ind;
				}
			}
			RemarksText.Text		= data.Remarks;

			// Set directly because SelectedIndexChanged does not fire when the selection did not
			// change.
			ExDividendDate.Enabled	= TypeCombo.SelectedIndex == 0;
		}

		public override bool SaveData(TransactionDelegate TDelegate) {
			TransactionData data = TDelegate.GetData();

			data.Type				= TransactionData.TransType.SecurityReinvestedDividendOrDistribution;
			data.Amount				= decimal.Parse(AmountText.Text);

			// The combo index is mapped through the same list SetupSecuritiesList used, chosen by
			// the current check state.
			data.SecurityIndex		= (int) (ShowInactivesCheck.Checked ? securities : activeSecurities)[ SelectSecurityCombo.SelectedIndex ];
			data.ExDivDate			= ExDividendDate.Value;
			data.SharesReceived		= decimal.Parse(SharesReceivedText.Text);
			data.PricePerShare		= decimal.Parse(PriceText.Text);
			// When left blank, commission and service charge keep whatever value the data already
			// held.
			if (CommissionText.Text != "") {
				data.Commission		= decimal.Parse(CommissionText.Text);
			}
			if (ServiceText.Text != "") {
				data.ServiceCharge	= decimal.Parse(ServiceText.Text);
			}

			data.DividendType		= ((DistributionType) DistributionTypes[TypeCombo.SelectedIndex]).Type;
			data.Remarks			= RemarksText.Text;
			// The data is written back before the future-date prompt and the confirm dialog, so
			// cancelling either still leaves the delegate holding the edited values; only
			// SaveToClub is skipped.
			TDelegate.SetData(data);

			// The transaction date comes from the delegate's data, not from this editor.
			if (data.Date > DateTime.Now) {
				if (MessageBox.Show(this,
							"The date you have entered (" + data.Date.ToShortDateString() +
							") is in the future. " +
							"Are you sure you wish to enter the transaction with this date?",
							"Date is in the future", MessageBoxButtons.YesNo) != DialogResult.Yes) {
					return false;
				}
			}

			// Any result other than OK returns false without saving.
			using (FormConfirm				dlg = new FormConfirm()) {
				ReinvestedDividendOrDistributionConfirm c = new ReinvestedDividendOrDistributionConfirm(data, TDelegate);
				dlg.Controls.Add(c);
				if (dlg.ShowDialog(this.FindForm()) != DialogResult.OK) {
					return false;
				}
			}

			// The progress dialog is shown modelessly, passed to SaveToClub, and disposed once
			// saving returns.
			using (ReportProgressDialog	rpd = new ReportProgressDialog()) {
				rpd.Show();
				TDelegate.SaveToClub(rpd);
			}

			return true;
		}

		/// <summary>
		/// Rebuilds both id lists, calling GetSecurity once per id to read its active flag.
		/// </summary>
		private void LoadSecurities() {
			securities			= TDelegate.club.GetSecurityIdList();
			activeSecurities	= new ArrayList();
			DesktopSecurity s	= TDelegate.club.Factory.MakeSecurity(TDelegate.club);

			foreach (int securityID in securities) {
				s = TDelegate.GetSecurity(securityID);
				if (s.active) {
					activeSecurities.Add(securityID);
				}
			}
		}

		/// <summary>
		/// Toggling the check raises CheckedChanged, which refills the security list.
		/// </summary>
		void IShowInactive.ShowInactive(object sender, CommandEventArgs e) {
			ShowInactivesCheck.Checked = !ShowInactivesCheck.Checked;
		}

		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs e) {
			e.Checked = ShowInactivesCheck.Checked;
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.TypeCombo = new System.Windows.Forms.ComboBox();
			this.TypeLabel = new System.Windows.Forms.Label();
			this.ExDividendLabel = new System.Windows.Forms.Label();
			this.ShowInactivesCheck = new System.Windows.Forms.CheckBox();
			this.SelectSecurityCombo = new System.Windows.Forms.ComboBox();
			this.SelectSecurityLabel = new System.Windows.Forms.Label();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.AmountText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.ServiceText = new System.Windows.Forms.TextBox();
			this.PriceText = new System.Windows.Forms.TextBox();
			this.ServiceLabel = new System.Windows.Forms.Label();
			this.PriceLabel = new System.Windows.Forms.Label();
			this.CommissionLabel = new System.Windows.Forms.Label();
			this.CommissionText = new System.Windows.Forms.TextBox();
			this.SharesReceivedText = new System.Windows.Forms.TextBox();
			this.SharesReceivedLabel = new System.Windows.Forms.Label();
			this.ExDividendDate = new System.Windows.Forms.DateTimePicker();
			this.ExDivLink = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// TypeCombo
			// 
			this.TypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TypeCombo.Location = new System.Drawing.Point(176, 248);
			this.TypeCombo.Name = "TypeCombo";
			this.TypeCombo.Size = new System.Drawing.Size(216, 21);
			this.TypeCombo.TabIndex = 9;
			this.TypeCombo.SelectedIndexChanged += new System.EventHandler(this.TypeCombo_SelectedIndexChanged);
			// 
			// TypeLabel
			// 
			this.TypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.TypeLabel.Location = new System.Drawing.Point(64, 248);
			this.TypeLabel.Name = "TypeLabel";
			this.TypeLabel.Size = new System.Drawing.Size(104, 24);
			this.TypeLabel.TabIndex = 52;
			this.TypeLabel.Text = "Type:";
			this.TypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ExDividendLabel
			// 
			this.ExDividendLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.ExDividendLabel.Location = new System.Drawing.Point(-39, 88);
			this.ExDividendLabel.Name = "ExDividendLabel";
			this.ExDividendLabel.Size = new System.Drawing.Size(207, 24);
			this.ExDividendLabel.TabIndex = 50;
			this.ExDividendLabel.Text = "Ex-Dividend Date:";
			this.ExDividendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ShowInactivesCheck
			// 
			this.ShowInactivesCheck.Location = new System.Drawing.Point(176, 64);
			this.ShowInactivesCheck.Name = "ShowInactivesCheck";
			this.ShowInactivesCheck.Size = new System.Drawing.Size(152, 16);
			this.ShowInactivesCheck.TabIndex = 3;
			this.ShowInactivesCheck.Text = "Show Inactives";
			this.ShowInactivesCheck.CheckedChanged += new System.EventHandler(this.ShowInactivesCheck_CheckedChanged);
			// 
			// SelectSecurityCombo
			// 
			this.SelectSecurityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SelectSecurityCombo.Location = new System.Drawing.Point(176, 32);
			this.SelectSecurityCombo.Name = "SelectSecurityCombo";
			this.SelectSecurityCombo.Size = new System.Drawing.Size(224, 21);
			this.SelectSecurityCombo.TabIndex = 2;
			// 
			// SelectSecurityLabel
			// 
			this.SelectSecurityLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.SelectSecurityLabel.Location = new System.Drawing.Point(-90, 32);
			this.SelectSecurityLabel.Name = "SelectSecurityLabel";
			this.SelectSecurityLabel.Size = new System.Drawing.Size(260, 24);
			this.SelectSecurityLabel.TabIndex = 47;
			this.SelectSecurityLabel.Text = "Select Security:";
			this.SelectSecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(176, 280);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(216, 20);
			this.RemarksText.TabIndex = 10;
			// 
			// AmountText
			// 
			this.AmountText.Location = new System.Drawing.Point(176, 0);
			this.AmountText.MaxLength = 15;
			this.AmountText.Name = "AmountText";
			this.AmountText.Size = new System.Drawing.Size(80, 20);
			this.AmountText.TabIndex = 1;
			this.AmountText.TextChanged += new System.EventHandler(this.AmountText_TextChanged);
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.RemarksLabel.Location = new System.Drawing.Point(56, 280);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(112, 24);
			this.RemarksLabel.TabIndex = 44;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountLabel
			// 
			this.AmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AmountLabel.Location = new System.Drawing.Point(64, 0);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(104, 24);
			this.AmountLabel.TabIndex = 43;
			this.AmountLabel.Text = "Amount:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ServiceText
			// 
			this.ServiceText.Location = new System.Drawing.Point(176, 216);
			this.ServiceText.MaxLength = 15;
			this.ServiceText.Name = "ServiceText";
			this.ServiceText.Size = new System.Drawing.Size(80, 20);
			this.ServiceText.TabIndex = 8;
			// 
			// PriceText
			// 
			this.PriceText.Location = new System.Drawing.Point(176, 152);
			this.PriceText.MaxLength = 15;
			this.PriceText.Name = "PriceText";
			this.PriceText.ReadOnly = true;
			this.PriceText.Size = new System.Drawing.Size(80, 20);
			this.PriceText.TabIndex = 6;
			// 
			// ServiceLabel
			// 
			this.ServiceLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.ServiceLabel.Location = new System.Drawing.Point(-16, 216);
			this.ServiceLabel.Name = "ServiceLabel";
			this.ServiceLabel.Size = new System.Drawing.Size(184, 24);
			this.ServiceLabel.TabIndex = 55;
			this.ServiceLabel.Text = "Service Charge:";
			this.ServiceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PriceLabel
			// 
			this.PriceLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.PriceLabel.Location = new System.Drawing.Point(-16, 152);
			this.PriceLabel.Name = "PriceLabel";
			this.PriceLabel.Size = new System.Drawing.Size(184, 24);
			this.PriceLabel.TabIndex = 54;
			this.PriceLabel.Text = "Price per Share:";
			this.PriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CommissionLabel
			// 
			this.CommissionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.CommissionLabel.Location = new System.Drawing.Point(-8, 184);
			this.CommissionLabel.Name = "CommissionLabel";
			this.CommissionLabel.Size = new System.Drawing.Size(176, 24);
			this.CommissionLabel.TabIndex = 58;
			this.CommissionLabel.Text = "Commission:";
			this.CommissionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CommissionText
			// 
			this.CommissionText.Location = new System.Drawing.Point(176, 184);
			this.CommissionText.MaxLength = 15;
			this.CommissionText.Name = "CommissionText";
			this.CommissionText.Size = new System.Drawing.Size(80, 20);
			this.CommissionText.TabIndex = 7;
			// 
			// SharesReceivedText
			// 
			this.SharesReceivedText.Location = new System.Drawing.Point(176, 120);
			this.SharesReceivedText.MaxLength = 15;
			this.SharesReceivedText.Name = "SharesReceivedText";
			this.SharesReceivedText.Size = new System.Drawing.Size(80, 20);
			this.SharesReceivedText.TabIndex = 5;
			this.SharesReceivedText.TextChanged += new System.EventHandler(this.SharesReceivedText_TextChanged);
			// 
			// SharesReceivedLabel
			// 
			this.SharesReceivedLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.SharesReceivedLabel.Location = new System.Drawing.Point(-16, 120);
			this.SharesReceivedLabel.Name = "SharesReceivedLabel";
			this.SharesReceivedLabel.Size = new System.Drawing.Size(184, 24);
			this.SharesReceivedLabel.TabIndex = 60;
			this.SharesReceivedLabel.Text = "Shares Received:";
			this.SharesReceivedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ExDividendDate
			// 
			this.ExDividendDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.ExDividendDate.Location = new System.Drawing.Point(176, 88);
			this.ExDividendDate.Name = "ExDividendDate";
			this.ExDividendDate.Size = new System.Drawing.Size(224, 20);
			this.ExDividendDate.TabIndex = 4;
			this.ExDividendDate.ValueChanged += new System.EventHandler(this.ExDividendDate_ValueChanged);
			this.ExDividendDate.CloseUp += new System.EventHandler(this.ExDividendDate_CloseUp);
			this.ExDividendDate.DropDown += new System.EventHandler(this.ExDividendDate_DropDown);
			// 
			// ExDivLink
			// 
			this.ExDivLink.AutoSize = true;
			this.ExDivLink.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ExDivLink.Location = new System.Drawing.Point(406, 90);
			this.ExDivLink.Name = "ExDivLink";
			this.ExDivLink.Size = new System.Drawing.Size(46, 18);
			this.ExDivLink.TabIndex = 61;
			this.ExDivLink.TabStop = true;
			this.ExDivLink.Text = "Find it";
			this.ExDivLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ExDivLink_LinkClicked);
			// 
			// ReinvestedDividendOrDistribution
			// 
			this.Controls.Add(this.ExDivLink);
			this.Controls.Add(this.ExDividendDate);
			this.Controls.Add(this.SharesReceivedText);
			this.Controls.Add(this.SharesReceivedLabel);
			this.Controls.Add(this.CommissionText);
			this.Controls.Add(this.CommissionLabel);
			this.Controls.Add(this.ServiceText);
			this.Controls.Add(this.PriceText);
			this.Controls.Add(this.ServiceLabel);
			this.Controls.Add(this.PriceLabel);
			this.Controls.Add(this.TypeCombo);
			this.Controls.Add(this.TypeLabel);
			this.Controls.Add(this.ExDividendLabel);
			this.Controls.Add(this.ShowInactivesCheck);
			this.Controls.Add(this.SelectSecurityCombo);
			this.Controls.Add(this.SelectSecurityLabel);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.AmountText);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.AmountLabel);
			this.HelpIndexKeyword = "Reinvested";
			this.Name = "ReinvestedDividendOrDistribution";
			this.Size = new System.Drawing.Size(471, 312);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void ShowInactivesCheck_CheckedChanged(object sender, System.EventArgs e) {
			SetupSecuritiesList();
		}

		private void SetupSecuritiesList() {
			// There is nothing to show until LoadSecurities has run. This also covers
			// CheckedChanged firing before any data load.
			if (securities == null) return;

			// Clearing the items drops the current selection, so toggling the check leaves no
			// security selected.
			SelectSecurityCombo.Items.Clear();
			DesktopSecurity s = TDelegate.club.Factory.MakeSecurity(TDelegate.club);
			foreach (int id in ShowInactivesCheck.Checked ? securities : activeSecurities) {
				s = TDelegate.GetSecurity(id);
				// Inactive securities are prefixed with an asterisk.
				SelectSecurityCombo.Items.Add(((s.active ? "" : "*") + s.cse_name));
			}
		}

		private void AmountText_TextChanged(object sender, System.EventArgs e) {

			ValidateClass v = new ValidateClass();

			if (v.CheckDecimal(AmountText.Text, "Amount Received")) {
				AmountDecimal = true;

				UpdatePricePerShare();
			} else {
				AmountDecimal = false;
			}
		}

		private void SharesReceivedText_TextChanged(object sender, System.EventArgs e) {

			ValidateClass v = new ValidateClass();

			if (v.CheckDecimal(SharesReceivedText.Text, "Shares Received")) {
				SharesDecimal = true;

				UpdatePricePerShare();
			} else {
				SharesDecimal = false;
			}
		}

		/// <summary>
		/// For example, an amount of 100 with 8 shares gives 12.5, and 10 with 3 shares gives 3.33.
		/// Zero shares gives 0 instead of dividing by zero. Until both flags are true, the last
		/// price stays shown.
		/// </summary>
		private void UpdatePricePerShare() {
			if (AmountDecimal && SharesDecimal) {
				decimal a = decimal.Parse(AmountText.Text);
				decimal s = decimal.Parse(SharesReceivedText.Text);
				decimal p = 0;
				if (s != 0) {
					p = System.Math.Round(a / s, 2);
				}
				PriceText.Text = p.ToString();
			}
		}

		private void TypeCombo_SelectedIndexChanged(object sender, System.EventArgs e) {
			ExDividendDate.Enabled = TypeCombo.SelectedIndex == 0;
		}

		/// <summary>
		/// Clears the flag so the next opening starts fresh.
		/// </summary>
		private void ExDividendDate_CloseUp(object sender, System.EventArgs e) {
			if (ExDividendDateValueChanged) {
				ExDividendDate.Format = DateTimePickerFormat.Short;
			}
			ExDividendDateValueChanged = false;
		}

		private void ExDividendDate_DropDown(object sender, System.EventArgs e) {
			// The calendar opens on the date the picker holds, and picking that same date raises
			// no ValueChanged, so the held date shows (and counts as picked) once it opens.
			ExDividendDate.Format = DateTimePickerFormat.Short;
		}

		private void ExDividendDate_ValueChanged(object sender, System.EventArgs e) {
			ExDividendDateValueChanged = true;
			// Mono never raises CloseUp, so a picked date shows (and counts as picked) at once.
			ExDividendDate.Format = DateTimePickerFormat.Short;
		}

		/// <summary>
		/// Returns when no security is selected or its symbol is empty. Otherwise it hands a web
		/// address, built from the escaped symbol, to Process.Start.
		/// </summary>
		private void ExDivLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			if (SelectSecurityCombo.SelectedIndex < 0) {
				return;
			}
			DesktopSecurity s = TDelegate.GetSecurity((int) (ShowInactivesCheck.Checked ? securities : activeSecurities)[SelectSecurityCombo.SelectedIndex]);

			if (s.cse_symbol == "") {
				return;
			}
			ProcessStartInfo fl = new ProcessStartInfo("http://research.example/Research/Default.aspx?ticker=" + Uri.EscapeDataString(s.cse_symbol ?? ""));
			Process.Start(fl);
		}
	}
}
