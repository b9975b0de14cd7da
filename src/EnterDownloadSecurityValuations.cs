/*
 * A user control for entering, downloading, editing and deleting dated security valuations for a
 * club. A list on the left has "New Valuation" as row 0 and each saved valuation date below it.
 * Choosing a row loads the club's securities for that date into an editable price grid. The grid's
 * cell events read and write the shared securities list, which OK saves as a valuation for
 * SelectedDate. A maintenance observer turns the download button on or off as the product's
 * contract status changes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.AppServices;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class EnterDownloadSecurityValuations : ClubContentControl
	{
		/// <summary>
		/// Securities held on the date being shown, sorted and with zero holdings removed. Rows of
		/// the price grid map one-to-one to this list by index.
		/// </summary>
		private ArrayList securities = null;
		private JalmeTro.AppServices.ProductMaintenance _maintenance;

		private System.Windows.Forms.Label EnterLabel;
		private System.Windows.Forms.Label ConfirmEnterLabel;
		private System.Windows.Forms.Label YouMustLabel;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button OnlineButton;
		private System.Windows.Forms.Label PleaseWaitLabel;

		private CustomGridVirtual securityGrid;

		/// <summary>
		/// Set in OnLoad. Until then, picker changes reload securities but leave the grid's row
		/// count alone.
		/// </summary>
		private bool					load = false;
		private EditGrid editGrid1;
		private Column colSecurity;
		private Column colPrice;
		private Column colShares;
		
		/// <summary>
		/// Date of the existing valuation being viewed. SelectedDate uses it whenever focusRow is
		/// not 0.
		/// </summary>
		private DateTime				   sentDate;
		private JalmeTro.AppServices.ModelObserver maintenanceObserver;
		private System.ComponentModel.IContainer components;
		private JalmeTro.ClubAccounting.JALVEFEN.StripedGrid stripedGrid1;
		private CustomGridVirtual dateGrid;
		private Column colDate;
		/// <summary>
		/// Set only by the dated constructor and cleared after OnReloading first uses it, so the
		/// sent date is applied once.
		/// </summary>
		private bool sentDateSet;
		private bool updatingExistingValuation = false;
		private System.Collections.ArrayList ValDates;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label CurrentDateLabel;
		private System.Windows.Forms.Label CurrentDate;
		private System.Windows.Forms.Label PricesCameFromLabel;
		/// <summary>
		/// Row chosen in the date list: 0 means a new valuation dated by the picker, and n means
		/// ValDates[n-1].
		/// </summary>
		private int focusRow;
		private bool newVal = true; 

		public EnterDownloadSecurityValuations()
			: base(null)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		
		public EnterDownloadSecurityValuations(DesktopClub club, ProductMaintenance maintenance)
			: base(club)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			Maintenance = maintenance;
		}
		
		public EnterDownloadSecurityValuations(DesktopClub club, ProductMaintenance maintenance, DateTime date)
			: base(club)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			Maintenance = maintenance;
			sentDate = date;
			ShowButtons = true;
			sentDateSet = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}			

			base.Dispose( disposing );
		}

		public JalmeTro.AppServices.ProductMaintenance Maintenance
		{
			get 
			{
				return _maintenance;
			}
			set 
			{
				// Setting the observer's model at the same time as the field makes ModelChanged
				// track the new maintenance object.
				maintenanceObserver.Model = _maintenance = value;
			}
		}

		protected override void OnReloading(EventArgs e)
		{
			base.OnReloading(e);

			if (Club == null)
				return;
			ValDates = JalmeTro.ClubAccounting.ValuationDate.GetValuationDates(Club);
			// One extra row, because row 0 is the "New Valuation" entry and the saved dates start
			// at row 1.
			stripedGrid1.RowCount = ValDates.Count + 1;

			if (sentDateSet)
			{
				if (newVal)
				{
					dateTimePicker1.Enabled = false;
					button1.Enabled = true;
					focusRow = 1;
					CurrentDate.Text = sentDate.ToString("d");
					LoadSecurities(sentDate, false);

				}
				else
				{
					button1.Enabled = false;
					LoadSecurities(dateTimePicker1.Value, false);
				}
				sentDateSet = false;
			}
			else if (!updatingExistingValuation)
			{
				button1.Enabled = false;
				LoadSecurities(dateTimePicker1.Value,false);
			}
		
			ReloadGrid();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			load = true;
			// Called directly to set the download button's state before any model change arrives.
			// Maintenance must be set by now.
			maintenanceObserver_ModelChanged(null, null);
		}
		public void DoNotShowExistingValuations()
		{
			dateGrid.Visible = false;
			// Closes the 55-pixel gap left by the hidden date list.
			this.ConfirmEnterLabel.Left -= 55;
			this.securityGrid.Left -= 55;
			this.PleaseWaitLabel.Left -= 55;
			this.label1.Left -= 55;
			this.DateLabel.Left -= 55;
			this.dateTimePicker1.Left -= 55;
			this.OnlineButton.Left -= 55;

			CurrentDate.Visible = false;
			CurrentDateLabel.Visible = false;
		}

		public bool ShowButtons
		{
			set
			{
				OKButton.Visible = value;
				OKButton.Enabled = value;
				button1.Visible = value;
				button1.Enabled = value;
			}
			get
			{
				// Reads only the OK button, though the setter also changes the delete button.
				return OKButton.Visible;
			}
		}

		public void SaveData()
		{
			for (int i = 1; i < securityGrid.RowsCount; i++)
			{
				DesktopSecurity se = (DesktopSecurity)securities[i-1];
			}

			JalmeTro.ClubAccounting.ValuationDate.CreateValuation(Club, SelectedDate, securities);
			Club.Load();
		}

		private void LoadSecurities(DateTime date,bool online)
		{
			// Blank for a new valuation, because its date comes from the picker.
			CurrentDate.Text = this.focusRow == 0 ? "" : date.ToString("d");
			this.securities = this.Club.loadAllSecurities(date, online, 0, false);
			this.securities.Sort();
			if (online && this.Club.QuotesErrorMessage != "")
				MessageBox.Show("Error getting online quotes: " + this.Club.QuotesErrorMessage);

			ArrayList ArrayQuoteDates = new ArrayList();

			// Walks backward so that removing an item does not shift the ones still to be visited.
			for (int i = securities.Count-1; i >= 0; i--) {
				DesktopSecurity security = (DesktopSecurity)securities[i];
				// For a download, a price that is not an online quote and is not dated on the
				// requested day is cleared to 0, so the user sees it as missing.
				if (online && !security.is_online_quote && ( security.QuoteDate != date))
					security.price = 0;
				// Holdings below 0.0001 shares in either direction count as none and are dropped
				// from the list.
				if (Math.Abs(security.shares) < .0001) {
					securities.Remove(security);
				}	else {
					// Year 1 is the year of DateTime.MinValue, so unset quote dates are excluded.
					// Each distinct date is listed only once.
					if ((security.QuoteDate.Year > 1) && security.is_online_quote)
						{
						if (!ArrayQuoteDates.Contains(security.QuoteDate))
		          {
		          ArrayQuoteDates.Add(security.QuoteDate);
		          }
					  }                                      
				}
			}

      String PricesCameFrom = "";
      if (ArrayQuoteDates.Count > 0)      				
	      {
	      String QuoteDatesList = "";
	      foreach  (DateTime d in ArrayQuoteDates)
		      {
		        if (QuoteDatesList.Length > 0)
		          QuoteDatesList = QuoteDatesList + ",";
		        QuoteDatesList = QuoteDatesList + d.ToShortDateString();
		      }
                                                                                   
	      // For example, two quote dates give "...trading on 3/1/2024,3/4/2024". With no online
	      // quotes the label becomes empty.
	      PricesCameFrom = "* The prices shown come from the end of trading on " + QuoteDatesList;  

	      }
                                                                                                       
			this.PricesCameFromLabel.Text = PricesCameFrom;  

		}

		public void SetPickerDate(System.DateTime date)
		{
			dateTimePicker1.Value = date;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.EnterLabel = new System.Windows.Forms.Label();
			this.ConfirmEnterLabel = new System.Windows.Forms.Label();
			this.YouMustLabel = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.securityGrid = new JalmeTro.ClubAccounting.JALVEFEN.CustomGridVirtual();
			this.CancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.OnlineButton = new System.Windows.Forms.Button();
			this.PleaseWaitLabel = new System.Windows.Forms.Label();
			this.editGrid1 = new EditGrid();
			this.colSecurity = new Column();
			this.colShares = new Column();
			this.colPrice = new Column();
			this.maintenanceObserver = new JalmeTro.AppServices.ModelObserver(this.components);
			this.stripedGrid1 = new JalmeTro.ClubAccounting.JALVEFEN.StripedGrid();
			this.colDate = new Column();
			this.dateGrid = new JalmeTro.ClubAccounting.JALVEFEN.CustomGridVirtual();
			this.button1 = new System.Windows.Forms.Button();
			this.CurrentDateLabel = new System.Windows.Forms.Label();
			this.CurrentDate = new System.Windows.Forms.Label();
			this.PricesCameFromLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// EnterLabel
			// 
			this.EnterLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.EnterLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.EnterLabel.Location = new System.Drawing.Point(208, 8);
			this.EnterLabel.Name = "EnterLabel";
			this.EnterLabel.Size = new System.Drawing.Size(264, 24);
			this.EnterLabel.TabIndex = 0;
			this.EnterLabel.Text = "Enter/Edit Security Valuations";
			this.EnterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ConfirmEnterLabel
			// 
			this.ConfirmEnterLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.ConfirmEnterLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.ConfirmEnterLabel.Location = new System.Drawing.Point(168, 120);
			this.ConfirmEnterLabel.Name = "ConfirmEnterLabel";
			this.ConfirmEnterLabel.Size = new System.Drawing.Size(242, 24);
			this.ConfirmEnterLabel.TabIndex = 1;
			this.ConfirmEnterLabel.Text = "Confirm/Enter Valuations";
			// 
			// YouMustLabel
			// 
			this.YouMustLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.YouMustLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.YouMustLabel.Location = new System.Drawing.Point(144, 32);
			this.YouMustLabel.Name = "YouMustLabel";
			this.YouMustLabel.Size = new System.Drawing.Size(453, 24);
			this.YouMustLabel.TabIndex = 2;
			this.YouMustLabel.Text = "You must create a valuation statement prior to each club meeting.";
			this.YouMustLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.YouMustLabel.Visible = false;
			// 
			// DateLabel
			// 
			this.DateLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DateLabel.Location = new System.Drawing.Point(142, 59);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(165, 32);
			this.DateLabel.TabIndex = 4;
			this.DateLabel.Text = "Enter new valuation:";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.dateTimePicker1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker1.Location = new System.Drawing.Point(304, 64);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(152, 23);
			this.dateTimePicker1.TabIndex = 0;
			this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
			// 
			// securityGrid
			// 
			this.securityGrid.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.securityGrid.AutoSizeMinHeight = 10;
			this.securityGrid.AutoSizeMinWidth = 10;
			this.securityGrid.AutoStretchColumnsToFitWidth = false;
			this.securityGrid.AutoStretchRowsToFitHeight = false;
			this.securityGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.securityGrid.GridToolTipActive = true;
			this.securityGrid.Location = new System.Drawing.Point(176, 144);
			this.securityGrid.Name = "securityGrid";
			this.securityGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.securityGrid.Size = new System.Drawing.Size(400, 176);
			this.securityGrid.TabIndex = 3;
			this.securityGrid.SizeChanged += new System.EventHandler(this.securityGrid_SizeChanged);
			// 
			// CancelButton
			// 
			this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton.Enabled = false;
			this.CancelButton.Location = new System.Drawing.Point(504, 408);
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
			this.OKButton.Location = new System.Drawing.Point(368, 408);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(64, 24);
			this.OKButton.TabIndex = 4;
			this.OKButton.Text = "OK";
			this.OKButton.UseVisualStyleBackColor = false;
			this.OKButton.Visible = false;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.Location = new System.Drawing.Point(168, 366);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(553, 34);
			this.label1.TabIndex = 106;
			this.label1.Text = "Click in the table to enter or change the price of a security.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// OnlineButton
			// 
			this.OnlineButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.OnlineButton.BackColor = System.Drawing.SystemColors.Control;
			this.OnlineButton.Enabled = false;
			this.OnlineButton.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OnlineButton.Location = new System.Drawing.Point(464, 59);
			this.OnlineButton.Name = "OnlineButton";
			this.OnlineButton.Size = new System.Drawing.Size(133, 29);
			this.OnlineButton.TabIndex = 1;
			this.OnlineButton.Text = "Download Prices";
			this.OnlineButton.UseVisualStyleBackColor = false;
			this.OnlineButton.Click += new System.EventHandler(this.OnlineButton_Click);
			// 
			// PleaseWaitLabel
			// 
			this.PleaseWaitLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.PleaseWaitLabel.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PleaseWaitLabel.Location = new System.Drawing.Point(480, 88);
			this.PleaseWaitLabel.Name = "PleaseWaitLabel";
			this.PleaseWaitLabel.Size = new System.Drawing.Size(96, 40);
			this.PleaseWaitLabel.TabIndex = 110;
			this.PleaseWaitLabel.Text = "PLEASE WAIT";
			this.PleaseWaitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.PleaseWaitLabel.Visible = false;
			// 
			// editGrid1
			// 
			this.editGrid1.Columns.AddRange(new JalmeTro.ClubAccounting.JALVEFEN.Column[] {
            this.colSecurity,
            this.colShares,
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
			this.colSecurity.Text = "Security";
			// 
			// colShares
			// 
			this.colShares.AllowAllCharacters = false;
			this.colShares.Editable = false;
			this.colShares.IsLink = false;
			this.colShares.IsOverflow = false;
			this.colShares.NotSelectable = true;
			this.colShares.NotVisible = false;
			this.colShares.RightJustify = true;
			this.colShares.Text = "Shares";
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
			this.colPrice.Text = "Price";
			// 
			// maintenanceObserver
			// 
			this.maintenanceObserver.Controller = this;
			this.maintenanceObserver.View = this;
			this.maintenanceObserver.ModelChanged += new System.EventHandler(this.maintenanceObserver_ModelChanged);
			// 
			// stripedGrid1
			// 
			this.stripedGrid1.Columns.AddRange(new JalmeTro.ClubAccounting.JALVEFEN.Column[] {
            this.colDate});
			this.stripedGrid1.FormHost = null;
			this.stripedGrid1.Grid = this.dateGrid;
			this.stripedGrid1.Host = this;
			this.stripedGrid1.ScrollToBotton = false;
			this.stripedGrid1.GettingCellValue += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.stripedGrid1_GettingCellValue);
			this.stripedGrid1.CellKeyDown += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.stripedGrid1_CellKeyDown);
			this.stripedGrid1.CellKeyUp += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.stripedGrid1_CellKeyUp);
			this.stripedGrid1.CellClick += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.stripedGrid1_CellClick);
			// 
			// colDate
			// 
			this.colDate.AllowAllCharacters = false;
			this.colDate.Editable = false;
			this.colDate.IsLink = false;
			this.colDate.IsOverflow = true;
			this.colDate.NotSelectable = false;
			this.colDate.NotVisible = false;
			this.colDate.RightJustify = false;
			this.colDate.Text = "Select Date";
			// 
			// dateGrid
			// 
			this.dateGrid.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.dateGrid.AutoSizeMinHeight = 10;
			this.dateGrid.AutoSizeMinWidth = 10;
			this.dateGrid.AutoStretchColumnsToFitWidth = false;
			this.dateGrid.AutoStretchRowsToFitHeight = false;
			this.dateGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.dateGrid.GridToolTipActive = true;
			this.dateGrid.Location = new System.Drawing.Point(16, 16);
			this.dateGrid.Name = "dateGrid";
			this.dateGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.dateGrid.Size = new System.Drawing.Size(120, 408);
			this.dateGrid.TabIndex = 5;
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Location = new System.Drawing.Point(232, 408);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(120, 24);
			this.button1.TabIndex = 111;
			this.button1.Text = "Delete Valuation";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// CurrentDateLabel
			// 
			this.CurrentDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.CurrentDateLabel.Location = new System.Drawing.Point(416, 120);
			this.CurrentDateLabel.Name = "CurrentDateLabel";
			this.CurrentDateLabel.Size = new System.Drawing.Size(58, 24);
			this.CurrentDateLabel.TabIndex = 112;
			this.CurrentDateLabel.Text = "Date:";
			// 
			// CurrentDate
			// 
			this.CurrentDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.CurrentDate.Location = new System.Drawing.Point(480, 120);
			this.CurrentDate.Name = "CurrentDate";
			this.CurrentDate.Size = new System.Drawing.Size(96, 24);
			this.CurrentDate.TabIndex = 113;
			// 
			// PricesCameFromLabel
			// 
			this.PricesCameFromLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.PricesCameFromLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PricesCameFromLabel.Location = new System.Drawing.Point(176, 337);
			this.PricesCameFromLabel.Name = "PricesCameFromLabel";
			this.PricesCameFromLabel.Size = new System.Drawing.Size(408, 39);
			this.PricesCameFromLabel.TabIndex = 114;
			this.PricesCameFromLabel.Text = "Prices";
			// 
			// EnterDownloadSecurityValuations
			// 
			this.Controls.Add(this.PricesCameFromLabel);
			this.Controls.Add(this.OnlineButton);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.securityGrid);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.YouMustLabel);
			this.Controls.Add(this.ConfirmEnterLabel);
			this.Controls.Add(this.EnterLabel);
			this.Controls.Add(this.dateGrid);
			this.Controls.Add(this.CurrentDate);
			this.Controls.Add(this.CurrentDateLabel);
			this.Controls.Add(this.PleaseWaitLabel);
			this.HelpIndexKeyword = "Valuation Statement";
			this.Name = "EnterDownloadSecurityValuations";
			this.Section = ViewSection.Valuations;
			this.Size = new System.Drawing.Size(616, 448);
			this.ResumeLayout(false);

		}
		#endregion

		private void ReloadGrid() 
		{
			editGrid1.RowCount = securities.Count;
			// A new valuation starts with every price at 0, so values left over from the last date
			// loaded are not shown.
			if (focusRow == 0)
				ZeroPrices();
		}

		/// <summary>
		/// Resizes the grid without zeroing prices, so prices already typed in survive a cell edit.
		/// </summary>
		private void ReloadJustGrid()
		{
			editGrid1.RowCount = securities.Count;
		}

		private DateTime SelectedDate
		{
			get 
			{
				if (focusRow == 0)
					return dateTimePicker1.Value;
				else
					return sentDate;
			}
		}

		private void UpdatePrices() 
		{
			LoadSecurities(SelectedDate, true);
			editGrid1.RowCount = securities.Count;
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			bool zeroPrice = false;
			foreach (DesktopSecurity sec in securities)
			{
				if (sec.price == 0)
					zeroPrice = true;
			}
			// Declining the prompt cancels the save and leaves the prices unchanged.
			if (zeroPrice && MessageBox.Show(this, "One or more values above have a zero entered for the value.  Are you sure you want to record a zero value?", "Price is zero", MessageBoxButtons.YesNo) == DialogResult.No)
				return;

      foreach (DesktopSecurity sec in securities)
      {
        if (sec.price == 0)
        {
          // A confirmed zero is stored as 0.001. For example, a 0 entered for a security is saved
          // as 0.001.
          sec.price = .001;
        }                
      }
			
			// A disabled picker means an existing valuation is shown. The flag stops OnReloading
			// from reloading securities while SaveData runs.
			if (dateTimePicker1.Enabled == false)
				updatingExistingValuation = true;
			SaveData();
			MessageBox.Show(this,"Your club's data has been saved.");
			updatingExistingValuation = false;
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void OnlineButton_Click(object sender, System.EventArgs e)
		{
			PleaseWaitLabel.Visible = true;
			// Repaints at once so the wait label appears before the blocking download starts.
			this.Refresh();
			UpdatePrices();
			PleaseWaitLabel.Visible = false;
		}

		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
			LoadSecurities(dateTimePicker1.Value,false);
			if (load)
				ReloadGrid();
		}

		private void editGrid1_GettingCellValue(object sender, JalmeTro.ClubAccounting.JALVEFEN.CellEventArgs e)
		{
			DesktopSecurity page = (DesktopSecurity)securities[e.Row];
			if (e.Column == colSecurity)
				e.Value = page.cse_name;
			if (e.Column == colShares)
				e.Value = page.shares.ToString("N");
			if (e.Column == colPrice)
         e.Value = decimal.Parse(page.price.ToString("N"));
		}

		private void editGrid1_SettingCellValue(object sender, JalmeTro.ClubAccounting.JALVEFEN.CellEventArgs e)
		{
			if (e.Column == colPrice) 
      {
				((DesktopSecurity)securities[e.Row]).price = editGrid1.validateDouble(e.Value.ToString(), ((DesktopSecurity)securities[e.Row]).price);
      }
      // Only the row count is refreshed. ReloadGrid would zero every price while a new valuation
      // is open.
      ReloadJustGrid();
		}

		private void maintenanceObserver_ModelChanged(object sender, System.EventArgs e)
		{
			// The download button is enabled only when no check is running and the contract status
			// is Current.
			OnlineButton.Enabled = !Maintenance.IsChecking && Maintenance.ContractStatus == ContractStatus.Current;
		}

		private void stripedGrid1_GettingCellValue(object sender, JalmeTro.ClubAccounting.JALVEFEN.CellEventArgs e)
		{
			if (e.Column == colDate)
			{
				if (e.Row == 0)
				{ 
					e.Value = "New Valuation";
				}
				else
				{
					e.Value = ((DateTime)ValDates[e.Row-1]).ToString("d");
				}
			}
		}

		/// <summary>
		/// Row 0 unlocks the picker for a new valuation. Any other row fixes the date to the saved
		/// valuation and enables deletion.
		/// </summary>
		private void stripedGrid1_CellClick(object sender, JalmeTro.ClubAccounting.JALVEFEN.CellEventArgs e)
		{
			focusRow = e.Row;
			if (e.Row == 0)
			{
				dateTimePicker1.Enabled = true;
				button1.Enabled = false;
        newVal = true;
			}
			else
			{
				dateTimePicker1.Enabled = false;
				button1.Enabled = true;
				sentDate =  ((DateTime)ValDates[e.Row-1]);
        newVal = false;

			}
			LoadSecurities(SelectedDate, false);
			ReloadGrid();
		}

		private void securityGrid_SizeChanged(object sender, System.EventArgs e)
		{
			if (securities != null)
				editGrid1.RowCount = securities.Count;
		}

		void DeleteValuations()
		{
			if (DialogResult.Cancel == MessageBox.Show("Click OK to confirm the deletion of the selected valuations.\nOtherwise, click Cancel. ", "Confirm Deleted Transactions", MessageBoxButtons.OKCancel))
				return;
			foreach(SourceGrid2.RowInfo row in stripedGrid1.Grid.Selection.SelectedRows)
			{
				// Rows with index 0 and 1 are skipped. Any other selected row with index i deletes
				// ValDates[i-2].
				if ((row.Index != 0) && (row.Index != 1))
					Club.DeleteValuation(((DateTime)ValDates[row.Index-2]));
			}
			// Reloads the club and then this view, so the date list and grid show the valuations
			// that remain.
			Club.Load();
			Reload();
		}

		void DeleteOneValuation(DateTime date)
		{
			if (DialogResult.Cancel == MessageBox.Show("Click OK to confirm the deletion of the selected valuations.\nOtherwise, click Cancel. ", "Confirm Deleted Transactions", MessageBoxButtons.OKCancel))
				return;
			Club.DeleteValuation(date);
			Club.Load();
			Reload();
		}
		private void stripedGrid1_CellKeyDown(object sender, JalmeTro.ClubAccounting.JALVEFEN.CellEventArgs e)
		{
			KeyEventArgs key = (e.EventArgs as KeyEventArgs);
			switch (key.KeyCode)
			{
				case Keys.Delete:
					DeleteValuations();
					break;
				case Keys.Back:
					DeleteValuations();
					break;
				case Keys.Home:
					stripedGrid1.Home();
					break;
				case Keys.End:
					stripedGrid1.End();
					break;
			}
		}

		private void stripedGrid1_CellKeyUp(object sender, JalmeTro.ClubAccounting.JALVEFEN.CellEventArgs e)
		{
			KeyEventArgs key = (e.EventArgs as KeyEventArgs);
			switch (key.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
					// Arrow keys are handled like a click, so the securities grid follows the
					// keyboard selection.
					stripedGrid1_CellClick(sender, e);
					break;
			}
		}

		void ZeroPrices()
		{
			foreach (DesktopSecurity page in securities)
			{
				page.price = 0;
			}
			
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// With rows selected in the date list, those are deleted. Otherwise only the valuation
			// at sentDate is deleted.
			if (stripedGrid1.Grid.Selection.Count > 0)
				DeleteValuations();
			else
				DeleteOneValuation(sentDate);
		}

	}
}
