/*
 * A control for starting a new transaction. The user picks a date, a transaction type and an
 * account. After each pick, SaveData writes a fresh TransactionData into the shared
 * TransactionDelegate. Picking a type also embeds a TransactionDetails editor in dataPanel for the
 * remaining fields. The TDelegate setter must run before the user interacts, because SaveData,
 * ReloadAccounts and TreatAccountCombo rely on the delegate and its Club.
 */
using JalmeTro.Util;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN {
	internal class NewTransaction : ClubContentControl, IEmbeddedControl, IShowInactive {

		#region MemberData
		#region Members

		TransactionDelegate _td;
		/// <summary>
		/// This is the editor currently shown in dataPanel. It is null while the type is blank, or
		/// when ShowDetails is false.
		/// </summary>
		TransactionDetails currentControl;

		private System.Windows.Forms.Label NewTransactionLabel;
		private System.Windows.Forms.Label TransactionDateLabel;
		private System.Windows.Forms.Label SelectAccountLabel;
		private System.Windows.Forms.Label SelectTransactionLabel;
		private System.Windows.Forms.ComboBox AccountCombo;
		private System.Windows.Forms.DateTimePicker TransactionDate;
		private System.Windows.Forms.ComboBox TypeCombo;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.Button OKButton;
        private CheckBox ShowInactiveAccounts;
		private System.Windows.Forms.Panel dataPanel;

		/// <summary>
		/// When false, choosing a type still saves the data and adjusts the account combo, but no
		/// details editor is created.
		/// </summary>
		public bool ShowDetails = true;
		#endregion
		#region Constructors

		public NewTransaction() : base(null) {
			InitializeComponent();
		}

		#endregion
		#region UI Access

		/// <summary>
		/// The getter reports only the OK button. The setter shows and enables both buttons
		/// together; both start hidden and disabled.
		/// </summary>
		public bool ButtonsVisible {
			get {
				return OKButton.Visible;
			}
			set {
				OKButton.Enabled = value;
				OKButton.Visible = value;
				CancelButton.Enabled = value;
				CancelButton.Visible = value;
			}
		}

		#endregion
		#region Data Access -- Generic Transactions

		/// <summary>
		/// Combo position 0 is a blank entry, so the enum value is the index minus one. For
		/// example, index 3 reads back as (TransType)2, and setting 2 selects index 3. Values
		/// outside 0..Items.Count-1 select the blank entry.
		/// </summary>
		public TransactionData.TransType Type {
			get {
				return (TransactionData.TransType) (TypeCombo.SelectedIndex - 1);
			}
			set {
				int temp = (int) value;

				if(temp >= 0 && temp < TypeCombo.Items.Count) {
					temp += 1;
				}
				else {
					temp = 0;
				}

				TypeCombo.SelectedIndex = temp;
			}
		}

		#endregion
		#region Validation

		/// <summary>
		/// The type index is shifted down by one, so the blank entry becomes -1, the same value an
		/// unselected account combo reports. Checking stops at the first failure.
		/// </summary>
		public bool ValidateData() {
			ValidateClass vc = new ValidateClass();

			if(!vc.CheckCombo( AccountCombo.SelectedIndex,		"Account"))
				return false;  		
			if(!vc.CheckCombo( TypeCombo.SelectedIndex - 1,		"Transaction Type"))
				return false;  		

			//No issues
			return true;
		}

		#endregion
		#region Data Management

		public TransactionDelegate TDelegate {
			get {
				return _td;
			}
			// Nothing happens unless the delegate changes. Club must be assigned before
			// ReloadAccounts, which reads it. Resetting the combo selections can fire the change
			// handlers, which call SaveData after the delegate's data has been cleared.
			set {

				if(_td != value) {
					_td = value;

					Club = value.club;

					AccountCombo.Items.Clear();
					ReloadAccounts();

					value.ClearData();
					TypeCombo.SelectedIndex = 0;
					if (AccountCombo.Items.Count > 0) {
						AccountCombo.SelectedIndex = 0;
					}
					TransactionDate.Value = System.DateTime.Now;
				}
			}
		}

        /// <summary>
        /// accounts holds every account id and activeAccounts the active subset. Combo positions
        /// index into whichever list is currently displayed.
        /// </summary>
        ArrayList accounts = new ArrayList();
        ArrayList activeAccounts = new ArrayList();
        
        private void ReloadAccounts() {
            AccountCombo.Items.Clear();
            accounts = Club.GetAccountIdList();

            activeAccounts = new ArrayList();
            foreach (int acctId in accounts) {
                CAccount account = Club.GetAccountData(acctId);
                if (account.Active) {
                    activeAccounts.Add(acctId);
                }
            }
            foreach(int acctId in (ShowInactiveAccounts.Checked ? accounts : activeAccounts)) {
                CAccount account = Club.GetAccountData(acctId);
                AccountCombo.Items.Add(account.cca_brief_name);
            }

			if (AccountCombo.Items.Count > 0) {
				AccountCombo.SelectedIndex = 0;
			}
        }

		public bool SaveData() {
			TransactionData td = new TransactionData();

			if (AccountCombo.Items.Count > 0) {
                // The list is chosen by comparing counts. With 5 accounts, 3 of them active and
                // the checkbox cleared, the combo has 3 items, so index 1 maps to
                // activeAccounts[1]. When every account is active, both lists match.
                td.AccountIndex = (AccountCombo.Items.Count == activeAccounts.Count ? (int)activeAccounts[AccountCombo.SelectedIndex] : (int)accounts[AccountCombo.SelectedIndex]);
			}
			td.Date = TransactionDate.Value;
			td.Type = (TransactionData.TransType) (TypeCombo.SelectedIndex - 1);

			TDelegate.SetData(td);
			return true;
		}

		#endregion
		#endregion
		#region ClubContentControl
		#region Content Area

		/// <summary>
		/// The help keyword comes from the embedded editor when there is one.
		/// </summary>
		public override string	HelpIndexKeyword {
			get {
				if (currentControl == null) {
					return base.HelpIndexKeyword;
				}
				return currentControl.HelpIndexKeyword;
			}
		}

		#endregion
		#endregion
        #region IShowInactive Members

        /// <summary>
        /// These are forwarded to the embedded editor and ignored when none is shown.
        /// </summary>
        void IShowInactive.ShowInactive(object sender, JalmeTro.ClubAccounting.JALVEFEN.CommandEventArgs e) {
			if (currentControl != null) {
				currentControl.ShowInactive(sender, e);
			}
        }

        void IShowInactive.ShowInactiveStatus(object sender, JalmeTro.ClubAccounting.JALVEFEN.CommandEventArgs e) {
			if (currentControl != null) {
	            currentControl.ShowInactiveStatus(sender, e);
            }
        }

        #endregion
		#region Initialization etc.

        private void InitializeComponent() {
            this.NewTransactionLabel = new System.Windows.Forms.Label();
            this.TransactionDateLabel = new System.Windows.Forms.Label();
            this.SelectAccountLabel = new System.Windows.Forms.Label();
            this.SelectTransactionLabel = new System.Windows.Forms.Label();
            this.AccountCombo = new System.Windows.Forms.ComboBox();
            this.TypeCombo = new System.Windows.Forms.ComboBox();
            this.TransactionDate = new System.Windows.Forms.DateTimePicker();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.ShowInactiveAccounts = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // NewTransactionLabel
            // 
            this.NewTransactionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.NewTransactionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.NewTransactionLabel.Location = new System.Drawing.Point(112, 8);
            this.NewTransactionLabel.Name = "NewTransactionLabel";
            this.NewTransactionLabel.Size = new System.Drawing.Size(421, 22);
            this.NewTransactionLabel.TabIndex = 0;
            this.NewTransactionLabel.Text = "Enter New Transaction";
            this.NewTransactionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TransactionDateLabel
            // 
            this.TransactionDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TransactionDateLabel.Location = new System.Drawing.Point(50, 56);
            this.TransactionDateLabel.Name = "TransactionDateLabel";
            this.TransactionDateLabel.Size = new System.Drawing.Size(222, 24);
            this.TransactionDateLabel.TabIndex = 1;
            this.TransactionDateLabel.Text = "Transaction Date:";
            this.TransactionDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SelectAccountLabel
            // 
            this.SelectAccountLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.SelectAccountLabel.Location = new System.Drawing.Point(22, 120);
            this.SelectAccountLabel.Name = "SelectAccountLabel";
            this.SelectAccountLabel.Size = new System.Drawing.Size(250, 24);
            this.SelectAccountLabel.TabIndex = 3;
            this.SelectAccountLabel.Text = "Select Account:";
            this.SelectAccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SelectTransactionLabel
            // 
            this.SelectTransactionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.SelectTransactionLabel.Location = new System.Drawing.Point(4, 88);
            this.SelectTransactionLabel.Name = "SelectTransactionLabel";
            this.SelectTransactionLabel.Size = new System.Drawing.Size(268, 24);
            this.SelectTransactionLabel.TabIndex = 4;
            this.SelectTransactionLabel.Text = "Select Transaction Type:";
            this.SelectTransactionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AccountCombo
            // 
            this.AccountCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.AccountCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AccountCombo.Location = new System.Drawing.Point(280, 120);
            this.AccountCombo.Name = "AccountCombo";
            this.AccountCombo.Size = new System.Drawing.Size(232, 26);
            this.AccountCombo.TabIndex = 2;
            this.AccountCombo.SelectedIndexChanged += new System.EventHandler(this.AccountCombo_SelectedIndexChanged);
            // 
            // TypeCombo
            // 
            this.TypeCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeCombo.Items.AddRange(new object[] {
            "",
            "Transfer Cash",
            "Interest",
            "Expense",
            "Money Market Dividend",
            "Buy Security",
            "Sell Security",
            "Dividend or Distribution",
            "Reinvested Dividend or Distribution",
            "Stock Split",
            "Merger",
            "Spinoff",
            "Charges Paid By Company",
            "Foreign Tax Paid",
            "Charitable Donation",
            "Other Income"});
            this.TypeCombo.Location = new System.Drawing.Point(280, 88);
            this.TypeCombo.Name = "TypeCombo";
            this.TypeCombo.Size = new System.Drawing.Size(232, 26);
            this.TypeCombo.TabIndex = 1;
            this.TypeCombo.SelectedIndexChanged += new System.EventHandler(this.TypeCombo_SelectedIndexChanged);
            // 
            // TransactionDate
            // 
            this.TransactionDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TransactionDate.CustomFormat = "d";
            this.TransactionDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.TransactionDate.Location = new System.Drawing.Point(280, 56);
            this.TransactionDate.Name = "TransactionDate";
            this.TransactionDate.Size = new System.Drawing.Size(232, 23);
            this.TransactionDate.TabIndex = 0;
            this.TransactionDate.ValueChanged += new System.EventHandler(this.TransactionDate_ValueChanged);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton.Enabled = false;
            this.CancelButton.Location = new System.Drawing.Point(208, 168);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(64, 24);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Visible = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.OKButton.BackColor = System.Drawing.SystemColors.Control;
            this.OKButton.Enabled = false;
            this.OKButton.Location = new System.Drawing.Point(136, 168);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(64, 24);
            this.OKButton.TabIndex = 6;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = false;
            this.OKButton.Visible = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click_1);
            // 
            // dataPanel
            // 
            this.dataPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dataPanel.Location = new System.Drawing.Point(4, 152);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(616, 416);
            this.dataPanel.TabIndex = 7;
            // 
            // ShowInactiveAccounts
            // 
            this.ShowInactiveAccounts.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ShowInactiveAccounts.Location = new System.Drawing.Point(520, 112);
            this.ShowInactiveAccounts.Name = "ShowInactiveAccounts";
            this.ShowInactiveAccounts.Size = new System.Drawing.Size(349, 32);
            this.ShowInactiveAccounts.TabIndex = 8;
            this.ShowInactiveAccounts.Text = "Show inactive accounts";
            this.ShowInactiveAccounts.Visible = false;
            this.ShowInactiveAccounts.CheckedChanged += new System.EventHandler(this.ShowInactiveAccounts_CheckedChanged);
            // 
            // NewTransaction
            // 
            this.Controls.Add(this.ShowInactiveAccounts);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.TransactionDate);
            this.Controls.Add(this.TypeCombo);
            this.Controls.Add(this.AccountCombo);
            this.Controls.Add(this.SelectTransactionLabel);
            this.Controls.Add(this.SelectAccountLabel);
            this.Controls.Add(this.TransactionDateLabel);
            this.Controls.Add(this.NewTransactionLabel);
            this.HelpIndexKeyword = "Transactions";
            this.Name = "NewTransaction";
            this.Section = JalmeTro.ClubAccounting.JALVEFEN.ViewSection.Transactions;
            this.Size = new System.Drawing.Size(624, 568);
            this.ResumeLayout(false);

        }

        #endregion

		#region Action Handlers

		/// <summary>
		/// If validation fails, the control stays open unchanged.
		/// </summary>
		private void OKButton_Click_1(object sender, System.EventArgs e) {
			if (!ValidateData()) {
				return;
			}

			SaveData();
			Close();
		}

		private void CancelButton_Click(object sender, System.EventArgs e) {
			// Cancel the window
			Close();
		}

		/// <summary>
		/// The old editor is disposed and the account combo hidden first, so a blank type leaves an
		/// empty panel. For any other type, SaveData runs first so the delegate already holds the
		/// new type when TreatAccountCombo and NewData read it.
		/// </summary>
		private void TypeCombo_SelectedIndexChanged(object sender, System.EventArgs e) {

			if(currentControl != null)
			{
				currentControl.Dispose();
				currentControl = null;
			}
	
			dataPanel.Controls.Clear();

			AccountCombo.Visible = SelectAccountLabel.Visible = false;

			if (TypeCombo.SelectedIndex != 0) {

				SaveData();

				TreatAccountCombo();

				if (ShowDetails) {
					TransactionDetails td = new TransactionDetails(true, false);

					td.NewData(TDelegate);
					td.CallBack = this;
					td.Dock = DockStyle.Fill;
					dataPanel.Controls.Add(td);
					currentControl = td;
				}
			}
		}

		/// <summary>
		/// When the embedded editor finishes, this control closes too.
		/// </summary>
		void IEmbeddedControl.ControlDoneCallback() {
			Close();
		}

		/// <summary>
		/// The date is saved first, then pushed to any open editor so it sees the change.
		/// </summary>
		private void TransactionDate_ValueChanged(object sender, System.EventArgs e) {
			SaveData();
			if(currentControl != null) {
				currentControl.SetData(TDelegate);
			}
		}

		private void AccountCombo_SelectedIndexChanged(object sender, System.EventArgs e) {

			SaveData();

			if(currentControl != null) {
				currentControl.SetData(TDelegate);
			}
		}

		#endregion

		/// <summary>
		/// The account combo is hidden for the four listed types. The club then supplies a default
		/// index from the current selection, which is applied only if it is below the item count.
		/// Applying it re-fires AccountCombo_SelectedIndexChanged.
		/// </summary>
		private void TreatAccountCombo()
		{
			bool AccountBool;
			switch(TDelegate.GetData().Type)
			{
				case TransactionData.TransType.ChargesPaid :
					AccountBool = false;
					break;
				case TransactionData.TransType.CharitableDonation :
					AccountBool = false;
					break;
				case TransactionData.TransType.OtherIncome :
					AccountBool = false;
					break;
				case TransactionData.TransType.TransferCash :
					AccountBool = false;
					break;

				default :
					AccountBool = true;
					break;
			}
			AccountCombo.Visible = SelectAccountLabel.Visible = AccountBool;

			int DefaultIndex = Club.GetDefaultAccount(AccountCombo.SelectedIndex);
			if (DefaultIndex < AccountCombo.Items.Count) {
				AccountCombo.SelectedIndex = DefaultIndex;
			}

		}

        /// <summary>
        /// Rebuilding the list resets the selection to the first item.
        /// </summary>
        private void ShowInactiveAccounts_CheckedChanged(object sender, EventArgs e) {
            ReloadAccounts();
        }

	}
}
