/*
 * Edits a dividend or distribution transaction for a club security in a Windows Forms panel.
 * NewData prepares a blank entry and LoadData fills the controls from the delegate's
 * TransactionData. Both call LoadSecurities and then SetupSecuritiesList, so each row of the
 * security combo maps by index into either the full id list or the active id list, depending on
 * the Show Inactives box. ValidateData checks the amount and the selections, and it checks that an
 * ex-dividend date was picked whenever the picker is enabled, which happens only for the Dividend
 * type. SaveData writes the fields back, asks about future dates, shows a confirmation panel and
 * then saves to the club. The date picker uses a blank custom format to mean that no date has been
 * chosen yet, and its events switch it to the Short format.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Transaction editor for dividends and distributions.
	/// </summary>
	internal class DividendOrDistribution : TransactionEditor, IShowInactive
	{
		/// <summary>
		/// Pairs a TAccount distribution code with the label shown for it in TypeCombo.
		/// </summary>
		private class DistributionType
		{
			public int Type;
			public string Name;
			
			public DistributionType (int type, string name)
			{
				Type = type;
				Name = name;
			}
		}
		
		// list of all distribution types
		private ArrayList DistributionTypes;
		
		private TextBox RemarksText;
		private TextBox AmountText;
		private Label RemarksLabel;
		private Label AmountLabel;
		private CheckBox ShowInactivesCheck;
		/// <summary>
		/// Row n of this combo stands for element n of securities when Show Inactives is checked,
		/// or of activeSecurities otherwise, so the list and the checkbox must be read together.
		/// </summary>
		private ComboBox SelectSecurityCombo;
		private Label SelectSecurityLabel;
		private RadioButton MoneyMarketRadio;
		private RadioButton DividendRadio;

		/// <summary>
		/// Set by NewData, SetData and LoadData before anything else uses it; it supplies the club,
		/// the security lookups and the final save.
		/// </summary>
		private TransactionDelegate TDelegate;

		private Label ExDividendLabel;
		private Label TypeLabel;
		/// <summary>
		/// Item i of this combo is DistributionTypes[i], because the constructor adds them in the
		/// same order.
		/// </summary>
		private ComboBox TypeCombo;
		private LinkLabel ExDivLink;


		// List of all securities in the club
		private ArrayList securities;

		// List of all active securities (some may be inactive, but not vice versa)
		private ArrayList activeSecurities;

		/// <summary>
		/// Set by ValueChanged and read and cleared by CloseUp, so it records whether a date
		/// changed while the calendar was open.
		/// </summary>
		private bool ExDividendDateValueChanged = false;
		private DateTimePicker ExDividendDate;

		/// <summary>
		/// Initializes a new instance of the <see cref="DividendOrDistribution"/> class.
		/// </summary>
		public DividendOrDistribution ()
		{
			// Must run first so that TypeCombo exists before the type names are added to it.
			InitializeComponent();
			
			// Setup the list of distribution types available
			DistributionTypes = new ArrayList();
			
			// Dividend must stay first: TypeCombo index 0 is the only selection that enables the
			// ex-dividend date picker.
			DistributionTypes.Add(new DistributionType(TAccount.DIST_DIVIDEND, "Dividend"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_INTEREST, "Interest"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_TAX_FREE_INTEREST, "Tax-free interest"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_RETURN_OF_CAPITAL, "Return of capital"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_US_STCG, "Short term capital gain"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_US_MTCG, "Medium term capital gain"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_US_LTCG, "Long term capital gain"));
			DistributionTypes.Add(new DistributionType(TAccount.DIST_US_5YCG, "Five year capital gain"));
			foreach(DistributionType dt in DistributionTypes)
				TypeCombo.Items.Add(dt.Name);
		}
		
		/// <summary>
		/// Sets up dialog for a new dividend/distribution transaction.
		/// </summary>
		/// <param name="TDelegate">Transaction delegate</param>
		public override void NewData (TransactionDelegate TDelegate)
		{
			// LoadSecurities and SetupSecuritiesList read the club through this delegate, so it
			// has to be stored before they run.
			this.TDelegate = TDelegate;
			LoadSecurities();
			SetupSecuritiesList();
			// With no securities the combo keeps SelectedIndex -1, and ValidateData later hands
			// that to CheckCombo.
			if (SelectSecurityCombo.Items.Count > 0)
				SelectSecurityCombo.SelectedIndex = 0;
			
			// Selecting Dividend raises SelectedIndexChanged, which enables the ex-dividend date
			// picker.
			TypeCombo.SelectedIndex = 0;

			AmountText.Text = "";
			RemarksText.Text = "";
			
			MoneyMarketRadio.Checked = false;
			// DividendRadio's CheckedChanged handler enables the security, type and date controls
			// whenever this changes its state.
			DividendRadio.Checked = true;
			ShowInactivesCheck.Checked = false;

			// A blank custom format makes the picker show nothing until the user picks a date.
			// ValidateData treats the Custom format as "no date chosen", and opening the calendar
			// or picking a date switches back to Short.
			ExDividendDate.CustomFormat = "''";
			// With the Custom format and a blank pattern the picker shows no date, and
			// ValidateData reads that as "not chosen yet".
			ExDividendDate.Format = DateTimePickerFormat.Custom;
		}
		
		/// <summary>
		/// Validates the current panel (all of them).
		/// </summary>
		/// <returns>boolean</returns>
		public override bool ValidateData ()
		{
			ValidateClass obj = new ValidateClass();

			// The limit of 15 matches AmountText.MaxLength, which is set in InitializeComponent.
			if (!obj.CheckAmount(AmountText.Text, "Amount", 15))
				return false;

			// A money-market entry needs no security, so this check and the type check are skipped
			// for it.
			if (!MoneyMarketRadio.Checked && !obj.CheckCombo(SelectSecurityCombo.SelectedIndex, "Security"))
				return false;
			
			if (!MoneyMarketRadio.Checked && !obj.CheckCombo(TypeCombo.SelectedIndex, "Type"))
				return false;
			// A disabled picker, meaning any type other than Dividend, needs no date, so only an
			// enabled picker still in the Custom format blocks saving.
			if (ExDividendDate.Format == DateTimePickerFormat.Custom && ExDividendDate.Enabled) {
				MessageBox.Show (this, "Please select an ex-dividend date.", "Ex-Dividend Date");
				return false;
			}
			return true;
		}
		
		
		/// <summary>
		/// Sets the current panel (all of them).
		/// </summary>
		/// <param name="TDelegate">TDelegate</param>
		public override void SetData (TransactionDelegate TDelegate)
		{
			// Only stores the delegate and leaves every control as it is.
			this.TDelegate = TDelegate;
		}
		
		
		/// <summary>
		/// Loads the data specified.
		/// </summary>
		/// <param name="TDelegate">TDelegate</param>
		public override void LoadData (TransactionDelegate TDelegate)
		{
			// Setup the delegate and get the data
			this.TDelegate = TDelegate;
			// Returns the stored transaction that the rest of this method copies into the
			// controls.
			TransactionData data = TDelegate.GetData();

			// Setup the security select box
			LoadSecurities();
			// Inactive securities are shown so that a transaction for a security that is now
			// inactive can still be selected. Setting this raises CheckedChanged only when the
			// value actually changes, so the next line builds the list either way.
			ShowInactivesCheck.Checked = true;
			SetupSecuritiesList();
			AmountText.Text = data.Amount.ToString();

			MoneyMarketRadio.Checked = false;
			DividendRadio.Checked = true;
			
			// The full list is showing, so the combo row equals the id's position in securities.
			// For example, with securities [12, 7, 30] and SecurityIndex 7, row 1 is selected. An
			// id that is not found leaves the selection unchanged.
			if (securities.Contains(data.SecurityIndex))
				SelectSecurityCombo.SelectedIndex = securities.IndexOf(data.SecurityIndex);
			
			// Select the distribution type
			int i = -1;
			foreach(DistributionType bt in DistributionTypes)
			{
				// i tracks the position in DistributionTypes, which is also the TypeCombo row; the
				// bound check keeps the assignment inside the combo's items.
				++i;
				if (data.DividendType == bt.Type && i < TypeCombo.Items.Count)
					TypeCombo.SelectedIndex = i;
			}

			// Both bounds are exclusive; a date outside them, such as an unset DateTime, leaves
			// the picker's current value. Setting Value raises ValueChanged, which sets the flag
			// and the Short format.
			if (data.ExDivDate > ExDividendDate.MinDate && data.ExDivDate < ExDividendDate.MaxDate)
				ExDividendDate.Value = data.ExDivDate;

			RemarksText.Text = data.Remarks;
			// Needed after the radio handler above, so the picker stays disabled for every loaded
			// type except Dividend.
			ExDividendDate.Enabled = TypeCombo.SelectedIndex == 0;
			// A loaded transaction always counts as having a date, so ValidateData will not ask
			// for one.
			ExDividendDate.Format = DateTimePickerFormat.Short;
		}
		
		
		/// <summary>
		/// Saves the transaction data to the delegate.
		/// </summary>
		/// <param name="TDelegate">Transaction delegate</param>
		/// <returns></returns>
		public override bool SaveData (TransactionDelegate TDelegate)
		{
			// Get data
			TransactionData data = TDelegate.GetData();
			// Rebuilds both id lists from the club so the combo index is looked up in fresh lists.
			LoadSecurities();

			data.Type = TransactionData.TransType.SecurityDividendOrDistribution;
			// decimal.Parse uses the current culture and throws FormatException on text it cannot
			// read, so the amount must already have passed CheckAmount in ValidateData.
			data.Amount = decimal.Parse(AmountText.Text);

			data.MoneyMarket = MoneyMarketRadio.Checked;
			// For a money-market entry the ex-date, type and security fields keep whatever values
			// data already held.
			if (!data.MoneyMarket)
			{
				// Stored whenever this branch runs, even for types whose picker is disabled; in
				// that case the value is whatever date the picker holds.
				data.ExDivDate = ExDividendDate.Value;
				data.DividendType = ((DistributionType)DistributionTypes[TypeCombo.SelectedIndex]).Type;
				// Uses the same list the combo was built from. For example, with activeSecurities
				// [12, 30], inactives hidden and row 1 selected, the stored id is 30.
				data.SecurityIndex = (int)(ShowInactivesCheck.Checked ? securities : activeSecurities)[SelectSecurityCombo.SelectedIndex];
			}
			
			// Save the data that follows
			data.Remarks = RemarksText.Text;

			// Set the data to the delegate
			TDelegate.SetData(data);

			// If future date, let user cancel the transaction
			if (data.Date > System.DateTime.Now && 
				MessageBox.Show(this, "The date you have entered (" +
										data.Date.ToShortDateString() +
										") is in the future. Are you sure you wish to enter the transaction with this date?",
										"Date is in the future", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return false;								 

			// Show confirmation panel
			FormConfirm fc = new FormConfirm();
			// The confirmation control gets the edited data and the delegate so it can show what
			// is about to be saved.
			DividendOrDistributionConfirm hdo = new DividendOrDistributionConfirm(data, TDelegate);
			fc.Controls.Add(hdo);
			// Answering No to the future-date prompt or cancelling here returns false before
			// SaveToClub, so nothing is written to the club, although the delegate already holds
			// the edited data from SetData above.
			if (fc.ShowDialog(FindForm()) != DialogResult.OK)
				return false;

			// The using block disposes the progress dialog once SaveToClub returns or throws.
			using (ReportProgressDialog progress = new ReportProgressDialog ()) {
				progress.Show ();
				TDelegate.SaveToClub (progress);
			}
			return true;

		}
		
		/// <summary>
		/// Loads the list of securities into an array list.
		/// </summary>
		private void LoadSecurities ()
		{
			// Get the list of securities the club has
			securities = TDelegate.club.GetSecurityIdList();

			// Make the list of active securities
			activeSecurities = new ArrayList();

			DesktopSecurity sec = TDelegate.club.Factory.MakeSecurity(TDelegate.club);

			// Keeps the order of securities, so activeSecurities is always a subsequence of the
			// full list.
			foreach (int i in securities)
			{
				sec = TDelegate.GetSecurity(i);
				if (sec.active)
					activeSecurities.Add(i);
			}
		}
		
		/// <summary>
		/// Toggles showing inactive securities.
		/// </summary>
		/// <param name="sender">System.Object</param>
		/// <param name="e">System.EventArgs</param>
		void IShowInactive.ShowInactive (object sender, CommandEventArgs e)
		{
			// Toggling the box raises CheckedChanged, which rebuilds the security combo.
			ShowInactivesCheck.Checked = !ShowInactivesCheck.Checked;
		}

		/// <summary>
		/// Toggle status of button.
		/// </summary>
		/// <param name="sender">System.Object</param>
		/// <param name="e">System.EventArgs</param>
		void IShowInactive.ShowInactiveStatus (object sender, CommandEventArgs e)
		{
			// Reports the checkbox state back so the command's button can show it as checked or
			// unchecked.
			e.Checked = ShowInactivesCheck.Checked;
		}

		private void InitializeComponent ()
		{
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.AmountText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.ShowInactivesCheck = new System.Windows.Forms.CheckBox();
			this.SelectSecurityCombo = new System.Windows.Forms.ComboBox();
			this.SelectSecurityLabel = new System.Windows.Forms.Label();
			this.MoneyMarketRadio = new System.Windows.Forms.RadioButton();
			this.DividendRadio = new System.Windows.Forms.RadioButton();
			this.ExDividendLabel = new System.Windows.Forms.Label();
			this.TypeLabel = new System.Windows.Forms.Label();
			this.TypeCombo = new System.Windows.Forms.ComboBox();
			this.ExDividendDate = new System.Windows.Forms.DateTimePicker();
			this.ExDivLink = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(176, 152);
			// Limits remarks to 127 characters at input time; nothing else in this class checks
			// their length.
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(232, 20);
			this.RemarksText.TabIndex = 8;
			this.RemarksText.Text = "";
			// 
			// AmountText
			// 
			this.AmountText.Location = new System.Drawing.Point(176, 0);
			this.AmountText.MaxLength = 15;
			this.AmountText.Name = "AmountText";
			this.AmountText.Size = new System.Drawing.Size(96, 20);
			this.AmountText.TabIndex = 1;
			this.AmountText.Text = "";
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.RemarksLabel.Location = new System.Drawing.Point(32, 152);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(136, 24);
			this.RemarksLabel.TabIndex = 31;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountLabel
			// 
			this.AmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AmountLabel.Location = new System.Drawing.Point(40, 0);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(128, 24);
			this.AmountLabel.TabIndex = 30;
			this.AmountLabel.Text = "Amount:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ShowInactivesCheck
			// 
			this.ShowInactivesCheck.Location = new System.Drawing.Point(176, 128);
			this.ShowInactivesCheck.Name = "ShowInactivesCheck";
			this.ShowInactivesCheck.Size = new System.Drawing.Size(152, 16);
			this.ShowInactivesCheck.TabIndex = 7;
			this.ShowInactivesCheck.Text = "Show Inactives";
			this.ShowInactivesCheck.CheckedChanged += new System.EventHandler(this.ShowInactivesCheck_CheckedChanged);
			// 
			// SelectSecurityCombo
			// 
			this.SelectSecurityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SelectSecurityCombo.Location = new System.Drawing.Point(176, 96);
			this.SelectSecurityCombo.Name = "SelectSecurityCombo";
			this.SelectSecurityCombo.Size = new System.Drawing.Size(240, 21);
			this.SelectSecurityCombo.TabIndex = 6;
			// 
			// SelectSecurityLabel
			// 
			this.SelectSecurityLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.SelectSecurityLabel.Location = new System.Drawing.Point(40, 96);
			this.SelectSecurityLabel.Name = "SelectSecurityLabel";
			this.SelectSecurityLabel.Size = new System.Drawing.Size(128, 24);
			this.SelectSecurityLabel.TabIndex = 34;
			this.SelectSecurityLabel.Text = "Select Security:";
			this.SelectSecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// MoneyMarketRadio
			// 
			this.MoneyMarketRadio.Checked = true;
			this.MoneyMarketRadio.Location = new System.Drawing.Point(168, 192);
			this.MoneyMarketRadio.Name = "MoneyMarketRadio";
			this.MoneyMarketRadio.Size = new System.Drawing.Size(312, 16);
			this.MoneyMarketRadio.TabIndex = 2;
			this.MoneyMarketRadio.TabStop = true;
			this.MoneyMarketRadio.Text = "Money market Dividend or Distribution";
			this.MoneyMarketRadio.Visible = false;
			this.MoneyMarketRadio.CheckedChanged += new System.EventHandler(this.MoneyMarketRadio_CheckedChanged);
			// 
			// DividendRadio
			// 
			this.DividendRadio.Location = new System.Drawing.Point(168, 216);
			this.DividendRadio.Name = "DividendRadio";
			this.DividendRadio.Size = new System.Drawing.Size(312, 16);
			this.DividendRadio.TabIndex = 3;
			this.DividendRadio.Text = "Dividend or Distribution from a Security";
			this.DividendRadio.Visible = false;
			this.DividendRadio.CheckedChanged += new System.EventHandler(this.DividendRadio_CheckedChanged);
			// 
			// ExDividendLabel
			// 
			this.ExDividendLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.ExDividendLabel.Location = new System.Drawing.Point(24, 32);
			this.ExDividendLabel.Name = "ExDividendLabel";
			this.ExDividendLabel.Size = new System.Drawing.Size(144, 24);
			this.ExDividendLabel.TabIndex = 39;
			this.ExDividendLabel.Text = "Ex-Dividend Date:";
			this.ExDividendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TypeLabel
			// 
			this.TypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.TypeLabel.Location = new System.Drawing.Point(40, 64);
			this.TypeLabel.Name = "TypeLabel";
			this.TypeLabel.Size = new System.Drawing.Size(128, 24);
			this.TypeLabel.TabIndex = 41;
			this.TypeLabel.Text = "Type:";
			this.TypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TypeCombo
			// 
			this.TypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TypeCombo.Location = new System.Drawing.Point(176, 64);
			this.TypeCombo.Name = "TypeCombo";
			this.TypeCombo.Size = new System.Drawing.Size(240, 21);
			this.TypeCombo.TabIndex = 5;
			this.TypeCombo.SelectedIndexChanged += new System.EventHandler(this.TypeCombo_SelectedIndexChanged);
			// 
			// ExDividendDate
			// 
			this.ExDividendDate.Enabled = false;
			this.ExDividendDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.ExDividendDate.Location = new System.Drawing.Point(176, 32);
			this.ExDividendDate.Name = "ExDividendDate";
			this.ExDividendDate.Size = new System.Drawing.Size(240, 20);
			this.ExDividendDate.TabIndex = 4;
			// These three handlers decide when the blank Custom format turns into the Short
			// format, which ValidateData treats as a chosen date.
			this.ExDividendDate.ValueChanged += new System.EventHandler(this.ExDividendDate_ValueChanged);
			this.ExDividendDate.CloseUp += new System.EventHandler(this.ExDividendDate_CloseUp);
			this.ExDividendDate.DropDown += new System.EventHandler(this.ExDividendDate_DropDown);
			// 
			// ExDivLink
			// 
			this.ExDivLink.AutoSize = true;
			this.ExDivLink.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ExDivLink.Location = new System.Drawing.Point(422, 32);
			this.ExDivLink.Name = "ExDivLink";
			this.ExDivLink.Size = new System.Drawing.Size(46, 18);
			this.ExDivLink.TabIndex = 42;
			this.ExDivLink.TabStop = true;
			this.ExDivLink.Text = "Find it";
			this.ExDivLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ExDivLink_LinkClicked);
			// 
			// DividendOrDistribution
			// 
			this.Controls.Add(this.ExDivLink);
			this.Controls.Add(this.ExDividendDate);
			this.Controls.Add(this.TypeCombo);
			this.Controls.Add(this.TypeLabel);
			this.Controls.Add(this.ExDividendLabel);
			this.Controls.Add(this.DividendRadio);
			this.Controls.Add(this.MoneyMarketRadio);
			this.Controls.Add(this.ShowInactivesCheck);
			this.Controls.Add(this.SelectSecurityCombo);
			this.Controls.Add(this.SelectSecurityLabel);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.AmountText);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.AmountLabel);
			this.HelpIndexKeyword = "Dividend";
			this.Name = "DividendOrDistribution";
			this.Size = new System.Drawing.Size(504, 216);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void DividendRadio_CheckedChanged (object sender, System.EventArgs e)
		{
			// Checking one radio unchecks the other, so both handlers fire; each reads
			// DividendRadio so both leave the same result.
			ExDividendDate.Enabled =
			TypeCombo.Enabled =
			SelectSecurityCombo.Enabled = DividendRadio.Checked;
		}

		private void MoneyMarketRadio_CheckedChanged (object sender, System.EventArgs e)
		{
			// Same computation as the DividendRadio handler, so whichever radio fires last, the
			// enabled state follows DividendRadio.
			ExDividendDate.Enabled =
			TypeCombo.Enabled =
			SelectSecurityCombo.Enabled = DividendRadio.Checked;
		}
		
		
		
		/// <summary>
		/// Setups the securities list.
		/// </summary>
		private void SetupSecuritiesList ()
		{
			// Setup the security list
			SelectSecurityCombo.Items.Clear();
			// Clearing the items above resets the selection to -1, so callers pick a row again
			// after this runs.
			DesktopSecurity sec = TDelegate.club.Factory.MakeSecurity(TDelegate.club);
			// The combo rows follow this list's order, which is what lets SaveData and the link
			// handler map a row back to an id.
			foreach (int i in ShowInactivesCheck.Checked ? securities : activeSecurities)
			{
				sec = TDelegate.GetSecurity(i);
				// A leading "*" marks an inactive security; it can only appear while inactives are
				// shown, since the active list holds active ones only.
				SelectSecurityCombo.Items.Add((sec.active ? "" : "*") + sec.cse_name);
			}
		}

		private void ShowInactivesCheck_CheckedChanged (object sender, System.EventArgs e)
		{
			// Rebuilds the rows from whichever list now applies; the previous selection is lost.
			SetupSecuritiesList();
		}

		private void TypeCombo_SelectedIndexChanged (object sender, System.EventArgs e)
		{
			// Only the Dividend type, at index 0, uses an ex-dividend date.
			ExDividendDate.Enabled = TypeCombo.SelectedIndex == 0;
		}

		private void ExDividendDate_CloseUp (object sender, System.EventArgs e)
		{
			// Switches to Short only when a date changed while the calendar was open, then clears
			// the flag for the next opening.
			if (ExDividendDateValueChanged)
				ExDividendDate.Format = DateTimePickerFormat.Short;
			ExDividendDateValueChanged = false;
		}

		private void ExDividendDate_DropDown (object sender, System.EventArgs e)
		{
			// The calendar opens on the date the picker holds, and picking that same date raises
			// no ValueChanged, so the held date shows (and counts as picked) once it opens.
			ExDividendDate.Format = DateTimePickerFormat.Short;
		}

		private void ExDividendDate_ValueChanged (object sender, System.EventArgs e)
		{
			ExDividendDateValueChanged = true;
			// Mono never raises CloseUp, so a picked date shows (and counts as picked) at once.
			ExDividendDate.Format = DateTimePickerFormat.Short;
		}

		private void ExDivLink_LinkClicked (object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Does nothing with no security selected, because the row cannot be mapped to an id.
			if (SelectSecurityCombo.SelectedIndex < 0)
				return;
			
			// Maps the row to an id through the same list the combo was built from, as SaveData
			// does.
			DesktopSecurity sec = TDelegate.GetSecurity ((int) (ShowInactivesCheck.Checked ? securities : activeSecurities)[SelectSecurityCombo.SelectedIndex]);
			// An empty symbol stops here; a null symbol passes this check and becomes an empty
			// query value through the ?? below.
			if (sec.cse_symbol == "")
				return;
			// The symbol is escaped with Uri.EscapeDataString, so characters such as spaces or
			// ampersands cannot break the query string.
			System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo
				("http://research.example/Administration/Research/tabid/155/Default.aspx?ticker="
				+ Uri.EscapeDataString(sec.cse_symbol ?? ""));
			// Hands the address to Process.Start, which opens it in a separate process.
			System.Diagnostics.Process.Start (si);
		}
	}
}
