/*
 * A Windows Forms editor for a spinoff transaction: the user picks a parent security, types the
 * shares received and price per share for each spinoff security into a grid, and gives either the
 * old price per share or a remaining basis percentage. LoadData or NewData fills three shared
 * lists: securities (all IDs), activeSecurities (the active subset) and holdData (one grid row per
 * entry of securities). The grid reads and writes holdData through its cell events. SaveData
 * copies the filled rows into the transaction's MergerList, works out PricePerShare, asks for
 * confirmation and then saves to the club. LoadSecurities must run before SetupGrid and
 * SetupSecuritiesList, because both read the lists it builds.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
	using System;
	using System.Windows.Forms;
	using System.Data;
	using System.Collections;
	using SourceGrid2;
	using JalmeTro.Util;
	using JalmeTro.ClubAccounting.Desktop;

	/// <summary>
	/// Editor control for spinoff transactions; the combo's selected index maps into securities
	/// when ShowInactivesCheck is checked and into activeSecurities otherwise.
	/// </summary>
	internal class Spinoff : TransactionEditor, IShowInactive
	{
		#region Variables
		/// <summary>
		/// Holds the data class for this transaction editor
		/// </summary>
		private TransactionDelegate TDelegate;

		/// <summary>
		/// Array of the IDs for the securities in the club
		/// </summary>
		private ArrayList securities;
		/// <summary>
		/// Array of the active securities in the club
		/// </summary>
		private ArrayList activeSecurities;

		/// <summary>
		/// Holds the remaining data for this form
		/// </summary>
		private ArrayList holdData;

		private System.Windows.Forms.TextBox OldPricePerShareText;
		private System.Windows.Forms.Label IncludeLabel;
		private System.Windows.Forms.TextBox CashReceivedText;
		private System.Windows.Forms.Label CashReceivedLabel;
		private System.Windows.Forms.CheckBox ShowInactivesCheck;
		private System.Windows.Forms.ComboBox SelectSecurityCombo;
		private System.Windows.Forms.Label SelectSecurityLabel;
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.Label RemarksLabel;
		private JalmeTro.ClubAccounting.JALVEFEN.EditGrid editGrid1;
		private JalmeTro.ClubAccounting.JALVEFEN.Column colSecurity;
		private JalmeTro.ClubAccounting.JALVEFEN.Column colReceived;
		private JalmeTro.ClubAccounting.JALVEFEN.Column colPrice;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox RemainingBasisText;
		private System.Windows.Forms.RadioButton RemBasisRadio;
		private System.Windows.Forms.RadioButton PPSRadio;
		private System.Windows.Forms.Label label1;
		private CustomGridVirtual securityGrid;

		/// <summary>
		/// Subclass for the data on the Spinoff tab
		/// </summary>
		private class HoldData
		{
			/// <summary>
			/// Security ID taken from securities, so holdData[i] and grid row i both stand for
			/// securities[i].
			/// </summary>
			public int sec;
			public decimal recieved;
			public decimal Price;
		}
		#endregion

		public Spinoff(TransactionDelegate TDelegate)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Save data class reference
			this.TDelegate = TDelegate;
			// Any change to the club model rebuilds the lists and grid through
			// clubObserver_ModelChanged.
			clubObserver.Model = this.TDelegate.club;
			clubObserver.ModelChanged += new EventHandler(clubObserver_ModelChanged);
		}

		/// <summary>
		/// Populate the form after all
		/// interface elements have been loaded
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <remarks>We are handling this Override event because our interface
		/// references interface elements that are loaded after this
		/// user control. Therefore we need to manipulate the interface
		/// after all its elements have been loaded.
		/// </remarks>
		protected override void OnLoad(EventArgs e)
		{
			// securities must already be loaded by LoadData or NewData, since the grid's row count
			// is read from it here.
			base.OnLoad(e);
			// Load gridview at the bottom
			editGrid1.RowCount = securities.Count;
		}

		public override bool ValidateData() 
		{
			// No need to reset the error provider; it is already
			// reset each time an error is made to occur
			ValidateClass val = new ValidateClass();

			// The parent security is checked first, so later steps can rely on a valid combo
			// index.
			if (! val.CheckCombo(SelectSecurityCombo.SelectedIndex, "Select Security")) { return false; }
			if (CashReceivedText.Text != "")
			{
				if (! val.CheckAmount(CashReceivedText.Text, "Cash Received", 15)) { return false; }
				bool haveReceived = false;
				foreach (HoldData hd in holdData)
				{
					// A row counts as fractional when its shares are nonzero and not whole: 10.5
					// rounds to 10, and 10 - 10.5 = -0.5 is not zero, while 12 gives 0. If no row
					// is fractional, a confirmation dialog is shown.
					if (hd.recieved != 0 && Math.Round(hd.recieved, 0) - hd.recieved != 0)
					{
						haveReceived = true;
					}
				}
				if (!haveReceived)
				{
					DialogResult result = MessageBox.Show("Cash received is normally used to indicate Cash in lieu, or cash for the sale of fractional shares of stock.\n\rYou have not entered fractional shares, but there is value in 'Cash received'.\n\rAre you sure you want to complete this entry?", "Fractional shares", MessageBoxButtons.OKCancel);
					if (result == DialogResult.Cancel) { return false; }
				}
			}

			return true;
		}

		public override void SetData(TransactionDelegate TDelegate)
		{
			// Reassign data class reference
			this.TDelegate = TDelegate;
		}

		public override void LoadData(TransactionDelegate TDelegate)
		{
			// Reassign data class
			this.TDelegate = TDelegate;
			// Get data for this transaction
			TransactionData data = TDelegate.GetData();

			/// Load the interface with the recently gotten data
			// First, set the checkboxes
			ShowInactivesCheck.Checked = true;
			// Load the lists
			LoadSecurities();
			SetupGrid(data);
			// ShowInactivesCheck was set to true above, so the combo lists every security and the
			// index into securities below matches the combo's order.
			SetupSecuritiesList();
			OldPricePerShareText.Text = data.PricePerShare.ToString();
			// Price per share is the default method, and its handler enables only the old price
			// box.
			PPSRadio.Checked = true;
			if (SelectSecurityCombo.Items.Count > 0)
			{
				SelectSecurityCombo.SelectedIndex = securities.IndexOf(data.SecurityIndex);
			}
			CashReceivedText.Text = data.Amount.ToString();
			RemarksText.Text = data.Remarks;		
		}

		public override bool SaveData(TransactionDelegate TDelegate)
		{
			// Get data for this transaction
			TransactionData data = TDelegate.GetData();

			/// Do parse from the current interface
			/// contents to the data member
			data.Type = TransactionData.TransType.Spinoff;

			/// Now save each individual interface element
			TransactionData.MergerStruct tt;
			tt = new TransactionData.MergerStruct();
			// MergerList is rebuilt from scratch, and only rows with both a nonzero price and
			// nonzero shares are kept.
			data.MergerList.Clear();
			foreach (HoldData hd in holdData)
			{
				if (hd.Price != 0 && hd.recieved != 0)
				{
					tt.securityId = hd.sec;
					tt.sharesReceived = hd.recieved;
					tt.pricePerShare = hd.Price;
					data.MergerList.Add(tt);
				}
			}
			// The combo index is translated back to a security ID through whichever list the combo
			// was filled from.
			if (ShowInactivesCheck.Checked)
			{
				data.SecurityIndex = (int)securities[SelectSecurityCombo.SelectedIndex];
			}
			else
			{
				data.SecurityIndex = (int)activeSecurities[SelectSecurityCombo.SelectedIndex];
			}
			if (CashReceivedText.Text != "")
			{
				// When the box is blank, data.Amount keeps the value it already had.
				data.Amount = decimal.Parse(CashReceivedText.Text);
			}

			double oldPPS = 0.0;
			if (PPSRadio.Checked)
			{
				// Parsing uses the current culture with NumberStyles.Number; zero and negative
				// values are rejected.
				if (OldPricePerShareText.Text == "" || OldPricePerShareText.Text == null || !double.TryParse(OldPricePerShareText.Text, System.Globalization.NumberStyles.Number, null, out oldPPS) || oldPPS <= 0.0)
				{
					MessageBox.Show("Old Security Price Per Share field must be positive.");
					return false;
				}
				data.PricePerShare = (decimal)oldPPS;
			}
			else if (RemBasisRadio.Checked)
			{
				double remBasisPercentage = 0.0;
				// The percentage must be greater than 0 and at most 100.
				if (RemainingBasisText.Text == "" || RemainingBasisText.Text == null || !double.TryParse(RemainingBasisText.Text, System.Globalization.NumberStyles.Number, null, out remBasisPercentage) || remBasisPercentage <= 0.0 || remBasisPercentage > 100.0)
				{
					MessageBox.Show("Remaining Basis Percentage field must be between 0 and 100.");
					return false;
				}
				// The number of shares of the parent security held as of the transaction date.
				double oldShares = AccountingBusinessLogic.GetSecurityShares(TDelegate.club, TDelegate.club.GetSecurityData(data.SecurityIndex).ID, TDelegate.GetData().Date, 0);
				Hashtable sharesReceivedArray = new Hashtable();
				Hashtable pricePerShareReceivedArray = new Hashtable();
				// Both tables use the same zero-based key for each MergerList entry; two entries
				// give keys 0 and 1 in each.
				int indexVal = 0;
				foreach(TransactionData.MergerStruct mergerStruct in data.MergerList)
				{
					sharesReceivedArray[indexVal] = (double)mergerStruct.sharesReceived;
					pricePerShareReceivedArray[indexVal] = (double)mergerStruct.pricePerShare;
					indexVal++;
				}
				// The percentage is turned into a fraction before the call, so 75 is passed as
				// 0.75.
				data.PricePerShare = (decimal)AccountingBusinessLogic.GetPPSFromRemBasis(remBasisPercentage / 100.0, oldShares, sharesReceivedArray, pricePerShareReceivedArray);
			}
			data.Remarks = RemarksText.Text;

			// The data is stored before the confirm step, so SpinoffConfirm and SaveToClub work on
			// the edited values.
			TDelegate.SetData(data);

			// Ask verification if this is a future date
			if (data.Date > DateTime.Now)
			{
				// Any answer other than Yes cancels the save, leaving the data stored but not
				// saved to the club.
				if (MessageBox.Show(this, 
					"The date you have entered (" + data.Date.ToShortDateString() + ") is in the future. " +
					"Are you sure you wish to enter the transaction with this date?", 
					"Date is in the future",
					MessageBoxButtons.YesNo) != DialogResult.Yes) { return false; }
			}
			/// Save to the club
			FormConfirm fc = new FormConfirm();
			// The confirm control is hosted in a FormConfirm dialog, and the save runs only when
			// that dialog returns OK.
			SpinoffConfirm sc = new SpinoffConfirm(TDelegate);
			fc.Controls.Add(sc);
			if (fc.ShowDialog(FindForm()) == DialogResult.OK)
			{
				using (ReportProgressDialog dlg = new ReportProgressDialog())
				{
					// The progress dialog is passed to SaveToClub and disposed when the using
					// block ends.
					dlg.Show();
					TDelegate.SaveToClub(dlg);
				}
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Resets the form for a new entry; every grid row starts at zero.
		/// </summary>
		public override void NewData(TransactionDelegate TDelegate)
		{
			// Assign the data class reference
			this.TDelegate = TDelegate;
			LoadSecurities();
			SetupSecuritiesList();
			SetupGrid();
			if (SelectSecurityCombo.Items.Count > 0)
			{
				SelectSecurityCombo.SelectedIndex = 0;
			}
			// If the box was checked, clearing it fires ShowInactivesCheck_CheckedChanged, which
			// rebuilds the combo from activeSecurities and resets the grid's row count.
			ShowInactivesCheck.Checked = false;
			CashReceivedText.Text = "";
			RemarksText.Text = "";
			PPSRadio.Checked = true;
		}
		/// <summary>
		/// Command handler for the Show Inactives option
		/// </summary>
		void IShowInactive.ShowInactive(object sender, CommandEventArgs ev)
		{
			// Toggling the checkbox fires its CheckedChanged handler, which rebuilds the combo and
			// grid.
			ShowInactivesCheck.Checked = !ShowInactivesCheck.Checked;
		}

		/// <summary>
		/// Command status handler for the Show Inactives option
		/// </summary>
		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs ev)
		{
			// Keeps the command's check mark in step with the checkbox.
			ev.Checked = ShowInactivesCheck.Checked;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout; it also binds editGrid1 to securityGrid and wires the cell value events
		/// that connect the grid to holdData.
		/// </summary>
		private void InitializeComponent()
		{
			this.IncludeLabel = new System.Windows.Forms.Label();
			this.CashReceivedText = new System.Windows.Forms.TextBox();
			this.CashReceivedLabel = new System.Windows.Forms.Label();
			this.ShowInactivesCheck = new System.Windows.Forms.CheckBox();
			this.SelectSecurityCombo = new System.Windows.Forms.ComboBox();
			this.SelectSecurityLabel = new System.Windows.Forms.Label();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.securityGrid = new CustomGridVirtual();
			this.OldPricePerShareText = new System.Windows.Forms.TextBox();
			this.editGrid1 = new JalmeTro.ClubAccounting.JALVEFEN.EditGrid();
			this.colSecurity = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.colReceived = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.colPrice = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.button1 = new System.Windows.Forms.Button();
			this.RemainingBasisText = new System.Windows.Forms.TextBox();
			this.RemBasisRadio = new System.Windows.Forms.RadioButton();
			this.PPSRadio = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// IncludeLabel
			// 
			this.IncludeLabel.Location = new System.Drawing.Point(319, 58);
			this.IncludeLabel.Name = "IncludeLabel";
			this.IncludeLabel.Size = new System.Drawing.Size(229, 20);
			this.IncludeLabel.TabIndex = 130;
			this.IncludeLabel.Text = "Include Fractional Shares";
			this.IncludeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// CashReceivedText
			// 
			this.CashReceivedText.Location = new System.Drawing.Point(285, 261);
			this.CashReceivedText.Name = "CashReceivedText";
			this.CashReceivedText.Size = new System.Drawing.Size(98, 20);
			this.CashReceivedText.TabIndex = 3;
			// 
			// CashReceivedLabel
			// 
			this.CashReceivedLabel.Location = new System.Drawing.Point(-18, 262);
			this.CashReceivedLabel.Name = "CashReceivedLabel";
			this.CashReceivedLabel.Size = new System.Drawing.Size(297, 16);
			this.CashReceivedLabel.TabIndex = 126;
			this.CashReceivedLabel.Text = "Cash Received (if any):";
			this.CashReceivedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ShowInactivesCheck
			// 
			this.ShowInactivesCheck.Location = new System.Drawing.Point(8, 59);
			this.ShowInactivesCheck.Name = "ShowInactivesCheck";
			this.ShowInactivesCheck.Size = new System.Drawing.Size(152, 16);
			this.ShowInactivesCheck.TabIndex = 1;
			this.ShowInactivesCheck.Text = "Show Inactives";
			this.ShowInactivesCheck.CheckedChanged += new System.EventHandler(this.ShowInactivesCheck_CheckedChanged);
			// 
			// SelectSecurityCombo
			// 
			this.SelectSecurityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SelectSecurityCombo.Location = new System.Drawing.Point(8, 27);
			this.SelectSecurityCombo.Name = "SelectSecurityCombo";
			this.SelectSecurityCombo.Size = new System.Drawing.Size(152, 21);
			this.SelectSecurityCombo.TabIndex = 0;
			// 
			// SelectSecurityLabel
			// 
			this.SelectSecurityLabel.Location = new System.Drawing.Point(8, 3);
			this.SelectSecurityLabel.Name = "SelectSecurityLabel";
			this.SelectSecurityLabel.Size = new System.Drawing.Size(164, 21);
			this.SelectSecurityLabel.TabIndex = 101;
			this.SelectSecurityLabel.Text = "Select Parent Security:";
			this.SelectSecurityLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(285, 234);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(161, 20);
			this.RemarksText.TabIndex = 5;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Location = new System.Drawing.Point(166, 235);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(112, 16);
			this.RemarksLabel.TabIndex = 99;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.RemarksLabel.Click += new System.EventHandler(this.RemarksLabel_Click);
			// 
			// securityGrid
			// 
			this.securityGrid.AutoSizeMinHeight = 10;
			this.securityGrid.AutoSizeMinWidth = 10;
			this.securityGrid.AutoStretchColumnsToFitWidth = false;
			this.securityGrid.AutoStretchRowsToFitHeight = false;
			this.securityGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.securityGrid.GridToolTipActive = true;
			this.securityGrid.Location = new System.Drawing.Point(48, 81);
			this.securityGrid.Name = "securityGrid";
			this.securityGrid.Size = new System.Drawing.Size(392, 140);
			this.securityGrid.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.Tab) 
				| SourceGrid2.GridSpecialKeys.PageDownUp) 
				| SourceGrid2.GridSpecialKeys.Enter) 
				| SourceGrid2.GridSpecialKeys.Escape) 
				| SourceGrid2.GridSpecialKeys.Control)));
			this.securityGrid.TabIndex = 131;
			// 
			// OldPricePerShareText
			// 
			this.OldPricePerShareText.Location = new System.Drawing.Point(386, 3);
			this.OldPricePerShareText.MaxLength = 15;
			this.OldPricePerShareText.Name = "OldPricePerShareText";
			this.OldPricePerShareText.Size = new System.Drawing.Size(80, 20);
			this.OldPricePerShareText.TabIndex = 2;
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
			this.editGrid1.GettingCellValue += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.editGrid1_GettingCellValue);
			this.editGrid1.SettingCellValue += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.editGrid1_SettingCellValue);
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
			this.colSecurity.Text = "Spinoff Security";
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
			this.colPrice.Text = "Price per Share";
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button1.Location = new System.Drawing.Point(48, 227);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(112, 24);
			this.button1.TabIndex = 135;
			this.button1.Text = "New Security";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// RemainingBasisText
			// 
			this.RemainingBasisText.Location = new System.Drawing.Point(386, 35);
			this.RemainingBasisText.MaxLength = 15;
			this.RemainingBasisText.Name = "RemainingBasisText";
			this.RemainingBasisText.Size = new System.Drawing.Size(80, 20);
			this.RemainingBasisText.TabIndex = 136;
			// 
			// RemBasisRadio
			// 
			this.RemBasisRadio.Location = new System.Drawing.Point(169, 35);
			this.RemBasisRadio.Name = "RemBasisRadio";
			this.RemBasisRadio.Size = new System.Drawing.Size(218, 24);
			this.RemBasisRadio.TabIndex = 138;
			this.RemBasisRadio.Text = "Remaining basis percentage:";
			this.RemBasisRadio.CheckedChanged += new System.EventHandler(this.RemBasisRadio_CheckedChanged);
			// 
			// PPSRadio
			// 
			this.PPSRadio.Location = new System.Drawing.Point(169, 3);
			this.PPSRadio.Name = "PPSRadio";
			this.PPSRadio.Size = new System.Drawing.Size(218, 24);
			this.PPSRadio.TabIndex = 139;
			this.PPSRadio.Text = "Old security price per share:";
			this.PPSRadio.CheckedChanged += new System.EventHandler(this.PPSRadio_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(464, 44);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(24, 23);
			this.label1.TabIndex = 140;
			this.label1.Text = "%";
			// 
			// Spinoff
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.PPSRadio);
			this.Controls.Add(this.RemBasisRadio);
			this.Controls.Add(this.RemainingBasisText);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.OldPricePerShareText);
			this.Controls.Add(this.securityGrid);
			this.Controls.Add(this.IncludeLabel);
			this.Controls.Add(this.CashReceivedText);
			this.Controls.Add(this.CashReceivedLabel);
			this.Controls.Add(this.ShowInactivesCheck);
			this.Controls.Add(this.SelectSecurityCombo);
			this.Controls.Add(this.SelectSecurityLabel);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.RemarksLabel);
			this.HelpIndexKeyword = "Spinoff";
			this.Name = "Spinoff";
			this.Size = new System.Drawing.Size(488, 352);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Loads all the securities from the current portfolio
		/// </summary>
		private void LoadSecurities () 
		{
			// activeSecurities keeps the same relative order as securities, so combo positions
			// stay stable in both modes.
			securities = TDelegate.club.GetSecurityIdList();
			activeSecurities = new ArrayList();
			// This object is replaced on each pass of the loop below.
			DesktopSecurity currentSecurity = TDelegate.club.Factory.MakeSecurity(TDelegate.club);
			foreach (int i in securities)
			{
				currentSecurity = TDelegate.GetSecurity(i);
				if (currentSecurity.active)
					activeSecurities.Add(i);
			}
		}
		
		/// <summary>
		/// Sets up the list of securities based on the
		/// ShowInactivesCheck status
		/// </summary>
		private void SetupSecuritiesList()
		{
			// Returns early when this runs before LoadSecurities, for example when the checkbox
			// changes during LoadData.
			if (securities == null)
				return;

			// Save the current selection
			string secSelection = SelectSecurityCombo.Text;
			SelectSecurityCombo.Items.Clear();
			DesktopSecurity security = TDelegate.club.Factory.MakeSecurity(TDelegate.club);
			foreach (int secId in ShowInactivesCheck.Checked ? securities : activeSecurities)
			{
				security = TDelegate.GetSecurity(secId);
				// Inactive securities are marked with a leading asterisk.
				SelectSecurityCombo.Items.Add((security.active ? "" : "*")
											+ security.cse_name);
			}
			// Restore the selection to the previous one
			// if it still exists
			if (secSelection != "")
			{
				SelectSecurityCombo.Text = secSelection;
			}
		}

		/// <summary>
		/// Creates one zeroed row per security and throws away any values already entered.
		/// </summary>
		private void SetupGrid()
		{
			if (securities != null)
			{
				holdData = new ArrayList();
			}
            foreach (int sec in securities)
			{
				// create new HoldData for the spinoff tab
				HoldData hd = new HoldData();
				hd.sec = sec;
				hd.Price = 0m;
				hd.recieved = 0m;
				holdData.Add(hd);
			}
		}

		/// <summary>
		/// Builds zeroed rows, then overlays the saved MergerList values by security ID; saved
		/// entries whose ID is not in securities are dropped.
		/// </summary>
		private void SetupGrid(TransactionData data)
		{
			if (securities != null)
			{
				holdData = new ArrayList();
			}
            foreach (int sec in securities)
			{
				// create new HoldData for the spinoff tab
				HoldData hd = new HoldData();
				hd.sec = sec;
				hd.Price = 0m;
				hd.recieved = 0m;
				holdData.Add(hd);
			}
			TransactionData.MergerStruct transaction;
			foreach (TransactionData.MergerStruct ms in data.MergerList)
			{
				transaction = ms;
				foreach (HoldData hd in holdData)
				{
					if (hd.sec == transaction.securityId)
					{
						hd.recieved = transaction.sharesReceived;
						hd.Price = transaction.pricePerShare;
					}
				}
			}
		}
		private void ShowInactivesCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			SetupSecuritiesList();
			// The row count follows securities, which holds every security regardless of the
			// checkbox.
			if (editGrid1 != null && securities != null)
			{
				editGrid1.RowCount = securities.Count;
			}
		}

		/// <summary>
		/// e.Row indexes holdData directly, and the value is cast to decimal.
		/// </summary>
		private void editGrid1_SettingCellValue(object sender, CellEventArgs e)
		{
			if (e.Column == colReceived)
			{
				((HoldData)holdData[e.Row]).recieved = (decimal)e.Value;
			}
			if (e.Column == colPrice)
			{
				((HoldData)holdData[e.Row]).Price = (decimal)e.Value;
			}
		}

		private void editGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			HoldData data = (HoldData)holdData[e.Row];
			if (e.Column == colSecurity)
			{
				// The security name is looked up from the club each time the cell is drawn.
				e.Value = TDelegate.club.GetSecurityData(data.sec).cse_name;
			}
			if (e.Column == colPrice)
			{
				e.Value = data.Price;
			}
			if (e.Column == colReceived)
			{
				e.Value = data.recieved;
			}
		}

		/// <summary>
		/// After a new security is added, the lists and grid are rebuilt, which clears any grid
		/// values already entered.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			FormAddEditSecurity fa = new FormAddEditSecurity(TDelegate.club);
			if (fa.ShowDialog (this.FindForm()) == DialogResult.OK) 
			{
				LoadSecurities ();
				SetupGrid ();
				SetupSecuritiesList ();
			}
			// This runs even when the dialog is cancelled.
			editGrid1.RowCount = securities.Count;
		}

		/// <summary>
		/// Same rebuild as after adding a security: grid entries are reset to zero and the combo is
		/// refilled.
		/// </summary>
		private void clubObserver_ModelChanged(object sender, EventArgs e)
		{
			LoadSecurities();
			SetupGrid();
			SetupSecuritiesList();
			editGrid1.RowCount = securities.Count;
		}

		/// <summary>
		/// Both radio handlers enable only the text box that matches the checked method.
		/// </summary>
		private void PPSRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			OldPricePerShareText.Enabled = PPSRadio.Checked;
			RemainingBasisText.Enabled = RemBasisRadio.Checked;
		}

		private void RemBasisRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			OldPricePerShareText.Enabled = PPSRadio.Checked;
			RemainingBasisText.Enabled = RemBasisRadio.Checked;
		}

		private void RemarksLabel_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
