/*
 * Records a merger: the user picks the old security, enters any cash received and the old price
 * per share, and fills a grid with the shares received and price per share for each security.
 * LoadSecurities, SetupGrid and SetupSecuritiesList run in that order because each one reads what
 * the previous one built: first the id lists, then one holdData row per id, then the combo box
 * entries. The grid has no storage of its own; its cell events read and write holdData by row
 * index, so row n stands for securities[n]. SaveData copies the rows that have both shares and a
 * price into the transaction's merger list. It then checks the entry, asks for confirmation, and
 * saves to the club. When the club model changes, everything is rebuilt.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using JalmeTro.Util;

using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

using SourceGrid2;


namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Summary description for Merger.
	/// </summary>
	internal class Merger : TransactionEditor, IShowInactive
	{
		#region Fields

		// Data
		private TransactionDelegate TDelegate;

		/// <summary>
		/// Every security id from the club, in the club's order; it sets the order of the grid rows
		/// and of the combo box when inactives are shown.
		/// </summary>
		private ArrayList securities;
		/// <summary>
		/// The ids from securities whose security is active, in the same relative order; the combo
		/// box uses this list when inactives are hidden.
		/// </summary>
		private ArrayList activeSecurities;
		/// <summary>
		/// One HoldData per id in securities, in the same order, indexed by grid row.
		/// </summary>
		private ArrayList holdData;
		private CheckBox ShowInactivesCheck;
		private ComboBox SelectSecurityCombo;
		private Label SelectSecurityLabel;
		private TextBox RemarksText;
		private Label RemarksLabel;
		private Label CashReceivedLabel;
		private Label label1;
		private TextBox CashReceivedText;
		private Label IncludeLabel;
		private ComboBox comboBox9;
		private CustomGridVirtual securityGrid;
		private TextBox OldPricePerShareText;
		private Label OldPricePerShareLabel;
		private EditGrid editGrid1;
		private Column colSecurity;
		private Column colReceived;
		private Column colPrice;
		private Button button1;
		private Label label2;

		#endregion Fields

		#region Constructors

		public Merger( TransactionDelegate tDelegate )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			TDelegate = tDelegate;

			// setup the observer
			this.clubObserver.Model = TDelegate.club;
			// Any change to the club reloads the lists and the grid, and clears the values entered
			// in the grid.
			this.clubObserver.ModelChanged += new EventHandler(clubObserver_ModelChanged);
		}
		#endregion Constructors

		#region Overrides

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// Needs LoadData or NewData to have filled securities before the control loads,
			// because securities stays null until LoadSecurities runs.
			this.editGrid1.RowCount = this.securities.Count;
		}
		/// <summary>
		/// Checks run in order and the first refusal returns false. The cash checks run only when
		/// the cash box is not blank.
		/// </summary>
		public override bool ValidateData()
		{
			ValidateClass VC = new ValidateClass();

			if ( !VC.CheckCombo( SelectSecurityCombo.SelectedIndex, "Select Security") )
				return false;

			if ( CashReceivedText.Text != "" )
			{
				if ( !VC.CheckAmount( CashReceivedText.Text, "Cash Received", 15) )
					return false;

				double CashReceivedSimpleTotal = 0;
				if(double.TryParse(CashReceivedText.Text, out CashReceivedSimpleTotal))
				{
					// Amounts of 500 or more need an extra confirmation; 1234.5 is shown as
					// "$1234.50".
					if (CashReceivedSimpleTotal >= 500)
					{
						MergerCashReceivedDialog MD = new MergerCashReceivedDialog();
						MD.Amount = CashReceivedSimpleTotal.ToString("$0.00");
						DialogResult result = MD.ShowDialog(this.ParentForm);
						if (result == DialogResult.Cancel)
							return false;
					}
				}
				bool IsFractional = false;
				foreach ( HoldData hD in holdData )
				{
					// Rows with zero shares are skipped. A row counts as fractional when rounding
					// changes it: 10.25 rounds to 10 and differs, while 10 does not.
					if (hD.recieved != (decimal)0)
						if (Math.Round(hD.recieved, 0) - hD.recieved != (decimal)0)
							IsFractional = true;
				}
				// Cash without any fractional shares is allowed, but only after the user confirms
				// it.
				if (!IsFractional)
				{
					DialogResult Result = MessageBox.Show("Cash received is normally used to indicate Cash in lieu, or cash for the sale of fractional shares of stock.\n\rYou have not entered fractional shares, but there is value in 'Cash received'.\n\rAre you sure you want to complete this entry?", "Fractional shares", MessageBoxButtons.OKCancel);
					if(Result == DialogResult.Cancel)
						return false;
				}
				

			}

			if ( OldPricePerShareText.Text != "" && !VC.CheckAmount( OldPricePerShareText.Text, "Old security price per share", 15) )
				return false;

			return true;
		}
		public override void SetData( TransactionDelegate TDelegate )
		{
			this.TDelegate = TDelegate;
		}
		public override void LoadData( TransactionDelegate TDelegate )
		{
			this.TDelegate = TDelegate;
			TransactionData data = TDelegate.GetData();

			// Checking this first makes the combo box list all of securities, so the position
			// given by IndexOf below matches the combo box index.
			ShowInactivesCheck.Checked = true;
			LoadSecurities();
			SetupGrid(data);
			SetupSecuritiesList();

			CashReceivedText.Text = data.Amount.ToString();
			if ( SelectSecurityCombo.Items.Count > 0 )
				SelectSecurityCombo.SelectedIndex = securities.IndexOf(data.SecurityIndex);
			OldPricePerShareText.Text = data.PricePerShare.ToString();
			RemarksText.Text = data.Remarks;
		}
		public override bool SaveData( TransactionDelegate TDelegate )
		{
			TransactionData data = TDelegate.GetData();
			data.Type = TransactionData.TransType.Merger;


			TransactionData.MergerStruct mStruct = new TransactionData.MergerStruct();
			// The combo box index is a position in whichever list it currently shows, the same
			// choice SetupSecuritiesList makes, so SelectedIndex must point to a valid entry.
			data.SecurityIndex = (int)((ShowInactivesCheck.Checked) ? securities : activeSecurities)[SelectSecurityCombo.SelectedIndex];
			// Cleared first so that saving again rebuilds the list instead of adding to it.
			data.MergerList.Clear();
			bool SelectedEqualToOld = false;
			foreach ( HoldData hD in holdData )
			{
				// Rows missing either value are left out; for example, 100 shares at price 0 are
				// not saved.
				if (hD.Price != 0 && hD.recieved != 0)
				{
					mStruct.securityId = hD.sec;
					mStruct.sharesReceived = hD.recieved;
					mStruct.pricePerShare = hD.Price;
					data.MergerList.Add(mStruct);
					// Flags the case where the old security also appears among the securities
					// received.
					if (mStruct.securityId == data.SecurityIndex)
					{
						SelectedEqualToOld = true;
					}
				}
			}
			if ( CashReceivedText.Text != "" )
				data.Amount = Decimal.Parse(CashReceivedText.Text);

			if ( OldPricePerShareText.Text != "" )
				data.PricePerShare = Decimal.Parse(OldPricePerShareText.Text);

			data.Remarks = RemarksText.Text;
			// The data is handed back before the date and self-merge checks, and MergerConfirm
			// below reads it from TDelegate. Refusing at any later step returns false without
			// calling SaveToClub.
			TDelegate.SetData(data);
			if (data.Date > DateTime.Now)
			{
				if(MessageBox.Show(this, "The date you have entered (" + data.Date.ToShortDateString() + ") is in the future. Are you sure you wish to enter the transaction with this date?",
					"Date is in the future", MessageBoxButtons.YesNo)!= DialogResult.Yes)
					return false;
			}

			if(SelectedEqualToOld)
			{
				MessageBox.Show(this, "You cannot merge a company into itself.");
				return false;
			}

			// confirmation
			FormConfirm confirm = new FormConfirm();
			MergerConfirm control = new MergerConfirm(TDelegate);
			confirm.Controls.Add(control);
			if (confirm.ShowDialog(this.FindForm()) != DialogResult.OK)
				return false;

			// save changes to the club
			using (ReportProgressDialog feedback = new ReportProgressDialog())
			{
				// The progress dialog stays open while SaveToClub reports to it, and the using
				// block disposes it afterward.
				feedback.Show();
				TDelegate.SaveToClub(feedback);
			}

			return true;
		}
		public override void NewData( TransactionDelegate TDelegate )
		{
			this.TDelegate = TDelegate;
			LoadSecurities();
			// Every grid row starts at zero shares and zero price.
			SetupGrid();
			SetupSecuritiesList();
			if ( SelectSecurityCombo.Items.Count > 0 )
				SelectSecurityCombo.SelectedIndex = 0;
			// If the box was checked, clearing it fires CheckedChanged, which rebuilds the combo
			// box with active securities only and tries to keep the selected name.
			ShowInactivesCheck.Checked = false;
			CashReceivedText.Text = "";
			RemarksText.Text = "";
		}
		#endregion Overrides

		#region IShowInactive members

		void IShowInactive.ShowInactive(object sender, CommandEventArgs e)
		{
			// Toggling the box fires CheckedChanged, so the combo box list is rebuilt.
			this.ShowInactivesCheck.Checked = !ShowInactivesCheck.Checked;
		}
		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs e)
		{
			// Reports the current state so the command can show it as checked or unchecked.
			e.Checked = this.ShowInactivesCheck.Checked;
		}
		#endregion IShowInactive members

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ShowInactivesCheck = new System.Windows.Forms.CheckBox();
			this.SelectSecurityCombo = new System.Windows.Forms.ComboBox();
			this.SelectSecurityLabel = new System.Windows.Forms.Label();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.CashReceivedLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.CashReceivedText = new System.Windows.Forms.TextBox();
			this.IncludeLabel = new System.Windows.Forms.Label();
			this.comboBox9 = new System.Windows.Forms.ComboBox();
			this.securityGrid = new CustomGridVirtual();
			this.OldPricePerShareText = new System.Windows.Forms.TextBox();
			this.OldPricePerShareLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.editGrid1 = new EditGrid();
			this.colSecurity = new Column();
			this.colReceived = new Column();
			this.colPrice = new Column();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ShowInactivesCheck
			// 
			this.ShowInactivesCheck.Location = new System.Drawing.Point(16, 64);
			this.ShowInactivesCheck.Name = "ShowInactivesCheck";
			this.ShowInactivesCheck.Size = new System.Drawing.Size(152, 16);
			this.ShowInactivesCheck.TabIndex = 1;
			this.ShowInactivesCheck.Text = "Show Inactives";
			this.ShowInactivesCheck.CheckedChanged += new System.EventHandler(this.ShowInactivesCheck_CheckedChanged);
			// 
			// SelectSecurityCombo
			// 
			this.SelectSecurityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SelectSecurityCombo.Location = new System.Drawing.Point(16, 32);
			this.SelectSecurityCombo.Name = "SelectSecurityCombo";
			this.SelectSecurityCombo.Size = new System.Drawing.Size(152, 21);
			this.SelectSecurityCombo.TabIndex = 0;
			// 
			// SelectSecurityLabel
			// 
			this.SelectSecurityLabel.Location = new System.Drawing.Point(13, 8);
			this.SelectSecurityLabel.Name = "SelectSecurityLabel";
			this.SelectSecurityLabel.Size = new System.Drawing.Size(146, 21);
			this.SelectSecurityLabel.TabIndex = 69;
			this.SelectSecurityLabel.Text = "Select Old Security:";
			this.SelectSecurityLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(253, 245);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(192, 20);
			this.RemarksText.TabIndex = 5;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Location = new System.Drawing.Point(171, 244);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(76, 20);
			this.RemarksLabel.TabIndex = 67;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CashReceivedLabel
			// 
			this.CashReceivedLabel.Location = new System.Drawing.Point(349, 8);
			this.CashReceivedLabel.Name = "CashReceivedLabel";
			this.CashReceivedLabel.Size = new System.Drawing.Size(465, 21);
			this.CashReceivedLabel.TabIndex = 94;
			this.CashReceivedLabel.Text = "Cash Received (if any):";
			this.CashReceivedLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(400, 288);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 95;
			this.label1.Text = "Cash Deposited To:";
			this.label1.Visible = false;
			// 
			// CashReceivedText
			// 
			this.CashReceivedText.Location = new System.Drawing.Point(352, 32);
			this.CashReceivedText.MaxLength = 15;
			this.CashReceivedText.Name = "CashReceivedText";
			this.CashReceivedText.Size = new System.Drawing.Size(80, 20);
			this.CashReceivedText.TabIndex = 3;
			// 
			// IncludeLabel
			// 
			this.IncludeLabel.Location = new System.Drawing.Point(327, 69);
			this.IncludeLabel.Name = "IncludeLabel";
			this.IncludeLabel.Size = new System.Drawing.Size(255, 16);
			this.IncludeLabel.TabIndex = 98;
			this.IncludeLabel.Text = "Include Fractional Shares";
			this.IncludeLabel.Click += new System.EventHandler(this.IncludeLabel_Click);
			// 
			// comboBox9
			// 
			this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox9.Location = new System.Drawing.Point(56, 304);
			this.comboBox9.Name = "comboBox9";
			this.comboBox9.Size = new System.Drawing.Size(80, 21);
			this.comboBox9.TabIndex = 70;
			this.comboBox9.Visible = false;
			// 
			// securityGrid
			// 
			this.securityGrid.AutoSizeMinHeight = 10;
			this.securityGrid.AutoSizeMinWidth = 10;
			this.securityGrid.AutoStretchColumnsToFitWidth = false;
			this.securityGrid.AutoStretchRowsToFitHeight = false;
			this.securityGrid.ContextMenuStyle = ((SourceGrid2.ContextMenuStyle)(0));
			this.securityGrid.GridToolTipActive = true;
			this.securityGrid.Location = new System.Drawing.Point(56, 88);
			this.securityGrid.Name = "securityGrid";
			this.securityGrid.Size = new System.Drawing.Size(400, 144);
			this.securityGrid.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(2047));
			this.securityGrid.TabIndex = 99;
			// 
			// OldPricePerShareText
			// 
			this.OldPricePerShareText.Location = new System.Drawing.Point(176, 32);
			this.OldPricePerShareText.MaxLength = 15;
			this.OldPricePerShareText.Name = "OldPricePerShareText";
			this.OldPricePerShareText.Size = new System.Drawing.Size(112, 20);
			this.OldPricePerShareText.TabIndex = 2;
			// 
			// OldPricePerShareLabel
			// 
			this.OldPricePerShareLabel.Location = new System.Drawing.Point(168, 8);
			this.OldPricePerShareLabel.Name = "OldPricePerShareLabel";
			this.OldPricePerShareLabel.Size = new System.Drawing.Size(182, 21);
			this.OldPricePerShareLabel.TabIndex = 102;
			this.OldPricePerShareLabel.Text = "Old security price per share:";
			this.OldPricePerShareLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 296);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 32);
			this.label2.TabIndex = 100;
			this.label2.Text = "Click in the table to the right to enter the number of shares received and the pr" +
				"ice per share for each security received in the merger.  Be sure to include fract" +
				"ional shares.";
			this.label2.Visible = false;
			// 
			// editGrid1
			// 
			this.editGrid1.Columns.AddRange(new JalmeTro.ClubAccounting.JALVEFEN.Column[] {
																							  this.colSecurity,
																							  this.colReceived,
																							  this.colPrice});
			this.editGrid1.FormHost = null;
			this.editGrid1.Grid = this.securityGrid;
			this.editGrid1.Host = this;
			this.editGrid1.ScrollToBotton = false;
			this.editGrid1.GettingCellValue += new CellEventHandler(this.editGrid1_GettingCellValue);
			this.editGrid1.SettingCellValue += new CellEventHandler(this.editGrid1_SettingCellValue);
			// 
			// colSecurity
			// 
			this.colSecurity.AllowAllCharacters = false;
			this.colSecurity.Editable = false;
			this.colSecurity.IsLink = false;
			this.colSecurity.IsOverflow = true;
			this.colSecurity.NotSelectable = true;
			this.colSecurity.NotVisible = false;
			this.colSecurity.RightJustify = false;
			this.colSecurity.Text = "Select New Security";
			// 
			// colReceived
			// 
			this.colReceived.AllowAllCharacters = false;
			this.colReceived.Editable = true;
			this.colReceived.IsLink = false;
			this.colReceived.IsOverflow = false;
			this.colReceived.NotSelectable = false;
			this.colReceived.NotVisible = false;
			this.colReceived.RightJustify = true;
			this.colReceived.Text = "Shares Received";
			// 
			// colPrice
			// 
			this.colPrice.AllowAllCharacters = false;
			this.colPrice.Editable = true;
			this.colPrice.IsLink = false;
			this.colPrice.IsOverflow = false;
			this.colPrice.NotSelectable = false;
			this.colPrice.NotVisible = false;
			this.colPrice.RightJustify = true;
			this.colPrice.Text = "Price Per Share";
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Location = new System.Drawing.Point(56, 240);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(106, 24);
			this.button1.TabIndex = 103;
			this.button1.Text = "New Security";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Merger
			// 
			this.Controls.Add(this.button1);
			this.Controls.Add(this.securityGrid);
			this.Controls.Add(this.OldPricePerShareText);
			this.Controls.Add(this.OldPricePerShareLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.IncludeLabel);
			this.Controls.Add(this.CashReceivedText);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CashReceivedLabel);
			this.Controls.Add(this.ShowInactivesCheck);
			this.Controls.Add(this.SelectSecurityCombo);
			this.Controls.Add(this.SelectSecurityLabel);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.comboBox9);
			this.HelpIndexKeyword = "Merger";
			this.Name = "Merger";
			this.Size = new System.Drawing.Size(504, 352);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		#region Private Methods

		/// <summary>
		/// Replaces both id lists. After this, SetupGrid must also run so that holdData matches
		/// securities again.
		/// </summary>
		private void LoadSecurities()
		{
			securities = TDelegate.club.GetSecurityIdList();

			// create security list
			activeSecurities = new ArrayList();

			DesktopSecurity security = TDelegate.club.Factory.MakeSecurity(TDelegate.club);
			foreach( int index in securities )
			{
				security = TDelegate.GetSecurity(index) ;
				if ( security.active )
				{
					activeSecurities.Add(index);
				}
			}
		}

		/// <summary>
		/// Fills the combo box from the list chosen by ShowInactivesCheck. Inactive securities get
		/// a "*" prefix, and the list order matches the position lookups in SaveData.
		/// </summary>
		private void SetupSecuritiesList()
		{
			// Returns early before LoadSecurities has run, for example when the check box changes
			// during loading.
			if ( securities == null )
				return;

			// Clearing the items also clears the selection, so the shown text is kept here and
			// restored by name afterward.
			string selected = SelectSecurityCombo.Text;
			SelectSecurityCombo.Items.Clear();
            
			DesktopSecurity security;
			foreach( int index in (ShowInactivesCheck.Checked) ? securities : activeSecurities )
			{
				security = TDelegate.GetSecurity(index) ;
				SelectSecurityCombo.Items.Add( ((security.active) ? "" : "*") + security.cse_name );
			}
			if (selected != "")
				SelectSecurityCombo.Text = selected;
		}

		/// <summary>
		/// Makes a new zeroed row for each id, which throws away any values entered in the grid.
		/// </summary>
		private void SetupGrid()
		{
			if (securities != null)
				holdData =	new ArrayList();
			
			HoldData tmp;
			foreach(int sec in securities)
			{
				tmp = new HoldData();
				tmp.sec = sec;
				tmp.Price = 0;
				tmp.recieved = 0;
				holdData.Add(tmp);
			}
		}
		
		/// <summary>
		/// Builds the same zeroed rows, then copies in the saved merger entries by matching
		/// security id. Saved entries whose id is no longer in securities are dropped.
		/// </summary>
		private void SetupGrid(TransactionData data)
		{
			if (securities != null)
				holdData =	new ArrayList();
			
			HoldData tmp;
			foreach(int sec in securities)
			{
				tmp = new HoldData();
				tmp.sec = sec;
				tmp.Price = 0;
				tmp.recieved = 0;
				holdData.Add(tmp);
			}
			// enter the saved data data into the grid;
			foreach(TransactionData.MergerStruct mStruct in data.MergerList)
			{
				// HoldData is a class, so changing hdata inside the foreach changes the object
				// stored in holdData.
				foreach(HoldData hdata in holdData)
				{
					if (hdata.sec == mStruct.securityId)
					{
						hdata.recieved = mStruct.sharesReceived;
						hdata.Price = mStruct.pricePerShare;
					}
				}
			}
		}

		#endregion Private Methods

		#region Event Handlers

		private void ShowInactivesCheck_CheckedChanged(object sender, EventArgs e)
		{
			SetupSecuritiesList();
		}


		private void button1_Click(object sender, System.EventArgs e)
		{
			FormAddEditSecurity fSecurity = new FormAddEditSecurity(TDelegate.club);
			if (fSecurity.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				LoadSecurities();
				// Adding a security rebuilds the grid, so values already typed into it are reset
				// to zero.
				SetupGrid();
				SetupSecuritiesList();
			}
		}

		private void AddNewLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			new FormAddEditSecurity(TDelegate.club).ShowDialog(this.FindForm());
		}
		#endregion Event Handlers

		private void clubObserver_ModelChanged(object sender, System.EventArgs e)
		{
			LoadSecurities();
			SetupGrid();
			SetupSecuritiesList();
			// The row count must follow securities, or rows would point past the end of holdData.
			this.editGrid1.RowCount = this.securities.Count;
		}

		private void editGrid1_SettingCellValue(object sender, CellEventArgs e)
		{
			// e.Value is unboxed straight to decimal. Only the two editable columns are written
			// back, and each one updates holdData[e.Row].
			if (e.Column == this.colReceived)
				((HoldData)holdData[e.Row]).recieved = (decimal)e.Value;
			if (e.Column == this.colPrice)
				((HoldData)holdData[e.Row]).Price = (decimal)e.Value;

		}

		private void editGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			HoldData hd = (HoldData)holdData[e.Row];

			if (e.Column == this.colSecurity)
				e.Value = TDelegate.club.GetSecurityData(hd.sec).cse_name;
			if (e.Column == this.colPrice)
				e.Value = hd.Price;
			if (e.Column == this.colReceived)
				e.Value = hd.recieved;
		}

		private void IncludeLabel_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// One grid row's values. It is a class, so the grid handlers change the instance stored in
		/// holdData directly.
		/// </summary>
		private class HoldData
		{
			public int sec;
			public decimal recieved;
			public decimal Price;
		}

	}
}
