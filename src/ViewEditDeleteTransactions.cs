/*
 * Collects search criteria for transactions and, on OK, replaces the host content with a
 * ViewEditTransactionsGrid built from a TransactionList. The constructor loads the security ids
 * once and derives the active subset; ShowCheck chooses which list fills the security combo. Both
 * combos begin with "Pick one" and "All", so list item i sits at combo index i + 2. Choosing any
 * account entry above index 0 resets the security combo to "Pick one" and disables it, and the
 * reverse holds, so a search filters on at most one of the two.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	class ViewEditDeleteTransactions : ClubContentControl, IShowInactive
	{
		/// <summary>
		/// All security ids and their active subset; SetupSecuritiesList and OKButton_Click must
		/// pick the same list by ShowCheck, or combo positions map to the wrong ids.
		/// </summary>
		private ArrayList securities;
		private ArrayList activeSecurities;
		private ArrayList accounts;

		#region View/Edit/Delete Transaction data members

		private System.Windows.Forms.Label ViewEditLabel;
		private System.Windows.Forms.Label StartLabel;
		private System.Windows.Forms.Label SecurityLabel;
		private System.Windows.Forms.Label AccountLabel;
		private System.Windows.Forms.Label EndLabel;
		private System.Windows.Forms.DateTimePicker StartDate;
		private System.Windows.Forms.DateTimePicker EndDate;
		private System.Windows.Forms.CheckBox ShowCheck;
		private System.Windows.Forms.ComboBox AccountCombo;
		private System.Windows.Forms.ComboBox SecurityCombo;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton;
		
		#endregion

		#region Entry Point

		public ViewEditDeleteTransactions(DesktopClub club) : base(club)
		{
			InitializeComponent();

			// Load combos

			// Security combo
			securities = Club.GetSecurityIdList();
			activeSecurities = new ArrayList();
			DesktopSecurity ds = club.Factory.MakeSecurity(club);
			foreach( int id in securities )
			{
				ds = Club.GetSecurityData(id);

				if(ds.active)
					activeSecurities.Add(id);
			}

			// The default range is the last year: StartDate one year back here, EndDate set to now
			// below.
			StartDate.Value = DateTime.Now.AddYears(-1);
			SetupSecuritiesList();

			// Account combo
			accounts = Club.GetAccountIdList();
			AccountCombo.Items.Add("Pick one");
			AccountCombo.Items.Add("All Accounts");
			for( int i = 0; i<accounts.Count; i++)
				AccountCombo.Items.Add(Club.GetAccountName((int)accounts[i]));

			// Date
			EndDate.Value = DateTime.Now;
			if(AccountCombo.Items.Count > 0)
				AccountCombo.SelectedIndex = 0;
			if(SecurityCombo.Items.Count > 0)
				SecurityCombo.SelectedIndex = 0;
			ShowCheck.Checked = false;
		}
		#region Implementation of IShowInactive

		void IShowInactive.ShowInactive(object sender, CommandEventArgs e)
		{
			ShowCheck.Checked = !ShowCheck.Checked;
		}

		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs e)
		{
			e.Checked = ShowCheck.Checked;
		}

		#endregion Implementation of IShowInactive

		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.ViewEditLabel = new System.Windows.Forms.Label();
			this.StartLabel = new System.Windows.Forms.Label();
			this.SecurityLabel = new System.Windows.Forms.Label();
			this.AccountLabel = new System.Windows.Forms.Label();
			this.EndLabel = new System.Windows.Forms.Label();
			this.StartDate = new System.Windows.Forms.DateTimePicker();
			this.EndDate = new System.Windows.Forms.DateTimePicker();
			this.ShowCheck = new System.Windows.Forms.CheckBox();
			this.AccountCombo = new System.Windows.Forms.ComboBox();
			this.SecurityCombo = new System.Windows.Forms.ComboBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ViewEditLabel
			// 
			this.ViewEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.ViewEditLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.ViewEditLabel.Location = new System.Drawing.Point(68, 0);
			this.ViewEditLabel.Name = "ViewEditLabel";
			this.ViewEditLabel.Size = new System.Drawing.Size(280, 24);
			this.ViewEditLabel.TabIndex = 0;
			this.ViewEditLabel.Text = "Search Transactions";
			this.ViewEditLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// StartLabel
			// 
			this.StartLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.StartLabel.Location = new System.Drawing.Point(68, 40);
			this.StartLabel.Name = "StartLabel";
			this.StartLabel.Size = new System.Drawing.Size(104, 16);
			this.StartLabel.TabIndex = 1;
			this.StartLabel.Text = "Start Date:";
			this.StartLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SecurityLabel
			// 
			this.SecurityLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.SecurityLabel.Location = new System.Drawing.Point(28, 160);
			this.SecurityLabel.Name = "SecurityLabel";
			this.SecurityLabel.Size = new System.Drawing.Size(144, 16);
			this.SecurityLabel.TabIndex = 2;
			this.SecurityLabel.Text = "Limit to this Security:";
			this.SecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AccountLabel
			// 
			this.AccountLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.AccountLabel.Location = new System.Drawing.Point(12, 120);
			this.AccountLabel.Name = "AccountLabel";
			this.AccountLabel.Size = new System.Drawing.Size(160, 16);
			this.AccountLabel.TabIndex = 3;
			this.AccountLabel.Text = "Limit to this Account:";
			this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EndLabel
			// 
			this.EndLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.EndLabel.Location = new System.Drawing.Point(76, 80);
			this.EndLabel.Name = "EndLabel";
			this.EndLabel.Size = new System.Drawing.Size(96, 16);
			this.EndLabel.TabIndex = 4;
			this.EndLabel.Text = "End Date:";
			this.EndLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// StartDate
			// 
			this.StartDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.StartDate.Location = new System.Drawing.Point(180, 40);
			this.StartDate.Name = "StartDate";
			this.StartDate.Size = new System.Drawing.Size(212, 23);
			this.StartDate.TabIndex = 0;
			// 
			// EndDate
			// 
			this.EndDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.EndDate.Location = new System.Drawing.Point(180, 80);
			this.EndDate.Name = "EndDate";
			this.EndDate.Size = new System.Drawing.Size(212, 23);
			this.EndDate.TabIndex = 1;
			// 
			// ShowCheck
			// 
			this.ShowCheck.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.ShowCheck.Location = new System.Drawing.Point(180, 184);
			this.ShowCheck.Name = "ShowCheck";
			this.ShowCheck.Size = new System.Drawing.Size(172, 24);
			this.ShowCheck.TabIndex = 4;
			this.ShowCheck.Text = "Show Inactives";
			this.ShowCheck.CheckedChanged += new System.EventHandler(this.ShowCheck_CheckedChanged);
			// 
			// AccountCombo
			// 
			this.AccountCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.AccountCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AccountCombo.Location = new System.Drawing.Point(180, 120);
			this.AccountCombo.Name = "AccountCombo";
			this.AccountCombo.Size = new System.Drawing.Size(212, 26);
			this.AccountCombo.TabIndex = 2;
			this.AccountCombo.SelectedIndexChanged += new System.EventHandler(this.AccountCombo_SelectedIndexChanged);
			// 
			// SecurityCombo
			// 
			this.SecurityCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.SecurityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SecurityCombo.Location = new System.Drawing.Point(180, 160);
			this.SecurityCombo.Name = "SecurityCombo";
			this.SecurityCombo.Size = new System.Drawing.Size(212, 26);
			this.SecurityCombo.TabIndex = 3;
			this.SecurityCombo.SelectedIndexChanged += new System.EventHandler(this.SecurityCombo_SelectedIndexChanged);
			// 
			// OKButton
			// 
			this.OKButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.OKButton.BackColor = System.Drawing.SystemColors.Control;
			this.OKButton.Location = new System.Drawing.Point(140, 232);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(64, 24);
			this.OKButton.TabIndex = 5;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton.Location = new System.Drawing.Point(212, 232);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(64, 24);
			this.CancelButton.TabIndex = 6;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// ViewEditDeleteTransactions
			// 
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.SecurityCombo);
			this.Controls.Add(this.AccountCombo);
			this.Controls.Add(this.ShowCheck);
			this.Controls.Add(this.EndDate);
			this.Controls.Add(this.StartDate);
			this.Controls.Add(this.EndLabel);
			this.Controls.Add(this.AccountLabel);
			this.Controls.Add(this.SecurityLabel);
			this.Controls.Add(this.StartLabel);
			this.Controls.Add(this.ViewEditLabel);
			this.HelpIndexKeyword = "Search Transactions";
			this.Name = "ViewEditDeleteTransactions";
			this.Section = JalmeTro.ClubAccounting.JALVEFEN.ViewSection.Transactions;
			this.Size = new System.Drawing.Size(424, 264);
			this.ResumeLayout(false);
		}
		#endregion

		#region ViewEditDeleteTransactions User-defined Methods

		private void SecurityCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// If AccountCombo's index changes to 0, its own handler takes the else branch and
			// keeps this combo enabled, so the two handlers do not loop.
			if(SecurityCombo.SelectedIndex > 0)
			{
				AccountCombo.SelectedIndex = 0;
				AccountCombo.Enabled = false;
			}
			else
			{
				AccountCombo.Enabled = true;
			}
		}

		private void AccountCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(AccountCombo.SelectedIndex > 0)
			{
				SecurityCombo.SelectedIndex = 0;
				SecurityCombo.Enabled = false;
			}
			else
			{
				SecurityCombo.Enabled = true;
			}
		}

		private void SetupSecuritiesList()
		{
			SecurityCombo.Items.Clear();

			DesktopSecurity ds = Club.Factory.MakeSecurity(Club);
			SecurityCombo.Items.Add("Pick one");
			SecurityCombo.Items.Add("All Securities");
			// Inactive names get a leading asterisk; with ShowCheck off only active ids are
			// listed, so the marker appears only when inactives are shown.
			foreach(int id in (ShowCheck.Checked) ? securities : activeSecurities )
			{
				ds = Club.GetSecurityData(id);

				SecurityCombo.Items.Add((ds.active ? "" : "*") + ds.cse_name);
			}
		}		

		#endregion

		#region Event Handlers
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			TransactionList tl = new TransactionList();
			tl.startDate = StartDate.Value;
			tl.endDate = EndDate.Value;

			// Index 1 adds every account id; a specific account at combo index k maps to
			// accounts[k - 2], e.g. index 3 gives accounts[1]. Index 0 adds nothing.
			if(AccountCombo.SelectedIndex == 1)

				tl.accountIds.AddRange(accounts);
			else if(AccountCombo.SelectedIndex > 0)
				tl.accountIds.Add(accounts[AccountCombo.SelectedIndex - 2]);

			// The list indexed here must be the one that filled the combo, which depends on
			// ShowCheck at this moment.
			if(SecurityCombo.SelectedIndex == 1)
				tl.securityIds.AddRange((ShowCheck.Checked) ? securities : activeSecurities );
			else if(SecurityCombo.SelectedIndex > 0)
			{
				tl.securityIds.Add(((ShowCheck.Checked) ? securities : activeSecurities)[SecurityCombo.SelectedIndex - 2]);
			}
		
			if(null != tl)
			{
				// Load grid
				Host.Content = new ViewEditTransactionsGrid(Club, tl);
			}
		}

		private void ShowCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			SetupSecuritiesList();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion Event Handlers
	}
}
