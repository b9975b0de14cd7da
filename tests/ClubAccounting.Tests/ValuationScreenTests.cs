/*
 * Puts a Navigation in a shown form and opens its screens through CommandManager.Send, as the menu
 * bar would. It then drives them with mouse and key events raised by reflection on protected
 * Control methods. Click works out a cell's pixel position, Type opens the cell's editor and
 * commits with Enter, and Press answers message boxes by button text. Results are checked both on
 * the grids and in the club's stored valuations and reconciliations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using JalmeTro.AppServices;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.JALVEFEN;
using SourceGrid2;
using Xunit;
using static ClubAccounting.Tests.TestClubs;

namespace ClubAccounting.Tests
{
	/// <summary>
	/// The valuation and reconciliation screens, opened by their menu commands in Navigation and
	/// driven through their own grids and buttons.
	/// </summary>
	public class ValuationScreenTests : IDisposable
	{
		private readonly TestClubs clubs = new TestClubs();
		private readonly DesktopClub club;
		private readonly Form form = new Form();
		private readonly Navigation nav;
		private readonly CommandManager commands = new CommandManager();
		private readonly int bank, broker;

		public ValuationScreenTests()
		{
			ClubManager m = clubs.With("Test Club");
			club = m.CurrentClub;
			bank = TestClubs.Account(club, "Bank");
			broker = TestClubs.Account(club, "Broker");
			nav = new Navigation(m);
			nav.Dock = DockStyle.Fill;
			form.Size = new Size(800, 600);
			form.Controls.Add(nav);
			form.Show();
			commands.Form = form;
		}

		public void Dispose()
		{
			form.Dispose();
			clubs.Dispose();
		}

		private void Save(TransactionData.TransType type, DateTime date, int account, decimal amount)
		{
			// Records a plain cash transaction of the given type, date, account and amount.
			TransactionDelegate t = new TransactionDelegate(club);
			t.GetData().Type = type;
			t.GetData().Date = date;
			t.GetData().AccountIndex = account;
			t.GetData().Amount = amount;
			t.SaveToClub(null);
		}

		/// <summary>Ten shares of Alpha and twenty of Beta bought in January 2020.</summary>
		private void BuyTwoSecurities()
		{
			// The 5000 opening balance in the broker account pays for both purchases.
			Save(TransactionData.TransType.BeginningBalanceMoneyAccount, new DateTime(2020, 1, 1), broker, 5000);
			foreach (string name in new[] { "Alpha", "Beta" })
			{
				TransactionDelegate t = new TransactionDelegate(club);
				TransactionData d = t.GetData();
				d.Type = TransactionData.TransType.BuySecurity;
				d.Date = new DateTime(2020, 1, 2);
				d.AccountIndex = broker;
				d.SecurityIndex = Security(club, name);
				d.NumShares = name == "Alpha" ? 10 : 20;
				// 1000 / 10 = 100 a share for Alpha, and 1000 / 20 = 50 for Beta.
				d.PricePerShare = 1000 / d.NumShares;
				d.NetTotal = d.Total = 1000;
				t.SaveToClub(null);
			}
		}

		/// <summary>Sends a Navigation menu command as the menu bar does.</summary>
		private void Command(string name)
		{
			CommandEventArgs e = new CommandEventArgs();
			e.Sender = form;
			// The action is the Navigation's full type name plus the command name; Send must
			// report that the command was handled.
			e.Action = "JalmeTro.ClubAccounting.JALVEFEN.Navigation." + name;
			Assert.True(commands.Send(e));
		}

		private static void Raise(Control control, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		/// <summary>A left click in the middle of a grid cell.</summary>
		private static void Click(GridVirtual grid, int row, int column)
		{
			// x starts one pixel in, adds the widths of the columns to the left, then adds 5 more.
			// y is the row index times the first row's height plus half a row, which holds only
			// while every row is that tall. For row 1, column 0 with 20-pixel rows: x = 6, y = 31.
			int x = 1;
			for (int c = 0; c < column; c++)
				x += grid.Columns[c].Width;
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x + 5, grid.Rows[0].Height * row + grid.Rows[0].Height / 2 + 1, 0);
			// Down then up at the same point, as a click arrives.
			Raise(grid, "OnMouseDown", e);
			Raise(grid, "OnMouseUp", e);
		}

		/// <summary>Types a value into an editable cell and presses Enter.</summary>
		private static void Type(GridVirtual grid, int row, int column, string text)
		{
			Click(grid, row, column);
			// The editor opened by the click is the grid's visible TextBox, and Enter commits its
			// text; with no such editor the test fails.
			foreach (Control c in grid.Controls)
			{
				if (c is TextBox && c.Visible)
				{
					c.Text = text;
					Raise(c, "OnKeyDown", new KeyEventArgs(Keys.Enter));
					return;
				}
			}
			Assert.Fail("no editor");
		}

		/// <summary>The text of each data row, its cells joined by spaces.</summary>
		private static List<string> Rows(GridVirtual grid)
		{
			List<string> rows = new List<string>();
			for (int r = 1; r < grid.RowsCount; r++)
			{
				List<string> cells = new List<string>();
				for (int c = 0; c < grid.ColumnsCount; c++)
				{
					Position p = new Position(r, c);
					cells.Add(grid.GetCell(p).GetDisplayText(p));
				}
				rows.Add(string.Join(" ", cells));
			}
			return rows;
		}

		/// <summary>Answers a message box with the first of its buttons named.</summary>
		private static Func<Form, bool> Press(params string[] names)
		{
			// Names are tried in the order given, each against every button. So Press("Yes", "OK")
			// presses Yes on a question and OK on a notice, and a box with none of those buttons
			// gets false.
			return f =>
			{
				foreach (string name in names)
				{
					foreach (Control c in f.Controls)
					{
						if (c is Button && c.Text.Replace("&", "") == name)
						{
							((Button)c).PerformClick();
							return true;
						}
					}
				}
				return false;
			};
		}

		[Fact]
		public void AValuationEnteredOnTheScreenIsListedAndEditedFromTheList()
		{
			BuyTwoSecurities();
			DateTime date = new DateTime(2020, 3, 31);
			Command("EnterValuation");
			EnterDownloadSecurityValuations screen = (EnterDownloadSecurityValuations)nav.Content;
			screen.SetPickerDate(date);
			GridVirtual prices = Field<GridVirtual>(screen, "securityGrid");
			// One header row plus one row per security.
			Assert.Equal(3, prices.RowsCount);
			// Only the first security's value is typed, so the other stays at zero and OK first
			// asks about recording a zero value.
			Type(prices, 1, 2, "12.5");
			using (ModalWatcher w = new ModalWatcher(Press("Yes", "OK")))
			{
				Field<Button>(screen, "OKButton").PerformClick();
				Assert.Equal(new[] { "One or more values above have a zero entered for the value.  Are you sure you want to record a zero value?",
					"Your club's data has been saved." }, w.Seen);
			}

			Command("SearchValuations");
			ViewDeleteValuations search = (ViewDeleteValuations)nav.Content;
			Field<DateTimePicker>(search, "StartDateTime").Value = new DateTime(2020, 1, 1);
			Field<Button>(search, "OKButton").PerformClick();
			GridVirtual list = Field<GridVirtual>(nav.Content, "gridVirtual1");
			string d = date.ToString("d");
			// Alpha's 12.50 a share times 10 shares is 125.00.
			Assert.Equal(new[] { d + " Alpha 12.50 125.00", d + " Beta 0.00 0.02" }, Rows(list));

			// A double click opens the valuation of that date for editing.
			Click(list, 1, 0);
			Raise(list, "OnDoubleClick", EventArgs.Empty);
			screen = (EnterDownloadSecurityValuations)nav.Content;
			Assert.Equal(d, Field<Label>(screen, "CurrentDate").Text);
			Type(Field<GridVirtual>(screen, "securityGrid"), 1, 2, "13");
			using (ModalWatcher w = new ModalWatcher(Press("OK")))
			{
				Field<Button>(screen, "OKButton").PerformClick();
				Assert.Equal(new[] { "Your club's data has been saved." }, w.Seen);
			}
			// Saving the reopened valuation leaves a single valuation date, now priced at 13.
			Assert.Equal(new ArrayList { date }, ValuationDate.GetValuationDates(club));
			ValuationQuery q = new ValuationQuery();
			q.startDate = date;
			q.endDate = date;
			Assert.Equal(13m, ((JalmeTro.ClubAccounting.Reports.Shared.ValuationData)club.GetValuationList(q)[0]).pricePerShare);
		}

		[Fact]
		public void TheValuationOfTheSelectedRowIsDeletedOnceConfirmed()
		{
			BuyTwoSecurities();
			DateTime march = new DateTime(2020, 3, 31), june = new DateTime(2020, 6, 30);
			foreach (DateTime date in new[] { march, june })
			{
				ArrayList securities = club.loadAllSecurities(date, false, 0, false);
				foreach (DesktopSecurity s in securities)
					s.price = date.Month;
				ValuationDate.CreateValuation(club, date, securities);
			}
			ValuationQuery q = new ValuationQuery();
			q.startDate = new DateTime(2020, 1, 1);
			q.endDate = DateTime.Now;
			// The list screen is set directly, over a range from the start of the year to now.
			nav.Content = new ViewDeleteValuationsGrid(club, q, nav.Maintenance);
			GridVirtual list = Field<GridVirtual>(nav.Content, "gridVirtual1");
			// Two dates times two securities.
			Assert.Equal(4, Rows(list).Count);

			// Row 1 is the earlier date's first security. Deleting it removes both rows of that
			// date and leaves the later one: 6 × 10 = 60 and 6 × 20 = 120.
			Click(list, 1, 0);
			// Cancel keeps every row; OK then deletes.
			using (new ModalWatcher(Press("Cancel")))
				Field<Button>(nav.Content, "DeleteButton").PerformClick();
			Assert.Equal(4, Rows(list).Count);
			using (ModalWatcher w = new ModalWatcher(Press("OK")))
			{
				Field<Button>(nav.Content, "DeleteButton").PerformClick();
				Assert.Single(w.Seen);
			}
			Assert.Equal(new ArrayList { june }, ValuationDate.GetValuationDates(club));
			string d = june.ToString("d");
			Assert.Equal(new[] { d + " Alpha 6.00 60.00", d + " Beta 6.00 120.00" }, Rows(list));
		}

		[Fact]
		public void AReconciliationIsSavedWithTheSelectedRowsCleared()
		{
			// The transactions fall in the current year, the same year GetReconciliationData reads
			// below.
			int year = DateTime.Now.Year;
			Save(TransactionData.TransType.BeginningBalanceMoneyAccount, new DateTime(year, 1, 2), bank, 100);
			Save(TransactionData.TransType.Expense, new DateTime(year, 1, 5), bank, 30);
			Save(TransactionData.TransType.OtherIncome, new DateTime(year, 2, 5), bank, 50);

			Command("Reconcile");
			ReconcileAccounts screen = (ReconcileAccounts)nav.Content;
			GridVirtual grid = Field<GridVirtual>(screen, "grid1");
			Assert.Equal(3, Rows(grid).Count);
			// Selects rows 1 and 2, the opening balance and the expense. 100 − 30 = 70 equals the
			// balance typed, so the difference is $0.00.
			Click(grid, 1, 0);
			grid.Selection.Add(new Position(2, 0));
			Field<TextBox>(screen, "CashText").Text = "70.00";
			Assert.Equal("$0.00", Field<Label>(screen, "Difference2Label").Text);
			// A balance that is not a number turns Done off, also when a click on a row recalculates.
			using (new ModalWatcher())
				Field<TextBox>(screen, "CashText").Text = "70.00x";
			// Calls the row-click handler directly so the screen recalculates with the bad
			// balance.
			Handle(screen, "OnCbClick", null);
			Assert.False(Field<Button>(screen, "doneButton").Enabled);
			Field<TextBox>(screen, "CashText").Text = "70.00";
			using (ModalWatcher w = new ModalWatcher())
			{
				Field<Button>(screen, "doneButton").PerformClick();
				Assert.Single(w.Seen);
			}
			// Once saved, Done replaces the screen.
			Assert.NotSame(screen, nav.Content);

			ReconciliationData data = club.GetReconciliationData(bank, year, false);
			Assert.True(data.Complete);
			Assert.Equal(70m, data.EndBalance);
			Assert.Equal(70m, data.ReconciledBalance);
			Assert.Single(data.transList);
		}

		[Fact]
		public void AReconciliationReopenedCountsItsClearedItemsAndANewItemClearsAgainstANewBalance()
		{
			int year = DateTime.Now.Year;
			Save(TransactionData.TransType.BeginningBalanceMoneyAccount, new DateTime(year, 1, 2), bank, 100);
			Save(TransactionData.TransType.Expense, new DateTime(year, 1, 5), bank, 30);
			ReconciliationData data = club.GetReconciliationData(bank, year, false);
			// Marks every item, saves an ending balance of 70 and completes the reconciliation
			// before the new income is recorded.
			foreach (ReconciliationData.Item item in data.transList)
				item.Marked = true;
			data.EndBalance = 70;
			data.Complete = true;
			club.SaveReconciliationData(data);
			Save(TransactionData.TransType.OtherIncome, new DateTime(year, 2, 5), bank, 50);

			Command("Reconcile");
			ReconcileAccounts screen = (ReconcileAccounts)nav.Content;
			GridVirtual grid = Field<GridVirtual>(screen, "grid1");
			// The reopened screen counts its cleared items, so it balances at once and lists only
			// the new income.
			Assert.Equal("$0.00", Field<Label>(screen, "Difference2Label").Text);
			Assert.Single(Rows(grid));
			Click(grid, 1, 0);
			// Clearing the 50 of income moves the balance to 70 + 50 = 120.
			Field<TextBox>(screen, "CashText").Text = "120.00";
			Assert.Equal("$0.00", Field<Label>(screen, "Difference2Label").Text);
			using (ModalWatcher w = new ModalWatcher())
			{
				Field<Button>(screen, "doneButton").PerformClick();
				Assert.Single(w.Seen);
			}
			Assert.Equal(120m, club.GetReconciliationData(bank, year, false).ReconciledBalance);
		}

		[Fact]
		public void DownloadPricesIsOffWhileMaintenanceIsNotCurrent()
		{
			Command("EnterValuation");
			// A new test club's maintenance is not current, so only the download button is off.
			Assert.NotEqual(ContractStatus.Current, nav.Maintenance.ContractStatus);
			Assert.False(Field<Button>(nav.Content, "OnlineButton").Enabled);
			Assert.True(Field<Button>(nav.Content, "OKButton").Enabled);
		}
	}
}
