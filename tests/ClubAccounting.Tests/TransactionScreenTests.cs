/*
 * Each test drives the transaction screens on one shown form, through their controls and through
 * reflection, and then checks what the club has stored. Each test starts with its own registry key
 * and data folder, and a club with two cash accounts (Broker, Bank) and one security (Acme). New
 * and BeginningBalance swap an editor into the form. Save types into text boxes and clicks OK.
 * Book writes transactions straight through TransactionDelegate.SaveToClub. A ModalWatcher placed
 * around the steps that open dialogs answers them and records their texts, so a test can assert
 * their order.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.JALVEFEN;
using Xunit;
using static ClubAccounting.Tests.ModalWatcher;

namespace ClubAccounting.Tests
{
	/// <summary>
	/// The transaction screens as the program joins them: NewTransaction with TransactionDetails
	/// and each type's editor, saved through the editor's own ValidateData/SaveData path with its
	/// dialogs answered; the search and its results grid (edit, delete, balances); the cash
	/// account list.
	/// </summary>
	public class TransactionScreenTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets a key and a folder that no
		/// other test sees.
		/// </summary>
		private readonly TestClubs clubs = new TestClubs();
		private readonly ClubManager manager;
		private readonly DesktopClub club;
		private readonly int broker, bank, acme;
		private readonly Form form = new Form();
		/// <summary>
		/// Book dates every transaction on this day, and Transactions searches from it up to today.
		/// </summary>
		private readonly DateTime day = DateTime.Today.AddDays(-10);

		public TransactionScreenTests()
		{
			manager = clubs.With("Transaction Club");
			club = manager.CurrentClub;
			broker = TestClubs.Account(club, "Broker");
			bank = TestClubs.Account(club, "Bank");
			// Made here rather than with TestClubs.Security so that the symbol can be set too.
			DesktopSecurity s = club.Factory.MakeSecurity(club);
			s.cse_name = "Acme Corp";
			s.cse_symbol = "ACME";
			club.AddSecurityData(s);
			acme = s.ID;
			form.Size = new System.Drawing.Size(800, 700);
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			clubs.Dispose();
		}

		private static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches all descendants and takes the first match; a missing name throws
			// IndexOutOfRangeException.
			return (T)parent.Controls.Find(name, true)[0];
		}

		private static void Raise(Control control, string method, EventArgs e)
		{
			// Picks the protected overload whose single parameter is e's runtime type; for
			// example, a MouseEventArgs selects OnMouseDown(MouseEventArgs).
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		/// <summary>The user who accepts: OK in the confirm and lot dialogs and in the message boxes, Yes to the questions.</summary>
		private static bool Accept(Form f)
		{
			// Because || stops at the first true, Yes is only looked for when there is no OK
			// button; when neither is found the watcher closes the form.
			return Press(f, "OK") || Press(f, "Yes");
		}

		/// <summary>
		/// A new transaction as the Transactions section's New command shows it, with the date,
		/// the type and the account picked; returns the TransactionDetails holding the type's editor.
		/// </summary>
		private Control New(TransactionData.TransType type, int accountId)
		{
			// Clearing leaves only the new screen on the form, so a Find by name reaches its
			// controls.
			form.Controls.Clear();
			NewTransaction nt = new NewTransaction();
			nt.Dock = DockStyle.Fill;
			form.Controls.Add(nt);
			nt.TDelegate = new TransactionDelegate(club);
			nt.ButtonsVisible = true;
			Find<DateTimePicker>(nt, "TransactionDate").Value = day;
			nt.Type = type;
			// Relies on the combo listing the accounts in the order of GetAccountIdList.
			Find<ComboBox>(nt, "AccountCombo").SelectedIndex = club.GetAccountIdList().IndexOf(accountId);
			// The type's editor is the first control in the data panel.
			return Find<Panel>(nt, "dataPanel").Controls[0];
		}

		/// <summary>
		/// An account's beginning balance, a type the new transaction screen does not list, in
		/// TransactionDetails as the new transaction screen places an editor.
		/// </summary>
		private Control BeginningBalance(int accountId)
		{
			form.Controls.Clear();
			TransactionDelegate t = new TransactionDelegate(club);
			// The data is filled in before NewData hands the delegate to the details control.
			t.GetData().Type = TransactionData.TransType.BeginningBalanceMoneyAccount;
			t.GetData().AccountIndex = accountId;
			t.GetData().Date = day;
			TransactionDetails details = new TransactionDetails(true, false);
			form.Controls.Add(details);
			details.NewData(t);
			return details;
		}

		/// <summary>Fills in text fields of an editor (name, text pairs) and clicks its OK.</summary>
		private static void Save(Control editor, params string[] fields)
		{
			// The pairs are applied in order, so a later pair for the same box overwrites an
			// earlier one; an odd count throws on fields[i + 1].
			for (int i = 0; i < fields.Length; i += 2)
				Find<TextBox>(editor, fields[i]).Text = fields[i + 1];
			// The click validates and saves at once; the watcher's timer answers any modal dialog
			// while that dialog's message loop runs.
			Find<Button>(editor, "OKButton").PerformClick();
		}

		/// <summary>Books a transaction as the editors hand it to the club (of Acme unless it is interest).</summary>
		private TransactionData Book(TransactionData.TransType type, decimal amount, decimal shares)
		{
			// Skips the editors and their dialogs entirely.
			TransactionDelegate t = new TransactionDelegate(club);
			TransactionData d = t.GetData();
			d.Type = type;
			d.Date = d.ExDivDate = day;
			d.AccountIndex = broker;
			d.Amount = amount;
			d.DividendType = TAccount.DIST_DIVIDEND;
			if (type != TransactionData.TransType.Interest)
				d.SecurityIndex = acme;
			d.NumShares = shares;
			d.Total = d.NetTotal = amount;
			// Sells from the first saleable lot on the day, keyed by the lot's ID, so a purchase
			// must already be booked.
			if (type == TransactionData.TransType.SellSecurity)
				d.SharesSold[((CLot)club.getSaleableSecurityBlocks(acme, day, 0)[0]).ID] = (double)shares;
			t.SaveToClub(null);
			return d;
		}

		private decimal Cash(int accountId)
		{
			// The balance as of today; -1 marks an account that was not found.
			foreach (CAccount a in club.loadAllAccounts(DateTime.Today, true, false, false))
			{
				if (a.cca_id == accountId)
					return (decimal)a.balance;
			}
			return -1;
		}

		private ArrayList Transactions()
		{
			return club.GetTransactionList(club.GetAccountIdList(), club.GetSecurityIdList(), day, DateTime.Today, true);
		}

		/// <summary>A search for every account's transactions of the last year, as the user makes it; the results grid takes the search screen's place.</summary>
		private ViewEditTransactionsGrid Search()
		{
			form.Controls.Clear();
			Navigation navigation = new Navigation(manager);
			navigation.Dock = DockStyle.Fill;
			form.Controls.Add(navigation);
			navigation.Content = new ViewEditDeleteTransactions(club);
			Find<ComboBox>(navigation.Content, "AccountCombo").SelectedIndex = 1;
			Find<Button>(navigation.Content, "OKButton").PerformClick();
			// The cast throws if the search screen has not replaced itself with the results grid.
			return (ViewEditTransactionsGrid)navigation.Content;
		}

		/// <summary>Clicks a data row of a screen's grid, twice for a double click.</summary>
		private static void Click(Control screen, int row, bool twice)
		{
			// The cash account list names its grid gridVirtual1; the other screens name theirs
			// grid.
			CustomGridVirtual grid = (CustomGridVirtual)Find<Control>(screen, screen is CashAccountList ? "gridVirtual1" : "grid");
			// Data row k is grid row k + 1, so y falls in the middle of that row, taking every row
			// to be as tall as the header; with a height of 20 and row 2, y = 60 + 10 = 70.
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, grid.Rows[0].Height * (row + 1) + grid.Rows[0].Height / 2, 0);
			Raise(grid, "OnMouseDown", e);
			Raise(grid, "OnMouseUp", e);
			if (twice)
				Raise(grid, "OnDoubleClick", EventArgs.Empty);
		}

		[Fact]
		public void ASecurityIsBoughtSplitSoldFromItsLotAndPaysADividendThroughItsEditors()
		{
			using (ModalWatcher w = new ModalWatcher(Accept))
			{
				// Buys 100 shares; the 2-for-1 split then makes 200, and the sale of 50 leaves
				// 150.
				Save(New(TransactionData.TransType.BuySecurity, broker), "NumberSharesText", "100", "NetTotalText", "1000");
				Save(New(TransactionData.TransType.StockSplit, broker), "SplitRatio1Text", "2", "SplitRatio2Text", "1");
				// A slip in the shares is mended after the amounts are typed.
				Save(New(TransactionData.TransType.SellSecurity, broker), "SharesSoldText", "5o", "SaleTotalText", "600", "CommissionText", "10", "SharesSoldText", "50");
				Control dividend = New(TransactionData.TransType.SecurityDividendOrDistribution, broker);
				// The calendar is opened and the date it holds is picked, which changes no value.
				Raise(Find<DateTimePicker>(dividend, "ExDividendDate"), "OnDropDown", EventArgs.Empty);
				Save(dividend, "AmountText", "7");
				// The purchase and the split each confirm, the sale opens its lot dialog and then
				// confirms, and the dividend confirms; the mistyped "5o" produced no message
				// because it was replaced before OK.
				Assert.Equal(new[] { "Confirm Transaction", "Confirm Transaction", "Stock Withdrawal", "Confirm Transaction", "Confirm Transaction" }, w.Seen.ToArray());
			}
			Assert.Equal(150, AccountingBusinessLogic.GetSecurityShares(club, acme, DateTime.Today, 0));
			// Buy -1000, sale 600 - 10 commission = 590, dividend +7: -403 in all.
			Assert.Equal(-1000m + 590m + 7m, Cash(broker));
			Assert.Equal(1000m, ((TransactionData)Transactions()[0]).Amount);
			CLot lot = (CLot)club.getSaleableSecurityBlocks(acme, DateTime.Today, 0)[0];
			// After the split and the sale, the one lot holds all 150 shares.
			Assert.Equal(150, lot.Shares);
		}

		[Fact]
		public void TheMergerAndSpinoffGridsGainASecurityAddedWhileOpenAndAnOldPriceThatIsNoNumberIsRefused()
		{
			Book(TransactionData.TransType.BuySecurity, 500, 50);
			foreach (TransactionData.TransType type in new[] { TransactionData.TransType.Merger, TransactionData.TransType.Spinoff })
			{
				Control editor = New(type, broker);
				// The security is added after the editor opens, and the grid still counts it: two
				// rows for the merger, three for the spinoff.
				TestClubs.Security(club, type + " Received");
				Assert.Equal(club.GetSecurityIdList().Count, TestClubs.Field<EditGrid>(Find<Control>(editor, type.ToString()), "editGrid1").RowCount);
			}
			using (ModalWatcher w = new ModalWatcher(Accept))
			{
				Save(New(TransactionData.TransType.Merger, broker), "OldPricePerShareText", "1x");
				Assert.Equal(new[] { "The field Old security price per share can only contain numbers" }, w.Seen.ToArray());
			}
			// The refused merger booked nothing, so only the purchase remains.
			Assert.Single(Transactions());
		}

		[Fact]
		public void SharesDonatedToCharityLeaveTheLotsOfTheirSecurity()
		{
			// Two purchases make two lots of 50.
			Book(TransactionData.TransType.BuySecurity, 500, 50);
			Book(TransactionData.TransType.BuySecurity, 600, 50);
			using (new ModalWatcher(f =>
				{
					if (!(f is StockCharityDialog))
						return Accept(f);
					// 2 shares of the only security, then the lots the dialog proposes for them.
					f.BeginInvoke((MethodInvoker)delegate
					{
						// Calls the grid's handler as though the user had typed 2 into the donate
						// column of row 0.
						TestClubs.Handle(f, "editGrid1_SettingCellValue", new CellEventArgs { Column = TestClubs.Field<Column>(f, "colDonate"), Row = 0, Value = 2m });
						Find<Button>(f, "okButton2").PerformClick();
						Application.DoEvents();
						Find<Button>(f, "okButton2").PerformClick();
					});
					return true;
				}))
			{
				Control gift = New(TransactionData.TransType.CharitableDonation, broker);
				Find<CheckBox>(gift, "SelectStocksCheck").Checked = true;
				Save(gift, "AmountText", "50");
			}
			// 100 - 2 = 98, and all the donated shares leave the first lot: 50 - 2 = 48.
			Assert.Equal(98, AccountingBusinessLogic.GetSecurityShares(club, acme, DateTime.Today, 0));
			Assert.Equal(48, ((CLot)club.getSaleableSecurityBlocks(acme, DateTime.Today, 0)[0]).Shares);
		}

		[Fact]
		public void CashTransactionsBookThroughTheirEditorsAndAnEmptyAmountIsRefused()
		{
			using (ModalWatcher w = new ModalWatcher(Accept))
			{
				Control interest = New(TransactionData.TransType.Interest, broker);
				// The empty amount brings one message and books nothing; the same editor is then
				// saved with 25.
				Save(interest, "AmountText", "");
				Assert.Equal(new[] { "You must enter a value for Amount" }, w.Seen.ToArray());
				Assert.Empty(Transactions());
				Save(interest, "AmountText", "25");
				Save(New(TransactionData.TransType.MoneyMarketDividend, broker), "AmountText", "5");
				Save(New(TransactionData.TransType.Expense, broker), "AmountText", "12");
				Save(BeginningBalance(bank), "AmountText", "300");
				Control transfer = New(TransactionData.TransType.TransferCash, broker);
				// The balances show 100 moving from Bank to Broker: Broker 25 + 5 - 12 + 100 =
				// 118, Bank 300 - 100 = 200.
				Find<ComboBox>(transfer, "Account1Combo").SelectedIndex = 1;
				Find<ComboBox>(transfer, "Account2Combo").SelectedIndex = 0;
				Save(transfer, "AmountText", "100");
				Assert.Equal(118m, Cash(broker));
				Assert.Equal(200m, Cash(bank));
				Save(New(TransactionData.TransType.ChargesPaid, bank), "ChargesText", "3");
				// The refusal plus six more texts for the six saves.
				Assert.Equal(7, w.Seen.Count);
			}
			TransactionData charge = (TransactionData)Transactions()[Transactions().Count - 1];
			// The charge carries Acme as its security even though its editor was given only an
			// amount.
			Assert.Equal(new object[] { TAccount.CHARGES_PAID, acme, 3m }, new object[] { charge.ICA_Type, charge.SecurityIndex, charge.Amount });
		}

		[Fact]
		public void TheSearchListsTheTransactionsAndOneIsEditedInPlaceOnADoubleClick()
		{
			Book(TransactionData.TransType.SecurityDividendOrDistribution, 25, 0);
			Book(TransactionData.TransType.Interest, 4, 0);
			using (ModalWatcher w = new ModalWatcher(f =>
				{
					// The amount is changed before Accept presses OK in the edit dialog.
					if (f is FormEditTransaction)
						Find<TextBox>(f, "AmountText").Text = "40";
					return Accept(f);
				}))
			{
				ViewEditTransactionsGrid results = Search();
				Find<Button>(results, "ShowBalanceButton").PerformClick();
				Click(results, 0, true);
				// Broker holds 25 + 4 = 29 before the edit; Bank has no transactions.
				Assert.Equal("The Cash Balances on " + DateTime.Today.ToShortDateString() + " are:\n   Broker: 29.00\n   Bank: 0.00\n", w.Seen[0]);
				// Seen[1] is the edit dialog's own title; its confirmation follows.
				Assert.Equal(new[] { "Confirm Transaction" }, w.Seen.GetRange(2, 1).ToArray());
			}
			// The edit replaced the dividend instead of adding a transaction: 40 + 4 = 44.
			Assert.Equal(2, Transactions().Count);
			Assert.Equal(44m, Cash(broker));
		}

		[Fact]
		public void DeletingTwoSelectedRowsWithAPurchaseWarnsAndDeletesThemAndItsDependentSale()
		{
			Book(TransactionData.TransType.Interest, 25, 0);
			Book(TransactionData.TransType.BuySecurity, 500, 50);
			Book(TransactionData.TransType.SellSecurity, 300, 20);
			Book(TransactionData.TransType.Interest, 4, 0);
			using (ModalWatcher w = new ModalWatcher(Accept))
			{
				ViewEditTransactionsGrid results = Search();
				Click(results, 1, false);
				// Grid row 4, the header counted, is data row 3, the second interest; row 1, the
				// purchase, is already selected by the click.
				Find<CustomGridVirtual>(results, "grid").Selection.Add(new SourceGrid2.Position(4, 0));
				Find<Button>(results, "DeleteButton").PerformClick();
				Assert.Equal(2, w.Seen.Count);
				Assert.StartsWith("You are attempting to remove a purchase that has dependent sales", w.Seen[1]);
			}
			TransactionData left = (TransactionData)Transactions()[0];
			// Only the first interest survives: the purchase, its sale and the second interest are
			// gone.
			Assert.Equal(new object[] { 1, TAccount.ACCOUNT_INCOME }, new object[] { Transactions().Count, left.ICA_Type });
			Assert.Equal(25m, Cash(broker));
			Assert.Equal(0, AccountingBusinessLogic.GetSecurityShares(club, acme, DateTime.Today, 0));
		}

		[Fact]
		public void CashAccountsAreAddedAndEditedFromTheirList()
		{
			// The lambda reads this variable, so changing it before the edit gives the second
			// dialog the new name.
			string name = "Savings";
			using (ModalWatcher w = new ModalWatcher(f =>
				{
					// Other forms are not handled here, so the watcher closes them after recording
					// their text.
					if (!(f is FormAddEditFinancialInstitution))
						return false;
					Find<TextBox>(f, "AccountNameText").Text = name;
					Find<TextBox>(f, "FinancialText").Text = "Credit Union";
					return Press(f, "OK");
				}))
			{
				form.Controls.Clear();
				CashAccountList list = new CashAccountList(club);
				form.Controls.Add(list);
				Find<Button>(list, "AddButton").PerformClick();
				// Broker, Bank and the new account.
				Assert.Equal(3, club.GetAccountIdList().Count);
				name = "Savings Plus";
				// Data row 2 is the account just added.
				Click(list, 2, true);
				Assert.Equal(new[] { "Add/Edit A Financial Institution", "Credit Union has been added to the club.",
					"Add/Edit A Financial Institution", "Your changes to Credit Union have been saved." }, w.Seen.ToArray());
			}
			Assert.Equal(3, club.GetAccountIdList().Count);
			Assert.Equal("Savings Plus", club.GetAccountName((int)club.GetAccountIdList()[2]));
		}
	}
}
