/*
 * Shows a club's home page: header labels with the club name, serial number and maintenance
 * status, a totals panel, and a virtual grid with one row per portfolio security. OnReloading
 * fills the labels from the club's data, sets the grid's row count and reruns the maintenance
 * handler. The grid then pulls each cell's text through GettingCellValue, and clicks go either to
 * a transaction view or to an external page. The maintenance object comes from a Navigation host,
 * and its observer updates the status label, shows at most one expiry popup per screen instance,
 * and may reload the club with online prices.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using SourceGrid2;
	
	using JalmeTro.Util;
	using JalmeTro.Web;
	using JalmeTro.AppServices;
	using JalmeTro.ClubAccounting.Desktop;

	internal class MainScreen : ClubContentControl
	{
		private CustomGridVirtual portfolioGrid;
		/// <summary>
		/// Replaced on each reload. Grid row indexes point straight into its Securities list, so it
		/// must be set before the grid asks for any cell.
		/// </summary>
		private ClubData clubData;

		/// <summary>
		/// Backing field for Maintenance. It stays null whenever the host is not a Navigation.
		/// </summary>
		private ProductMaintenance maintenance;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label unitValue;
		private System.Windows.Forms.Label portfolioValue;
		private System.Windows.Forms.Label cash;
		private System.Windows.Forms.Label unitValueLabel;
		private System.Windows.Forms.Label portfolioValueLabel;
		private System.Windows.Forms.Label cashLabel;
		private System.Windows.Forms.Label securityTotalsLabel;
		private System.Windows.Forms.Label securityTotals;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox logo;
		private System.Windows.Forms.Label clubPortfolioLabel;
		private System.Windows.Forms.Label status;
		private System.Windows.Forms.Label clubSerialNumLabel;
		private System.Windows.Forms.Label clubSerialNum;
		private System.Windows.Forms.Label clubName;
		private GridNaturalSizer gridSizer;
		private JalmeTro.AppServices.FlowLayout flow;
		private MainPageGridImage mainPageGrid1;
		private Column colImage;
		private Column colSymbol;
		private Column colShares;
		private Column colValuation;
		private ModelObserver maintenanceObserver;
		private System.Windows.Forms.Label label1;
		private Column colValue;
		/// <summary>
		/// Set after the first expiry popup, so later model changes or reloads on this instance
		/// never show it again.
		/// </summary>
		private bool expiration_popup_already_shown = false;

		public MainScreen(DesktopClub club) : base(club)
		{
			InitializeComponent();

			logo.Image = Image.FromStream(
				typeof(MainScreen).Assembly.GetManifestResourceStream(
				"JalmeTro.ClubAccounting.JALVEFEN.logo.png"));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void OnHostChanged(EventArgs e)
		{
			base.OnHostChanged(e);

			ProductMaintenance maint = null;

			// Only a Navigation host supplies maintenance. Any other host, or none, sets it to
			// null, which the status handler shows as an empty status.
			Navigation nav = Host as Navigation;
			if (nav != null)
			{
				maint = nav.Maintenance;
			}
			Maintenance = maint;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.portfolioGrid = new CustomGridVirtual();
			this.panel1 = new System.Windows.Forms.Panel();
			this.unitValue = new System.Windows.Forms.Label();
			this.portfolioValue = new System.Windows.Forms.Label();
			this.cash = new System.Windows.Forms.Label();
			this.unitValueLabel = new System.Windows.Forms.Label();
			this.portfolioValueLabel = new System.Windows.Forms.Label();
			this.cashLabel = new System.Windows.Forms.Label();
			this.securityTotalsLabel = new System.Windows.Forms.Label();
			this.securityTotals = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.logo = new System.Windows.Forms.PictureBox();
			this.clubPortfolioLabel = new System.Windows.Forms.Label();
			this.status = new System.Windows.Forms.Label();
			this.clubSerialNumLabel = new System.Windows.Forms.Label();
			this.clubSerialNum = new System.Windows.Forms.Label();
			this.clubName = new System.Windows.Forms.Label();
			this.gridSizer = new GridNaturalSizer(this.components);
			this.flow = new JalmeTro.AppServices.FlowLayout(this.components);
			this.mainPageGrid1 = new JalmeTro.ClubAccounting.JALVEFEN.MainPageGridImage();
			this.colImage = new Column();
			this.colSymbol = new Column();
			this.colShares = new Column();
			this.colValuation = new Column();
			this.colValue = new Column();
			this.maintenanceObserver = new JalmeTro.AppServices.ModelObserver(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
			this.SuspendLayout();
			// 
			// portfolioGrid
			// 
			this.portfolioGrid.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.portfolioGrid.AutoSizeMinHeight = 10;
			this.portfolioGrid.AutoSizeMinWidth = 10;
			this.portfolioGrid.AutoStretchColumnsToFitWidth = false;
			this.portfolioGrid.AutoStretchRowsToFitHeight = false;
			this.portfolioGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.portfolioGrid.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.portfolioGrid.GridToolTipActive = true;
			this.portfolioGrid.Location = new System.Drawing.Point(-4, 136);
			this.portfolioGrid.Name = "portfolioGrid";
			this.portfolioGrid.Size = new System.Drawing.Size(480, 0);
			this.portfolioGrid.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.PageDownUp) 
				| SourceGrid2.GridSpecialKeys.Enter) 
				| SourceGrid2.GridSpecialKeys.Escape) 
				| SourceGrid2.GridSpecialKeys.Tab)));
			this.portfolioGrid.TabIndex = 15;
			// 
			// panel1
			// 
			this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.panel1.Controls.Add(this.unitValue);
			this.panel1.Controls.Add(this.portfolioValue);
			this.panel1.Controls.Add(this.cash);
			this.panel1.Controls.Add(this.unitValueLabel);
			this.panel1.Controls.Add(this.portfolioValueLabel);
			this.panel1.Controls.Add(this.cashLabel);
			this.panel1.Controls.Add(this.securityTotalsLabel);
			this.panel1.Controls.Add(this.securityTotals);
			this.panel1.Location = new System.Drawing.Point(0, 136);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(512, 112);
			this.panel1.TabIndex = 25;
			// 
			// unitValue
			// 
			this.unitValue.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.unitValue.Location = new System.Drawing.Point(400, 80);
			this.unitValue.Name = "unitValue";
			this.unitValue.Size = new System.Drawing.Size(128, 17);
			this.unitValue.TabIndex = 31;
			this.unitValue.Text = "$UnitValue";
			this.unitValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// portfolioValue
			// 
			this.portfolioValue.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.portfolioValue.Location = new System.Drawing.Point(400, 56);
			this.portfolioValue.Name = "portfolioValue";
			this.portfolioValue.Size = new System.Drawing.Size(128, 17);
			this.portfolioValue.TabIndex = 30;
			this.portfolioValue.Text = "$PortfolioValue";
			this.portfolioValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cash
			// 
			this.cash.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.cash.Location = new System.Drawing.Point(400, 32);
			this.cash.Name = "cash";
			this.cash.Size = new System.Drawing.Size(128, 17);
			this.cash.TabIndex = 29;
			this.cash.Text = "$Cash";
			this.cash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// unitValueLabel
			// 
			this.unitValueLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.unitValueLabel.Location = new System.Drawing.Point(220, 80);
			this.unitValueLabel.Name = "unitValueLabel";
			this.unitValueLabel.Size = new System.Drawing.Size(164, 17);
			this.unitValueLabel.TabIndex = 28;
			this.unitValueLabel.Text = "Unit Value";
			this.unitValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// portfolioValueLabel
			// 
			this.portfolioValueLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.portfolioValueLabel.Location = new System.Drawing.Point(129, 56);
			this.portfolioValueLabel.Name = "portfolioValueLabel";
			this.portfolioValueLabel.Size = new System.Drawing.Size(255, 17);
			this.portfolioValueLabel.TabIndex = 27;
			this.portfolioValueLabel.Text = "Portfolio Value";
			this.portfolioValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cashLabel
			// 
			this.cashLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.cashLabel.Location = new System.Drawing.Point(214, 32);
			this.cashLabel.Name = "cashLabel";
			this.cashLabel.Size = new System.Drawing.Size(170, 17);
			this.cashLabel.TabIndex = 26;
			this.cashLabel.Text = "Cash";
			this.cashLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// securityTotalsLabel
			// 
			this.securityTotalsLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.securityTotalsLabel.Location = new System.Drawing.Point(87, 8);
			this.securityTotalsLabel.Name = "securityTotalsLabel";
			this.securityTotalsLabel.Size = new System.Drawing.Size(297, 17);
			this.securityTotalsLabel.TabIndex = 25;
			this.securityTotalsLabel.Text = "Security Totals";
			this.securityTotalsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// securityTotals
			// 
			this.securityTotals.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.securityTotals.Location = new System.Drawing.Point(400, 8);
			this.securityTotals.Name = "securityTotals";
			this.securityTotals.Size = new System.Drawing.Size(128, 17);
			this.securityTotals.TabIndex = 24;
			this.securityTotals.Text = "$SecurityTotals";
			this.securityTotals.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.logo);
			this.panel2.Controls.Add(this.clubPortfolioLabel);
			this.panel2.Controls.Add(this.status);
			this.panel2.Controls.Add(this.clubSerialNumLabel);
			this.panel2.Controls.Add(this.clubSerialNum);
			this.panel2.Controls.Add(this.clubName);
			this.panel2.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(512, 136);
			this.panel2.TabIndex = 26;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.label1.Location = new System.Drawing.Point(-12, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(132, 17);
			this.label1.TabIndex = 41;
			this.label1.Text = "Maintenance:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// logo
			// 
			this.logo.Location = new System.Drawing.Point(352, 16);
			this.logo.Name = "logo";
			this.logo.Size = new System.Drawing.Size(136, 110);
			this.logo.TabIndex = 40;
			this.logo.TabStop = false;
			// 
			// clubPortfolioLabel
			// 
			this.clubPortfolioLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.clubPortfolioLabel.Location = new System.Drawing.Point(8, 112);
			this.clubPortfolioLabel.Name = "clubPortfolioLabel";
			this.clubPortfolioLabel.Size = new System.Drawing.Size(328, 24);
			this.clubPortfolioLabel.TabIndex = 35;
			this.clubPortfolioLabel.Text = "Club Portfolio";
			// 
			// status
			// 
			this.status.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.status.Location = new System.Drawing.Point(126, 56);
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(220, 17);
			this.status.TabIndex = 29;
			this.status.Text = "$Status";
			this.status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// clubSerialNumLabel
			// 
			this.clubSerialNumLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.clubSerialNumLabel.Location = new System.Drawing.Point(8, 32);
			this.clubSerialNumLabel.Name = "clubSerialNumLabel";
			this.clubSerialNumLabel.Size = new System.Drawing.Size(112, 17);
			this.clubSerialNumLabel.TabIndex = 27;
			this.clubSerialNumLabel.Text = "Serial #:";
			this.clubSerialNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// clubSerialNum
			// 
			this.clubSerialNum.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.clubSerialNum.Location = new System.Drawing.Point(126, 32);
			this.clubSerialNum.Name = "clubSerialNum";
			this.clubSerialNum.Size = new System.Drawing.Size(200, 17);
			this.clubSerialNum.TabIndex = 26;
			this.clubSerialNum.Text = "$SerialNum";
			this.clubSerialNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// clubName
			// 
			this.clubName.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.clubName.Location = new System.Drawing.Point(8, 0);
			this.clubName.Name = "clubName";
			this.clubName.Size = new System.Drawing.Size(352, 32);
			this.clubName.TabIndex = 25;
			this.clubName.Text = "$ClubName";
			this.clubName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gridSizer
			// 
			this.gridSizer.Grid = this.portfolioGrid;
			// 
			// flow
			// 
			this.flow.Margin = 0;
			this.flow.Padding = 0;
			this.flow.Parent = this;
			// 
			// mainPageGrid1
			// 
			this.mainPageGrid1.Columns.AddRange(new Column[] {
																			 this.colImage,
																			 this.colSymbol,
																			 this.colShares,
																			 this.colValuation,
																			 this.colValue});
			this.mainPageGrid1.FormHost = null;
			this.mainPageGrid1.Grid = this.portfolioGrid;
			this.mainPageGrid1.Host = this;
			this.mainPageGrid1.ScrollToBotton = false;
			this.mainPageGrid1.GettingCellValue += new CellEventHandler(this.mainPageGrid1_GettingCellValue);
			this.mainPageGrid1.CellClick += new CellEventHandler(this.mainPageGrid1_CellClick);
			// 
			// colImage
			// 
			this.colImage.AllowAllCharacters = false;
			this.colImage.Editable = false;
			this.colImage.IsLink = true;
			this.colImage.IsOverflow = true;
			this.colImage.NotSelectable = true;
			this.colImage.NotVisible = false;
			this.colImage.RightJustify = false;
			this.colImage.Text = null;
			// 
			// colSymbol
			// 
			this.colSymbol.AllowAllCharacters = false;
			this.colSymbol.Editable = false;
			this.colSymbol.IsLink = true;
			this.colSymbol.IsOverflow = true;
			this.colSymbol.NotSelectable = true;
			this.colSymbol.NotVisible = false;
			this.colSymbol.RightJustify = false;
			this.colSymbol.Text = "Symbol";
			// 
			// colShares
			// 
			this.colShares.AllowAllCharacters = false;
			this.colShares.Editable = false;
			this.colShares.IsLink = false;
			this.colShares.IsOverflow = true;
			this.colShares.NotSelectable = true;
			this.colShares.NotVisible = false;
			this.colShares.RightJustify = true;
			this.colShares.Text = "Shares";
			// 
			// colValuation
			// 
			this.colValuation.AllowAllCharacters = false;
			this.colValuation.Editable = false;
			this.colValuation.IsLink = false;
			this.colValuation.IsOverflow = true;
			this.colValuation.NotSelectable = true;
			this.colValuation.NotVisible = false;
			this.colValuation.RightJustify = true;
			this.colValuation.Text = "Last Valuation";
			// 
			// colValue
			// 
			this.colValue.AllowAllCharacters = false;
			this.colValue.Editable = false;
			this.colValue.IsLink = false;
			this.colValue.IsOverflow = true;
			this.colValue.NotSelectable = true;
			this.colValue.NotVisible = false;
			this.colValue.RightJustify = true;
			this.colValue.Text = "Market Value";
			// 
			// maintenanceObserver
			// 
			this.maintenanceObserver.Controller = this;
			this.maintenanceObserver.View = this;
			this.maintenanceObserver.ModelChanged += new System.EventHandler(this.maintenanceObserver_ModelChanged);
			// 
			// MainScreen
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.portfolioGrid);
			this.Controls.Add(this.panel1);
			this.HelpIndexKeyword = "Homepage";
			this.Name = "MainScreen";
			this.Size = new System.Drawing.Size(512, 248);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		protected override void OnReloading(EventArgs e)
		{
			base.OnReloading(e);

			clubData = Club.ClubData;
			clubName.Text = Club.Name;
			clubSerialNum.Text = clubData.clubSerialNum;
			// The "C" format gives currency text for the current culture.
			securityTotals.Text = clubData.SecurityTotals.ToString("C");
			cash.Text = clubData.Cash.ToString("C");
			portfolioValue.Text = clubData.PortfolioValue.ToString("C");
			unitValue.Text = clubData.UnitValue.ToString("C");

			// Called directly with the current maintenance as sender, so the sender check passes
			// and the status label refreshes without waiting for a model event.
			maintenanceObserver_ModelChanged(maintenance, EventArgs.Empty);

			// The virtual grid sizes itself from this count. With 5 securities it has rows 0 to 4,
			// and it fetches each cell on demand.
			mainPageGrid1.RowCount = clubData.Securities.Count;
			mainPageGrid1.Grid.PerformLayout();
			// The header reads "Current Price" once online prices have been downloaded.
			colValuation.Text = this.Club.ClubData.OnlinePricesDownloaded ? "Current Price" : "Last Valuation";
		}

		private ProductMaintenance Maintenance
		{
			get
			{
				return maintenance;
			}
			set
			{
				// Reassigning the same object does nothing. A new one is handed to the observer,
				// and SimulateChange lets the handler run for it at once.
				if (this.maintenance != value)
				{
					maintenanceObserver.Model = this.maintenance = value;
					maintenanceObserver.SimulateChange(EventArgs.Empty);
				}
			}
		}

		private void CellLinkClicked(object sender, CellEventArgs e)
		{
			// e.Row indexes the securities list directly, which matches the RowCount set in
			// OnReloading.
			ClubData.PortfolioData security = (ClubData.PortfolioData)clubData.Securities[e.Row];

			string symbol = ((Security)Club.GetSecurityData(security.SecurityId)).cse_symbol;

			TransactionList transactionList = new TransactionList();
			// A range from 1900 to now takes in every transaction for this one security. The new
			// grid then replaces this screen in the host.
			transactionList.startDate = new DateTime(1900, 1, 1);
			transactionList.endDate = DateTime.Now;
			transactionList.securityIds.Add(security.SecurityId);
            
			Host.Content = new ViewEditTransactionsGrid(Club, transactionList);
		}

		private void SCLinkClicked(object sender, CellEventArgs e)
		{
			ClubData.PortfolioData security = (ClubData.PortfolioData)clubData.Securities[e.Row];

			string symbol = ((Security)Club.GetSecurityData(security.SecurityId)).cse_symbol;


			string url = "http://www.stocks.example/stocks/" + Web.URI.Escape(symbol) + "/default.aspx";

			System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(url);
			// Process.Start with a URL opens it in the system's default handler.
			System.Diagnostics.Process.Start(info);
		}

		private void mainPageGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			ClubData.PortfolioData portfolio = (ClubData.PortfolioData)clubData.Securities[e.Row];

			// The image column has no branch, so its cell value is left unset here.
			if(e.Column == colSymbol)
			{
				e.Value = ((Security)this.Club.GetSecurityData(portfolio.SecurityId)).cse_symbol;
			}
			else if(e.Column == colShares)
			{
				e.Value = Format.Financial(portfolio.NumShares,4);
			}
			else if(e.Column == colValuation)
			{
				e.Value = portfolio.LastValuation.ToString("C");
			}
			else if(e.Column == colValue)
			{
				e.Value = portfolio.MarketValue.ToString("C");
			}
		}

		private void mainPageGrid1_CellClick(object sender, CellEventArgs e)
		{
			// Only the symbol and image columns act as links. Clicks on the other columns are
			// ignored.
			if(e.Column == colSymbol)
			{
				CellLinkClicked(sender, e);
			}
			else if (e.Column == colImage)
			{
				SCLinkClicked(sender, e);
			}
		}

		private void maintenanceObserver_ModelChanged(object sender, EventArgs e)
		{
			ProductMaintenance maint = Maintenance;
			string popupMessage = "";

			// Ignores notices from a model that is no longer current. When both are null the check
			// passes and the status is cleared.
			if (sender != maint)
				return;

			string status;
			if (maint == null)
			{
				status = "";
			}
			else
			{
				// A check in progress takes priority over whatever contract status is stored.
				if (maint.IsChecking)
				{
					status = "Confirming…";
				}
				else
				{
					switch (maint.ContractStatus)
					{
						case ContractStatus.Valid:
							System.Data.SqlTypes.SqlDateTime expires = maint.Expires;
							if (expires.IsNull)
							{
								status = "Valid";
							}
							else
							{
								status = "Valid through " + expires.Value.ToString("d");
								// Counts whole days until expiry. An expiry 45 days out gives 45
								// and no popup, while 29 days out triggers the warning.
								int days = (expires.Value - DateTime.Today).Days;
								if (days < 30)
								{
									// Giving this shameless plug only to the people that need it.
									popupMessage = "Your Club Accounting Maintenance will expire in " + days + " days.  " + 
										"\n\rMaintenance is necessary to keep your club up-to-date with current tax law. " +
										"\n\rMaintenance means that if you have any questions about the software, you can " +	
										"\n\rcontact us online or by telephone. Maintenance is required for software updates, " +
										"\n\rexporting data, and getting online stock quotes. " +
										"\n\r" +
										"\n\rTo renew, please call JalmeTro at 1-800-555-0100 " + 
										"\n\rOR " +	
										"\n\rSelect HELP > RENEW MAINTENANCE.";
								}
							}
							break;
						case ContractStatus.Expired:
							status = "Expired";
							// Giving this shameless plug only to the people that need it.
							popupMessage = "Your Club Accounting Maintenance has expired.  " + 
								"\n\r" +
								"\n\rMaintenance is necessary to keep your club up-to-date with current tax law. " +
								"\n\rMaintenance means that if you have any questions about the software, you can " +	
								"\n\rcontact us online or by telephone. Maintenance is required for software updates, " +
								"\n\rexporting data, and getting online stock quotes. " +
								"\n\r" +
								"\n\rTo renew, please call JalmeTro at 1-800-555-0100 " + 
								"\n\rOR " +	
								"\n\rSelect HELP > RENEW MAINTENANCE.";
							break;
						// Covers every contract status other than Valid and Expired.
						default:
							status = "Available when registered";
							break;
					}
				}
			}

			this.status.Text = status;

			// An empty message means no warning applies.
			if(popupMessage != "" && !expiration_popup_already_shown)
			{
				MessageBox.Show(popupMessage);
				this.expiration_popup_already_shown = true;
			}

			// Downloads only when the contract is valid, the option is on and prices have not yet
			// been downloaded. Setting the flag afterwards stops later model changes from
			// repeating the download.
			if (maint != null && maint.ContractStatus == ContractStatus.Valid && !Club.ClubData.OnlinePricesDownloaded && Club.AppOptions.HomePageDownloadsOnlinePrices)
			{
				// show progress dialog while online prices are being downloaded
				using (ReportProgressDialog dialog = new ReportProgressDialog())
				{
					dialog.Show();
					// The progress values are fixed steps. The using block disposes of the dialog
					// after Load returns.
					dialog.Progress(0.4d, "Downloading online prices..");

					Club.Load(/*force*/ true, /*download prices*/ Club.AppOptions.HomePageDownloadsOnlinePrices);
					Club.ClubData.OnlinePricesDownloaded = true;

					dialog.Progress(0.6d, "Done.");
				}
			}
		}
	} // class MainScreen
}
