/*
 * Edits a buy-security transaction: the user picks a security and enters shares, net total,
 * commission and service charge, and the control works out price per share and total as these
 * fields change. The combo lists either all security ids or only the active ones, depending on the
 * show-inactives box. Every combo index is mapped back through whichever list is current, so the
 * box state must match the list the combo was built from. NewData or LoadData fill the fields,
 * ValidateData checks them, and SaveData copies them into the delegate's TransactionData, asks for
 * confirmation and saves to the club.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.Util;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class BuySecurity : TransactionEditor, IShowInactive
	{
		private DesktopClub club;
		private TransactionDelegate TDelegate;
		/// <summary>
		/// Each of these four flags records whether its text box last held text that passed
		/// CheckDecimal; UpdatePricePerShare parses only the fields whose flag is set.
		/// </summary>
		private bool NetTotalDecimal;
		private bool SharesBoughtDecimal;
		private bool CommissionDecimal;
		private bool ChargeDecimal;
		private System.Windows.Forms.TextBox CommissionText;
		private System.Windows.Forms.Label CommissionLabel;
		/// <summary>
		/// All security ids from the club, in club order; this is the combo's index map when
		/// inactives are shown.
		/// </summary>
		private ArrayList securities;
		/// <summary>
		/// The active subset of securities, kept in the same order; this is the combo's index map
		/// when inactives are hidden.
		/// </summary>
		private ArrayList activeSecurities;
		private System.Windows.Forms.Label SelectSecurityLabel;
		private System.Windows.Forms.ComboBox SelectSecurityCombo;
		private System.Windows.Forms.CheckBox ShowInactivesCheck;
		private System.Windows.Forms.LinkLabel AddNewSecurityLink;
		private System.Windows.Forms.Label NumberSharesLabel;
		private System.Windows.Forms.TextBox NumberSharesText;
		private System.Windows.Forms.TextBox TotalText;
		private System.Windows.Forms.TextBox ServiceText;
		private System.Windows.Forms.TextBox PriceText;
		private System.Windows.Forms.TextBox NetTotalText;
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label TotalLabel;
		private System.Windows.Forms.Label ServiceLabel;
		private System.Windows.Forms.Label PriceLabel;
		private System.Windows.Forms.Label ExcludingLabel;
		private System.Windows.Forms.Label NetTotalLabel;

		public BuySecurity(DesktopClub club)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.club = club;

			// Rebuilds the security list whenever the observed club reports a change, so newly
			// added securities appear in the combo.
			clubObserver.Model = this.club;

			clubObserver.ModelChanged += new EventHandler(clubObserver_ModelChanged);
		}

		#region IShowInactive Members

		void IShowInactive.ShowInactive(object sender, CommandEventArgs e)
		{
			// Toggling the box raises CheckedChanged, which rebuilds the combo.
			this.ShowInactivesCheck.Checked = !this.ShowInactivesCheck.Checked;
		}

		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs e)
		{
			e.Checked = this.ShowInactivesCheck.Checked;
		}

		#endregion

		#region InitializeComponent()
		private void InitializeComponent()
		{
			this.SelectSecurityLabel = new System.Windows.Forms.Label();
			this.SelectSecurityCombo = new System.Windows.Forms.ComboBox();
			this.ShowInactivesCheck = new System.Windows.Forms.CheckBox();
			this.AddNewSecurityLink = new System.Windows.Forms.LinkLabel();
			this.NumberSharesLabel = new System.Windows.Forms.Label();
			this.NumberSharesText = new System.Windows.Forms.TextBox();
			this.TotalText = new System.Windows.Forms.TextBox();
			this.ServiceText = new System.Windows.Forms.TextBox();
			this.PriceText = new System.Windows.Forms.TextBox();
			this.NetTotalText = new System.Windows.Forms.TextBox();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.TotalLabel = new System.Windows.Forms.Label();
			this.ServiceLabel = new System.Windows.Forms.Label();
			this.PriceLabel = new System.Windows.Forms.Label();
			this.ExcludingLabel = new System.Windows.Forms.Label();
			this.NetTotalLabel = new System.Windows.Forms.Label();
			this.CommissionText = new System.Windows.Forms.TextBox();
			this.CommissionLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();

			// 
			// SelectSecurityLabel
			// 
			this.SelectSecurityLabel.Location = new System.Drawing.Point(-37, 0);
			this.SelectSecurityLabel.Name = "SelectSecurityLabel";
			this.SelectSecurityLabel.Size = new System.Drawing.Size(205, 24);
			this.SelectSecurityLabel.TabIndex = 0;
			this.SelectSecurityLabel.Text = "Select Security:";
			this.SelectSecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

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
			// ShowInactivesCheck
			// 
			this.ShowInactivesCheck.Location = new System.Drawing.Point(176, 27);
			this.ShowInactivesCheck.Name = "ShowInactivesCheck";
			this.ShowInactivesCheck.Size = new System.Drawing.Size(201, 21);
			this.ShowInactivesCheck.TabIndex = 2;
			this.ShowInactivesCheck.Text = "Show Inactives";
			this.ShowInactivesCheck.CheckedChanged += new System.EventHandler(this.ShowInactivesCheck_CheckedChanged);

			// 
			// AddNewSecurityLink
			// 
			this.AddNewSecurityLink.Location = new System.Drawing.Point(341, 0);
			this.AddNewSecurityLink.Name = "AddNewSecurityLink";
			this.AddNewSecurityLink.Size = new System.Drawing.Size(189, 21);
			this.AddNewSecurityLink.TabIndex = 3;
			this.AddNewSecurityLink.TabStop = true;
			this.AddNewSecurityLink.Text = "Add New Security";
			this.AddNewSecurityLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AddNewSecurityLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AddNewSecurityLink_LinkClicked);

			// 
			// NumberSharesLabel
			// 
			this.NumberSharesLabel.Location = new System.Drawing.Point(-283, 61);
			this.NumberSharesLabel.Name = "NumberSharesLabel";
			this.NumberSharesLabel.Size = new System.Drawing.Size(451, 43);
			this.NumberSharesLabel.TabIndex = 4;
			this.NumberSharesLabel.Text = "Number of Shares Bought:";
			this.NumberSharesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// 
			// NumberSharesText
			// 
			this.NumberSharesText.Location = new System.Drawing.Point(176, 72);
			this.NumberSharesText.MaxLength = 15;
			this.NumberSharesText.Name = "NumberSharesText";
			this.NumberSharesText.Size = new System.Drawing.Size(80, 20);
			this.NumberSharesText.TabIndex = 4;
			this.NumberSharesText.Text = "";
			this.NumberSharesText.TextChanged += new System.EventHandler(this.NumberSharesText_TextChanged);

			// 
			// TotalText
			// 
			this.TotalText.Location = new System.Drawing.Point(176, 248);
			this.TotalText.MaxLength = 15;
			this.TotalText.Name = "TotalText";
			this.TotalText.ReadOnly = true;
			this.TotalText.Size = new System.Drawing.Size(80, 20);
			this.TotalText.TabIndex = 9;
			this.TotalText.Text = "";

			// 
			// ServiceText
			// 
			this.ServiceText.Location = new System.Drawing.Point(176, 216);
			this.ServiceText.MaxLength = 15;
			this.ServiceText.Name = "ServiceText";
			this.ServiceText.Size = new System.Drawing.Size(80, 20);
			this.ServiceText.TabIndex = 8;
			this.ServiceText.Text = "";
			this.ServiceText.TextChanged += new System.EventHandler(this.ServiceText_TextChanged);

			// 
			// PriceText
			// 
			this.PriceText.Location = new System.Drawing.Point(176, 184);
			this.PriceText.MaxLength = 15;
			this.PriceText.Name = "PriceText";
			this.PriceText.ReadOnly = true;
			this.PriceText.Size = new System.Drawing.Size(80, 20);
			this.PriceText.TabIndex = 7;
			this.PriceText.Text = "";

			// 
			// NetTotalText
			// 
			this.NetTotalText.Location = new System.Drawing.Point(176, 104);
			this.NetTotalText.MaxLength = 15;
			this.NetTotalText.Name = "NetTotalText";
			this.NetTotalText.Size = new System.Drawing.Size(80, 20);
			this.NetTotalText.TabIndex = 5;
			this.NetTotalText.Text = "";
			this.NetTotalText.TextChanged += new System.EventHandler(this.NetTotalText_TextChanged);

			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(176, 280);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(192, 20);
			this.RemarksText.TabIndex = 10;
			this.RemarksText.Text = "";
			
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Location = new System.Drawing.Point(-40, 280);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(208, 16);
			this.RemarksLabel.TabIndex = 42;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// 
			// TotalLabel
			// 
			this.TotalLabel.Location = new System.Drawing.Point(6, 248);
			this.TotalLabel.Name = "TotalLabel";
			this.TotalLabel.Size = new System.Drawing.Size(162, 16);
			this.TotalLabel.TabIndex = 41;
			this.TotalLabel.Text = "Total of Purchase:";
			this.TotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// 
			// ServiceLabel
			// 
			this.ServiceLabel.Location = new System.Drawing.Point(-40, 216);
			this.ServiceLabel.Name = "ServiceLabel";
			this.ServiceLabel.Size = new System.Drawing.Size(208, 16);
			this.ServiceLabel.TabIndex = 40;
			this.ServiceLabel.Text = "Service Charge:";
			this.ServiceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// 
			// PriceLabel
			// 
			this.PriceLabel.Location = new System.Drawing.Point(-40, 184);
			this.PriceLabel.Name = "PriceLabel";
			this.PriceLabel.Size = new System.Drawing.Size(208, 16);
			this.PriceLabel.TabIndex = 39;
			this.PriceLabel.Text = "Price per Share:";
			this.PriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// 
			// ExcludingLabel
			// 
			this.ExcludingLabel.Location = new System.Drawing.Point(-158, 124);
			this.ExcludingLabel.Name = "ExcludingLabel";
			this.ExcludingLabel.Size = new System.Drawing.Size(414, 22);
			this.ExcludingLabel.TabIndex = 38;
			this.ExcludingLabel.Text = "(Excluding Commissions & Fees)";
			this.ExcludingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ExcludingLabel.UseMnemonic = false;

			// 
			// NetTotalLabel
			// 
			this.NetTotalLabel.Location = new System.Drawing.Point(-43, 104);
			this.NetTotalLabel.Name = "NetTotalLabel";
			this.NetTotalLabel.Size = new System.Drawing.Size(211, 20);
			this.NetTotalLabel.TabIndex = 37;
			this.NetTotalLabel.Text = "Net Total of Purchase";
			this.NetTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// 
			// CommissionText
			// 
			this.CommissionText.Location = new System.Drawing.Point(176, 152);
			this.CommissionText.Name = "CommissionText";
			this.CommissionText.Size = new System.Drawing.Size(80, 20);
			this.CommissionText.TabIndex = 6;
			this.CommissionText.Text = "";
			this.CommissionText.TextChanged += new System.EventHandler(this.CommissionText_TextChanged);

			// 
			// CommissionLabel
			// 
			this.CommissionLabel.Location = new System.Drawing.Point(6, 152);
			this.CommissionLabel.Name = "CommissionLabel";
			this.CommissionLabel.Size = new System.Drawing.Size(162, 16);
			this.CommissionLabel.TabIndex = 46;
			this.CommissionLabel.Text = "Commission:";
			this.CommissionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			//
			// BuySecurity
			//
			this.Controls.Add(this.CommissionText);
			this.Controls.Add(this.CommissionLabel);
			this.Controls.Add(this.TotalText);
			this.Controls.Add(this.ServiceText);
			this.Controls.Add(this.PriceText);
			this.Controls.Add(this.NetTotalText);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.TotalLabel);
			this.Controls.Add(this.ServiceLabel);
			this.Controls.Add(this.PriceLabel);
			this.Controls.Add(this.ExcludingLabel);
			this.Controls.Add(this.NetTotalLabel);
			this.Controls.Add(this.NumberSharesText);
			this.Controls.Add(this.NumberSharesLabel);
			this.Controls.Add(this.AddNewSecurityLink);
			this.Controls.Add(this.ShowInactivesCheck);
			this.Controls.Add(this.SelectSecurityCombo);
			this.Controls.Add(this.SelectSecurityLabel);
			this.HelpIndexKeyword = "Buy Security";
			this.Name = "BuySecurity";
			this.Size = new System.Drawing.Size(472, 312);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Validates the data entered. Returns true if the data is valid, false otherwise
		/// </summary>
		public override bool ValidateData()
		{
			// Checks run in order and stop at the first failure; service charge and commission may
			// be left empty, but total, which the control computes, must hold a valid amount.
			ValidateClass v = new ValidateClass();
			if (!v.CheckCombo(SelectSecurityCombo.SelectedIndex, "Select Security")){
				return false;
			}
			if (!v.CheckShares(NumberSharesText.Text, "Number of Shares")){
				return false;
			}
			if (!v.CheckAmount(NetTotalText.Text, "Net Total of Purchase", 15)){
				return false;
			}
			if (ServiceText.Text != "" && !v.CheckAmount(ServiceText.Text, "Service Charge", 15)){
				return false;
			}
			if (!v.CheckAmount(TotalText.Text, "Total of Purchase", 15)){
				return false;
			}
			if (CommissionText.Text != "" && !v.CheckAmount(CommissionText.Text, "Commission", 15)){
				return false;
			}
			return true;
		}

		/// <summary>
		/// Fills the user interface with default values
		/// </summary>
		public override void NewData(TransactionDelegate TDelegate){
			this.TDelegate = TDelegate;
			// The list is built before index 0 is selected, so the first listed security is
			// picked.
			SetupSecuritiesList();
			if (SelectSecurityCombo.Items.Count > 0){
				SelectSecurityCombo.SelectedIndex = 0;
			}
			NumberSharesText.Text = "";
			TotalText.Text = "";
			PriceText.Text = "";
			// Clearing the service and commission boxes runs their TextChanged handlers, which
			// replace an empty box with "0".
			ServiceText.Text = "";
            CommissionText.Text = "";
			NetTotalText.Text = "";
			RemarksText.Text = "";
			ShowInactivesCheck.Checked = false;
		}

		private void SetupSecuritiesList(){
			securities = club.GetSecurityIdList();
			activeSecurities = new ArrayList();
			foreach (int i in securities){
				if (club.GetSecurityData(i).active){
					activeSecurities.Add(i);
				}
			}
			SelectSecurityCombo.Items.Clear();
			// Inactive securities appear only when the box is checked and get a leading "*", so
			// combo position i matches position i of the list chosen here.
			foreach (int i in ((ShowInactivesCheck.Checked) ? securities : activeSecurities)){
				DesktopSecurity security = club.GetSecurityData(i);
				SelectSecurityCombo.Items.Add((security.active ? "" : "*") + security.cse_name);
			}
		}

		/// <summary>
		/// Load data from the TransactionDelegate and fills the user interface with it
		/// </summary>
		public override void LoadData(TransactionDelegate TDelegate){
			this.TDelegate = TDelegate;
			TransactionData d = TDelegate.GetData();
			// Checking the box first makes the combo list every security, so a transaction on a
			// now-inactive security can still be shown; its combo index then equals its position
			// in securities.
			ShowInactivesCheck.Checked = true;
			SetupSecuritiesList();
			// If the stored id is no longer in the club, the selection is left as it is.
			if (securities.Contains(d.SecurityIndex)){
				SelectSecurityCombo.SelectedIndex = securities.IndexOf(d.SecurityIndex);
			}
            NumberSharesText.Text = d.NumShares.ToString();
			NetTotalText.Text = d.NetTotal.ToString();
			PriceText.Text = Math.Round(d.PricePerShare, 6).ToString();
			ServiceText.Text = d.ServiceCharge.ToString();
            CommissionText.Text = d.Commission.ToString();
			TotalText.Text = d.Total.ToString();
			RemarksText.Text = d.Remarks;
		}

		/// <summary>
		/// Save data to the TransactionDelegate
		/// </summary>
		public override void SetData(TransactionDelegate TDelegate){
			this.TDelegate = TDelegate;
		}

		/// <summary>
		/// Save data into the data structure and the club. Returns true if the save succeeded, false otherwise
		/// </summary>
		public override bool SaveData(TransactionDelegate TDelegate)
		{
			TransactionData d = TDelegate.GetData();
            // Parsing relies on ValidateData having already accepted these fields.
            d.NumShares = decimal.Parse(this.NumberSharesText.Text);
			d.NetTotal = decimal.Parse(this.NetTotalText.Text);
			d.PricePerShare = decimal.Parse(this.PriceText.Text);
			if (ServiceText.Text != "") d.ServiceCharge = decimal.Parse(this.ServiceText.Text);
			else d.ServiceCharge = 0;
			d.Total = decimal.Parse(this.TotalText.Text);
			if (CommissionText.Text != "") d.Commission = decimal.Parse(this.CommissionText.Text);
			else d.Commission = 0;
			d.Remarks = this.RemarksText.Text;
			d.Type = TransactionData.TransType.BuySecurity;
			// The list that turns the combo index into an id must be the one SetupSecuritiesList
			// built for the current box state.
			if (ShowInactivesCheck.Checked){
				d.SecurityIndex = (int)securities[this.SelectSecurityCombo.SelectedIndex];
			} else {
				d.SecurityIndex = (int)activeSecurities[this.SelectSecurityCombo.SelectedIndex];
			}
			// The data is written to the delegate before the date prompt, so the delegate keeps
			// these values even when the user then declines.
			TDelegate.SetData(d);
            if (d.Date > DateTime.Now)
            {
                DialogResult result = MessageBox.Show(this, "The date you have entered (" + d.Date.ToShortDateString() + ") is in the future. Are you sure you wish to enter the transaction with this date?", "Date is in the future", MessageBoxButtons.YesNo);
                // Any answer other than Yes abandons the save.
                if (result != DialogResult.Yes)
                {
                    return false;
                }
            }
			FormConfirm c = new FormConfirm();
			BuySecurityConfirm confirm = new BuySecurityConfirm(d, TDelegate);
			c.Controls.Add(confirm);
			if(c.ShowDialog(this.FindForm()) != DialogResult.OK){
				return false;
			}
			else {
                // The progress dialog is disposed when SaveToClub returns or throws.
                using (ReportProgressDialog prog = new ReportProgressDialog())
                {
                    prog.Show();
                    TDelegate.SaveToClub(prog);
                }
				return true;
			}
		}

		private void AddNewSecurityLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FormAddEditSecurity add = new FormAddEditSecurity(club);
			add.ShowDialog(this.FindForm());
		}

		private void ShowInactivesCheck_CheckedChanged(object sender, EventArgs e)
		{
			SetupSecuritiesList();
		}

		private void SelectSecurityCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			club.Factory.MakeSecurity(club);
			// The combo index is mapped to a security id in the same way SaveData does it.
			if (ShowInactivesCheck.Checked){
				club.GetSecurityData((int)securities[SelectSecurityCombo.SelectedIndex]);
			} else {
				club.GetSecurityData((int)activeSecurities[SelectSecurityCombo.SelectedIndex]);
			}
		}

		private void UpdatePricePerShare()
		{
			// Price is recomputed only when both shares and net total parse and shares is nonzero;
			// otherwise the previous price stays. For 10 shares and a net total of 1234.56, price
			// is 123.456.
			if (SharesBoughtDecimal && NetTotalDecimal){
                decimal num_shares = decimal.Parse(NumberSharesText.Text);
				decimal net_price = decimal.Parse(NetTotalText.Text);
				if (num_shares != 0) {
					decimal price = net_price/num_shares;
					PriceText.Text = Math.Round(price, 6).ToString();
				}
			}
			// Total adds up whichever of net total, commission and service charge currently parse;
			// with the figures above, a commission of 9.95 and a service charge of 0, total is
			// 1244.51.
			decimal total = 0;
			if (NetTotalDecimal){
				total += decimal.Parse(NetTotalText.Text);
			}
            if (CommissionDecimal){
                total += decimal.Parse(CommissionText.Text);
            }
            if (ChargeDecimal)
            {
				total += decimal.Parse(ServiceText.Text);
			}
			TotalText.Text = total.ToString();
		}

		private void NumberSharesText_TextChanged(object sender, EventArgs e)
		{
			// The flag is cleared before checking, so later recalculations ignore invalid text,
			// and price and total keep their last values until the text is corrected.
			SharesBoughtDecimal = false;
			ValidateClass v = new ValidateClass();
			if(v.CheckDecimal(NumberSharesText.Text,"Number of Shares Brought")){
				SharesBoughtDecimal = true;
				UpdatePricePerShare();
			}
		}

		private void NetTotalText_TextChanged(object sender, EventArgs e)
		{
			NetTotalDecimal = false;
			ValidateClass v = new ValidateClass();
			if(v.CheckDecimal(NetTotalText.Text,"Net Total of Purchase")){
				NetTotalDecimal = true;
				UpdatePricePerShare();
			}
		}
    
	private void ServiceText_TextChanged(object sender, EventArgs e)
    {
        // Setting Text here raises TextChanged again with "0", so an emptied box counts as a zero
        // charge in the total.
        if (ServiceText.Text == "") ServiceText.Text = "0";
        ChargeDecimal = false;
        ValidateClass v = new ValidateClass();
        if (v.CheckDecimal(ServiceText.Text, "Service of Purchase"))
        {
            ChargeDecimal = true;
            UpdatePricePerShare();
        }
	}

    private void CommissionText_TextChanged(object sender, EventArgs e)
    {
        // An emptied commission box becomes "0" through a second TextChanged pass, so it adds
        // nothing to the total.
        if (CommissionText.Text == "") CommissionText.Text = "0";
        CommissionDecimal = false;
        ValidateClass v = new ValidateClass();
        if (v.CheckDecimal(CommissionText.Text, "Commission of Purchase"))
        {
            CommissionDecimal = true;
            UpdatePricePerShare();
        }
    }

		private void clubObserver_ModelChanged(object sender, EventArgs e)
		{
			// Rebuilding calls Items.Clear, which drops the current combo selection.
			SetupSecuritiesList();
		}

		/// <summary>
		/// These public members are reached only through a BuySecurity reference; calls made
		/// through IShowInactive go to the explicit implementations above.
		/// </summary>
		public void ShowInactive(object sender, CommandEventArgs e)
		{
		}

		public void ShowInactiveStatus(object sender, CommandEventArgs e)
		{
		}
	}

}
