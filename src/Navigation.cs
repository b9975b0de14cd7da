using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using JalmeTro.AppServices;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// The main control of ClubAccountingForm: it hosts one screen (content) at a time as its direct
	/// child, passes the commands nobody else handles to that screen, and handles the menu commands
	/// of the program (Navigation.X in MainMenu.xml). It shows the current club's home page at start
	/// and whenever a screen closes with no screen of its own section to go back to.
	/// </summary>
	public class Navigation : UserControl, IContentHost, IResponder
	{
		private ClubManager clubManager;
		private ContentControl content;
		private ProductMaintenance maintenance = new ProductMaintenance();

		public Navigation(ClubManager clubManager)
		{
			this.clubManager = clubManager;
			Name = "Navigation";
		}

		/// <summary>
		/// The Club section's screen is shown once the window exists and has its size: a screen
		/// fills itself when it is created (the home page's grid lays out its columns then), is
		/// told its host after that, and places its parts by the size it is given.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			BeginInvoke((MethodInvoker)delegate
			{
				if (content == null)
					Content = SectionScreen(ViewSection.Club);
			});
		}

		/// <summary>A new activation object of this product, for the caller to fill in and check.</summary>
		public static ProductActivation CreateActivation()
		{
			return new ProductActivation();
		}

		/// <summary>The maintenance contract of the program.</summary>
		public ProductMaintenance Maintenance
		{
			get { return maintenance; }
		}

		/// <summary>The club being worked on.</summary>
		public DesktopClub CurrentClub
		{
			get { return clubManager.CurrentClub; }
		}

		/// <summary>
		/// True when the automatic update check at start may run: updates come with a valid
		/// maintenance contract.
		/// </summary>
		public bool AllowUpdateCheck
		{
			get { return maintenance.ContractStatus == ContractStatus.Valid; }
		}

		#region IContentHost Members

		/// <summary>
		/// The screen shown. The old screen is asked to let go first (it may refuse); null shows
		/// the screen of the old one's section, or the Club section's.
		/// </summary>
		public ContentControl Content
		{
			get { return content; }
			set
			{
				ContentControl old = content;
				if (value == old)
					return;
				ViewSection section = ViewSection.Club;
				if (old != null)
				{
					section = old.Section;
					if (!((IContentPrivate)old).AssignHost(null))
						return;
					Controls.Remove(old);
				}
				if (value == null)
					value = SectionScreen(section) ?? SectionScreen(ViewSection.Club);
				content = value;
				value.Dock = DockStyle.Fill;
				Controls.Add(value);
				((IContentPrivate)value).AssignHost(this);
				value.Focus();
			}
		}

		#endregion

		#region IResponder Members

		public object Delegate
		{
			get { return null; }
		}

		public object NextResponder
		{
			get { return Parent; }
		}

		public object LatentResponder
		{
			get { return content; }
		}

		#endregion

		/// <summary>
		/// The screen of a section for the current club (the Club section's is the home page).
		/// </summary>
		private ContentControl SectionScreen(ViewSection section)
		{
			switch (section)
			{
				case ViewSection.Club:
					return new MainScreen(CurrentClub);
				case ViewSection.Securities:
					return new ViewEditSecurities(CurrentClub);
				case ViewSection.Members:
					return new MemberList(CurrentClub);
				case ViewSection.Valuations:
					return new ViewDeleteValuations(CurrentClub, true, Maintenance);
				case ViewSection.Transactions:
					return new ViewEditDeleteTransactions(CurrentClub);
			}
			return null;
		}

		/// <summary>The View items: e.Parameter names the section to show.</summary>
		private void View(object sender, CommandEventArgs e)
		{
			Content = SectionScreen((ViewSection)Enum.Parse(typeof(ViewSection), (string)e.Parameter));
		}

		private void ViewStatus(object sender, CommandEventArgs e)
		{
			ViewSection section = (ViewSection)Enum.Parse(typeof(ViewSection), (string)e.Parameter);
			e.Checked = content != null && content.Section == section;
		}

		/// <summary>Adds something new to the section shown: a member, a security, a valuation, a transaction, or a club.</summary>
		private void NewThing(object sender, CommandEventArgs e)
		{
			if (content.Section == ViewSection.Members)
			{
				AddMember();
			}
			else if (content.Section == ViewSection.Valuations)
			{
				EnterValuation(sender, e);
			}
			else if (content.Section == ViewSection.Transactions)
			{
				NewTransaction(sender, e);
			}
			else if (content.Section == ViewSection.Securities)
			{
				using (FormAddEditSecurity dialog = new FormAddEditSecurity(CurrentClub))
				{
					dialog.ShowDialog(FindForm());
				}
			}
			else
			{
				Content = new ClubManagerCtrl(clubManager);
			}
		}

		private void NewThingStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = content != null;
		}

		#region Members

		/// <summary>Adds a member (NewThing in the Members section).</summary>
		private void AddMember()
		{
			using (AddEditMemberDataForm dialog = new AddEditMemberDataForm(CurrentClub, -1))
			{
				dialog.ShowDialog(FindForm());
			}
		}

		/// <summary>Enters the members' deposits (payments and fees).</summary>
		private void EnterDeposits(object sender, CommandEventArgs e)
		{
			Content = new AddEnterMemberDeposits(CurrentClub);
		}

		/// <summary>Lists a member's transactions (or all members') to edit or delete them.</summary>
		private void EditMemberTransactions(object sender, CommandEventArgs e)
		{
			Content = new ViewEditDeleteMemberTransactions(CurrentClub, true);
		}

		/// <summary>Starts a member's withdrawal.</summary>
		private void WithdrawMember(object sender, CommandEventArgs e)
		{
			ShowWithdrawMember(false);
		}

		private void ShowWithdrawMember(bool full)
		{
			WithdrawMember screen = new WithdrawMember();
			screen.Club = CurrentClub;
			screen.ShowButtons = true;
			screen.IsFull = full;
			Content = screen;
		}

		/// <summary>Pays out a pending withdrawal.</summary>
		private void CompleteWithdrawal(object sender, CommandEventArgs e)
		{
			Content = new PendingWithdrawals(CurrentClub);
		}

		/// <summary>Allocates the year's income and expenses to the members.</summary>
		private void AllocateIncome(object sender, CommandEventArgs e)
		{
			DistributeCtrl screen = new DistributeCtrl(CurrentClub);
			screen.Section = ViewSection.Members;
			Content = screen;
		}

		/// <summary>Dissolving the club pays every member out: it starts a full withdrawal once the user confirms.</summary>
		private void DissolveClub(object sender, CommandEventArgs e)
		{
			if (MessageBox.Show(FindForm(), "To dissolve the club, withdraw each member in full. Do you want to start a full withdrawal now?",
				"Dissolve Club", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				ShowWithdrawMember(true);
			}
		}

		#endregion

		#region Valuations

		/// <summary>The valuation screen for a new valuation, or one chosen from the list of dates.</summary>
		private void EnterValuation(object sender, CommandEventArgs e)
		{
			EnterDownloadSecurityValuations screen = new EnterDownloadSecurityValuations(CurrentClub, Maintenance);
			screen.ShowButtons = true;
			Content = screen;
		}

		/// <summary>The search for valuations by security and dates; its OK lists them.</summary>
		private void SearchValuations(object sender, CommandEventArgs e)
		{
			Content = SectionScreen(ViewSection.Valuations);
		}

		/// <summary>Reconciles this year's records of the first cash account (another can be picked) with a statement; Done closes it.</summary>
		private void Reconcile(object sender, CommandEventArgs e)
		{
			ReconcileAccounts screen = new ReconcileAccounts();
			screen.Init(CurrentClub, 0, true, DateTime.Now.Year, null);
			Content = screen;
		}

		/// <summary>Opens the web quote page of the security the user picks, as the home page's quote link does.</summary>
		private void StockQuote(object sender, CommandEventArgs e)
		{
			using (StockQuoteDialog dialog = new StockQuoteDialog(CurrentClub))
			{
				if (dialog.ShowDialog(FindForm()) != DialogResult.OK || dialog.Symbol == "")
					return;
				string url = "http://www.stocks.example/stocks/" + Web.URI.Escape(dialog.Symbol) + "/default.aspx";
				Process.Start(new ProcessStartInfo(url));
			}
		}

		#endregion

		#region Transactions

		/// <summary>A new transaction of the current club, with its OK and Cancel buttons.</summary>
		private void NewTransaction(object sender, CommandEventArgs e)
		{
			NewTransaction screen = new NewTransaction();
			screen.TDelegate = new TransactionDelegate(CurrentClub);
			screen.ButtonsVisible = true;
			Content = screen;
		}

		/// <summary>The transaction search, whose results list edits and deletes them.</summary>
		private void SearchTransactions(object sender, CommandEventArgs e)
		{
			Content = new ViewEditDeleteTransactions(CurrentClub);
		}

		/// <summary>The club's cash accounts, where one is added or edited.</summary>
		private void CashAccounts(object sender, CommandEventArgs e)
		{
			Content = new CashAccountList(CurrentClub);
		}

		#endregion

		private void ImportData(object sender, CommandEventArgs e)
		{
			using (ImportDialog dialog = new ImportDialog(CurrentClub))
			{
				dialog.ShowDialog(FindForm());
			}
		}

		private void ExportData(object sender, CommandEventArgs e)
		{
			ExportData();
		}

		/// <summary>Exports (backs up) the current club's data to a file the user picks.</summary>
		public void ExportData()
		{
			using (ExportDataDialog dialog = new ExportDataDialog(CurrentClub))
			{
				dialog.ShowDialog(FindForm());
			}
		}

		/// <summary>Removes every record of the current club once the user confirms.</summary>
		private void ClearData(object sender, CommandEventArgs e)
		{
			if (MessageBox.Show(FindForm(), "Are you sure you want to remove all of the records of “" + CurrentClub.Name
				+ "”? Its members, securities, cash accounts and transactions will be deleted.\r\n\r\n"
				+ "You may want to export your data first.", "Clear Data", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				CurrentClub.ClearData();
			}
		}

		/// <summary>The club manager: switch to, add or delete a club.</summary>
		private void SwitchClub(object sender, CommandEventArgs e)
		{
			Content = new ClubManagerCtrl(clubManager);
		}

		private void Settings(object sender, CommandEventArgs e)
		{
			using (SettingsDialog dialog = new SettingsDialog(CurrentClub))
			{
				dialog.ShowDialog(FindForm());
			}
		}

		/// <summary>Registers the current club's copy of the program with its serial number.</summary>
		private void Register(object sender, CommandEventArgs e)
		{
			ProductActivation activation = CreateActivation();
			activation.SerialNumber = CurrentClub.ClubData.clubSerialNum;
			activation.GroupName = CurrentClub.Name;
			using (ClubAccountingRegistrationDialog dialog = new ClubAccountingRegistrationDialog(activation, CurrentClub))
			{
				dialog.ShowDialog(FindForm());
			}
		}

		private void CheckForUpdates(object sender, CommandEventArgs e)
		{
			CheckForUpdates(true);
		}

		/// <summary>
		/// Asks the update server for updates; downloads them and hands over to the bootstrapper,
		/// which applies them, when there are some. The outcome is told only when tell is set (a
		/// check the user asked for).
		/// </summary>
		public void CheckForUpdates(bool tell)
		{
			JALVEFENUpdate update = new JALVEFENUpdate();
			update.Synchronize = true;
			Cursor = Cursors.WaitCursor;
			update.CheckForUpdates();
			if (update.Result == UpdateResult.UpdatesAvailable)
			{
				update.DownloadFolder = Path.Combine(Application.StartupPath, "patches");
				update.Download();
				if (update.Result == UpdateResult.UpdatesAvailable)
				{
					Process bootstrapper = new Process();
					bootstrapper.StartInfo.FileName = Path.Combine(Application.StartupPath, "bin\\Bootstrapper.exe");
					bootstrapper.StartInfo.Arguments = "\"" + Application.ExecutablePath + "\"";
					bootstrapper.StartInfo.WorkingDirectory = update.DownloadFolder;
					bootstrapper.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
					bootstrapper.Start();
					FindForm().Close();
					return;
				}
			}
			Cursor = Cursors.Default;
			if (!tell)
				return;
			string why;
			switch (update.Result)
			{
				case UpdateResult.InformationalMessage:
					why = "There are no updates available at this time.";
					break;
				case UpdateResult.NetworkError:
					why = "Could not connect to the update server. Please temporarily disable your Internet firewall.";
					break;
				case UpdateResult.NameError:
					why = "Could not resolve update server name. Please ensure that you are connected to the Internet.";
					break;
				default:
					why = "Error communicating with update server - " + update.Message + ".";
					break;
			}
			MessageBox.Show(FindForm(), why, "Check for Updates");
		}

		#region Wizards

		/// <summary>The monthly meeting preparation wizard, for the current club.</summary>
		private void PrepareForMeeting(object sender, CommandEventArgs e)
		{
			using (FormMonthlyPreMeetingWizard wizard = new FormMonthlyPreMeetingWizard(CurrentClub, Maintenance))
			{
				wizard.ShowDialog(FindForm());
			}
		}

		/// <summary>The monthly meeting wrap-up wizard, for the current club.</summary>
		private void WrapUpMeeting(object sender, CommandEventArgs e)
		{
			using (FormMonthlyPostMeetingWizard wizard = new FormMonthlyPostMeetingWizard(CurrentClub))
			{
				wizard.ShowDialog(FindForm());
			}
		}

		/// <summary>The year-end wizard, which closes the last calendar year of the current club.</summary>
		private void YearEndTasks(object sender, CommandEventArgs e)
		{
			using (FormYearEndWizard wizard = new FormYearEndWizard(CurrentClub, Maintenance))
			{
				wizard.ShowDialog(FindForm());
			}
		}

		#endregion

		#region Reports

		// The report screens: each query screen asks for its report's choices; the reports without
		// one show at once for the plainest choices, from the start of the year to today.

		private void ValuationStatementReport(object sender, CommandEventArgs e)
		{
			Content = new ReportControls.ValuationStatementQuery(CurrentClub);
		}

		private void UnitsLedgerReport(object sender, CommandEventArgs e)
		{
			Content = new ReportControls.IndividualValuationQuery(CurrentClub);
		}

		private void SecurityHistoryReport(object sender, CommandEventArgs e)
		{
			Content = new ReportControls.SecurityTransactionsHistoryQuery(CurrentClub);
		}

		private void TransactionsSummaryReport(object sender, CommandEventArgs e)
		{
			Content = new ReportControls.TransactionsSummaryQuery(CurrentClub);
		}

		private void JournalLedgerReport(object sender, CommandEventArgs e)
		{
			Content = new ReportControls.CompleteJournalLedgerQuery(CurrentClub);
		}

		private void AddressLabelsReport(object sender, CommandEventArgs e)
		{
			Content = new ReportControls.AddressLabelsQuery(CurrentClub);
		}

		private void ExportMemberAddresses(object sender, CommandEventArgs e)
		{
			Content = new ReportControls.ExportMemberAddressesQuery(CurrentClub);
		}

		private static DateTime YearStart
		{
			get { return new DateTime(DateTime.Today.Year, 1, 1); }
		}

		/// <summary>The club's assets as of today, as a bar chart.</summary>
		private void ClubAssetsReport(object sender, CommandEventArgs e)
		{
			Content = new ReportControls.ClubAssetsControl(CurrentClub, new ReportsDelegate(CurrentClub).GetClubAssetsData(DateTime.Today, null),
				true, true, true, 0, 0);
		}

		/// <summary>The club's assets as of today, as a pie chart.</summary>
		private void ClubAssetsPieReport(object sender, CommandEventArgs e)
		{
			Content = new ReportControls.ClubAssetsControl(CurrentClub, new ReportsDelegate(CurrentClub).GetClubAssetsData(DateTime.Today, null),
				true, false, true, 0, 0);
		}

		/// <summary>The allocation of income and expenses of the last year allocated.</summary>
		private void AllocationReport(object sender, CommandEventArgs e)
		{
			int year = new ReportsDelegate(CurrentClub).LastAllocatedYear;
			if (year == 0)
			{
				MessageBox.Show(FindForm(), "No year's income and expenses have been allocated yet: the year-end tasks allocate them.", "Allocation Report");
				return;
			}
			Content = new ReportControls.AllocationIncomeControl(new ReportsDelegate(CurrentClub).GetAllocationIncomeData(year, null),
				CurrentClub, new DateTime(year, 12, 31), true);
		}

		/// <summary>The performance of a security picked in a small dialog, from the start of the year to today.</summary>
		private void SecurityPerformanceReport(object sender, CommandEventArgs e)
		{
			System.Collections.ArrayList ids = CurrentClub.GetSecurityIdList();
			using (Form dialog = new Form())
			{
				ComboBox securities = new ComboBox();
				securities.DropDownStyle = ComboBoxStyle.DropDownList;
				securities.SetBounds(12, 12, 260, 26);
				foreach (int id in ids)
					securities.Items.Add(CurrentClub.GetSecurityData(id).cse_name);
				Button ok = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(116, 48, 75, 30);
				Button cancel = new Button();
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(197, 48, 75, 30);
				dialog.Text = "Security Performance";
				dialog.Font = new System.Drawing.Font("Trebuchet MS", 10F);
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				dialog.MinimizeBox = dialog.MaximizeBox = dialog.ShowInTaskbar = false;
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.ClientSize = new System.Drawing.Size(284, 90);
				dialog.Controls.AddRange(new Control[] { securities, ok, cancel });
				dialog.AcceptButton = ok;
				dialog.CancelButton = cancel;
				if (ids.Count > 0)
					securities.SelectedIndex = 0;
				if (dialog.ShowDialog(FindForm()) != DialogResult.OK || securities.SelectedIndex < 0)
					return;
				int security = (int)ids[securities.SelectedIndex];
				Content = new ReportControls.SecurityPerformanceControl(CurrentClub,
					new ReportsDelegate(CurrentClub).GetSecurityPerformanceData(security, YearStart, DateTime.Today, null),
					YearStart, DateTime.Today, security, true, 0, 0, true);
			}
		}

		private void CapitalGainsReport(object sender, CommandEventArgs e)
		{
			Content = new ReportControls.ClubCapitalGainsControl(new ReportsDelegate(CurrentClub).GetClubCapitalGainsData(YearStart, DateTime.Today, null),
				CurrentClub, true);
		}

		private void ExpensesReport(object sender, CommandEventArgs e)
		{
			Content = new ReportControls.ClubExpensesControl(new ReportsDelegate(CurrentClub).GetClubExpensesData(YearStart, DateTime.Today, null),
				CurrentClub, true);
		}

		private void SecurityDividendsReport(object sender, CommandEventArgs e)
		{
			Content = new ReportControls.SecurityDividendsControl(CurrentClub,
				new ReportsDelegate(CurrentClub).GetSecurityDividendsData(YearStart, DateTime.Today, null), YearStart, DateTime.Today, true, true);
		}

		#endregion
	}
}
