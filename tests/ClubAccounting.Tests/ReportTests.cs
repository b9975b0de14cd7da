/*
 * Builds one club with the same delegates and lists the screens use, then checks each report query
 * of ReportsDelegate by flattening its DataSet tables to strings with Rows. The constructor
 * records deposits, a buy, a month-end valuation, a partial sale, a dividend and an expense on the
 * single bank account, so every test reads the same history. TestClubs gives each test its own
 * registry key and folder, which are removed in Dispose.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.JALVEFEN.ReportControls;
using Xunit;

namespace ClubAccounting.Tests
{
	/// <summary>
	/// The reports' data (ReportsDelegate) on a club whose records are made as the screens make
	/// them: Adams pays 1000 and Baker 2000 on 5 January 2020 (300 units at 10.00); 100 XYZ are
	/// bought for 1200 on 10 January and valued at 15 on 31 January (unit value 11.00); 50 are
	/// sold for 900 on 10 February (gain 300), XYZ pays a dividend of 30 on 15 February and an
	/// expense of 15 is paid on 20 February: cash 2715, club worth 3465, unit value 11.55.
	/// </summary>
	public class ReportTests : IDisposable
	{
		private readonly TestClubs clubs = new TestClubs();
		private readonly DesktopClub club;
		private readonly ReportsDelegate reports;
		private readonly int bank, adams, baker, xyz;

		public ReportTests()
		{
			club = clubs.With("Test Club").CurrentClub;
			reports = new ReportsDelegate(club);
			bank = TestClubs.Account(club, "Bank");
			adams = Member("Adams", "1 Elm St, Apt 2");
			baker = Member("Baker", "9 Oak Rd");
			xyz = TestClubs.Security(club, "XYZ");

			// Each entry of the new list gets a payment: the first member pays 1000 and any other
			// entry pays 2000. At 10.00 a unit that gives the 100 and 200 units the reports show.
			MemberDepositList list = club.GetNewMemberDepositList(false);
			list.TransactionDate = D(1, 5);
			list.DepositorListIndex = bank;
			foreach (MemberDepositList.MemberDeposit d in list.DepositList)
				d.Payment = d.MemberId == adams ? 1000 : 2000;
			club.EnterMemberDeposits(list, 0, null);

			TransactionDelegate t = New(TransactionData.TransType.BuySecurity, D(1, 10));
			t.GetData().NumShares = 100;
			// Net and gross totals are both 1200, so the basis is 1200, which is 12 a share.
			t.GetData().NetTotal = t.GetData().Total = 1200;
			t.SaveToClub(null);
			// The club has one security, so the first entry of the loaded list is XYZ, and its
			// price of 15 becomes the valuation price.
			ArrayList prices = club.loadAllSecurities(D(1, 31), false, 0, false);
			((DesktopSecurity)prices[0]).price = 15;
			ValuationDate.CreateValuation(club, D(1, 31), prices);
			t = New(TransactionData.TransType.SellSecurity, D(2, 10));
			// Takes 50 shares from the first saleable lot, keyed by that lot's ID. The sold half
			// carries 600 of the 1200 basis, so the 900 sale gains 300.
			t.GetData().SharesSold[((CLot)club.getSaleableSecurityBlocks(xyz, D(2, 10), 0)[0]).ID] = 50.0;
			t.GetData().NumShares = 50;
			t.GetData().NetTotal = t.GetData().Total = 900;
			t.SaveToClub(null);
			t = New(TransactionData.TransType.SecurityDividendOrDistribution, D(2, 15));
			t.GetData().Amount = 30;
			t.GetData().DividendType = TAccount.DIST_DIVIDEND;
			t.SaveToClub(null);
			t = New(TransactionData.TransType.Expense, D(2, 20));
			t.GetData().Amount = 15;
			t.GetData().Remarks = "Postage";
			t.SaveToClub(null);
		}

		public void Dispose()
		{
			clubs.Dispose();
		}

		private static DateTime D(int month, int day)
		{
			return new DateTime(2020, month, day);
		}

		private int Member(string last, string street)
		{
			DesktopMember m = club.Factory.MakeMember(club);
			m.FirstName = "Pat";
			m.LastName = last;
			m.Street1 = street;
			m.City = "Springfield";
			club.AddMemberData(m);
			return m.ID;
		}

		/// <summary>
		/// Starts a transaction of the given type and date on the bank account; every type except
		/// Expense also names XYZ.
		/// </summary>
		private TransactionDelegate New(TransactionData.TransType type, DateTime date)
		{
			TransactionDelegate t = new TransactionDelegate(club);
			t.GetData().Type = type;
			t.GetData().Date = date;
			t.GetData().AccountIndex = bank;
			if (type != TransactionData.TransType.Expense)
				t.GetData().SecurityIndex = xyz;
			return t;
		}

		/// <summary>The rows of a table, each as its values joined with '/' (decimals and doubles as numbers, dates as M-d).</summary>
		private static string Rows(DataSet data, string table)
		{
			string text = "";
			foreach (DataRow r in data.Tables[table].Rows)
			{
				string row = "";
				// A DBNull cell prints as an empty string, which is why unset columns show as
				// nothing between slashes. The "0.####" format drops trailing zeros, so 11.00
				// prints as 11.
				foreach (object v in r.ItemArray)
					row += (row == "" ? "" : "/") + (v is DateTime ? ((DateTime)v).ToString("M-d")
						: v is decimal ? ((decimal)v).ToString("0.####") : v is double ? ((double)v).ToString("0.####") : v.ToString());
				text += (text == "" ? "" : "; ") + row;
			}
			return text;
		}

		[Fact]
		public void ValuationStatementGivesEachMembersUnitsAndValueAndTheClubsTotals()
		{
			// Expected values per member: units, value at 11 a unit (100 × 11 = 1100), amount
			// paid, gain, and percent of the club (100 / 300 = 33.33). The summary has cash 1800
			// (3000 − 1200), securities 1500 (100 × 15), a total of 3300 over 300 units, a unit
			// value of 11, and then the second date given with a unit value of 10.
			DataSet data = reports.GetValuationStatementData(D(1, 31), D(1, 4), null);
			Assert.Equal("Adams, Pat/100/1100/1000/100/33.33/100; Baker, Pat/200/2200/2000/200/66.67/200", Rows(data, "MemberTable"));
			Assert.Equal("1-31/1800/1500/3300/300/11/1-4/10", Rows(data, "SummaryTable"));
		}

		[Fact]
		public void UnitsLedgerListsTheMembersTransactionsWithTheirRunningUnits()
		{
			// Members come out in the order of the list passed, so the second member comes first.
			// Each ledger opens with a zero balance forward, then adds 200 or 100 units at 10. In
			// MemberTable, 2310 is 200 × 11.55 and 110 is that less 2200, the value at the third
			// date.
			DataSet data = reports.GetIndividualValuationData(new ArrayList { baker, adams }, D(1, 1), D(2, 29), D(1, 31), true, null);
			Assert.Equal("Baker, Pat/1-1/Balance Forward////0; Baker, Pat/1-5/Member Deposit/2000/10/200/200; "
				+ "Adams, Pat/1-1/Balance Forward////0; Adams, Pat/1-5/Member Deposit/1000/10/100/100", Rows(data, "LedgerTable"));
			Assert.Equal("Baker, Pat/200/2310/2000/310/66.67/110/1; Adams, Pat/100/1155/1000/155/33.33/55/2", Rows(data, "MemberTable"));
		}

		[Fact]
		public void SecurityHistoryListsTheSecuritysTransactionsAndValuations()
		{
			// Cash is signed as the bank sees it. The buy is −1200 with +1200 basis at 12 a share.
			// The valuation prices 100 shares at 15. The sale of 50 at 18 brings 900, removes 600
			// of basis, gains 300 and leaves 50 shares.
			DataSet data = reports.GetSecurityTransactionsHistoryData(new ArrayList { xyz }, D(1, 1), D(2, 29), true, null);
			Assert.Equal("XYZ/1-10/Buy Security/100/12/-1200/1200/0/100; XYZ/1-31/Valuation//15/1500///100; "
				+ "XYZ/2-10/Sell Security/-50/18/900/-600/300/50; XYZ/2-15/Dividend or Distribution/0//30/0/0/50",
				Rows(data, "SecurityTransactionsTable"));
		}

		[Fact]
		public void TransactionsSummaryTotalsTheCashEachKindMoved()
		{
			// Cash at End is the start plus every line: 0 − 1200 + 900 + 3000 + 30 − 15 = 2715.
			DataSet data = reports.GetTransactionsSummary(D(1, 1), D(2, 29), true, null);
			Assert.Equal("Cash at Start/0; Buy Security/-1200; Sell Security/900; Member Deposit/3000; Dividend or Distribution/30; "
				+ "Expense/-15; Cash at End/2715", Rows(data, "SumTable"));
			Assert.Equal("Buy Security/-1200; Sell Security/900", Rows(data, "BuySellTotals"));
			Assert.Equal("Adams, Pat/1000/100; Baker, Pat/2000/200", Rows(data, "MemDepTotals"));
			Assert.Equal("Total/30/0", Rows(data, "CashReinTotals"));
			Assert.Equal("XYZ/30/0", Rows(data, "CashReinSubTotals"));
			Assert.Equal("2-20/Expense/Bank/Postage/-15", Rows(data, "CashInExp"));
			// When the boolean is false, the subtotals table for cash income and expenses has no
			// rows.
			Assert.Equal("", Rows(reports.GetTransactionsSummary(D(1, 1), D(2, 29), false, null), "CashInExpSubTotals"));
		}

		[Fact]
		public void JournalListsEveryTransactionAndTheLedgerEachAccountsRunningBalance()
		{
			// Only the period's transactions are listed, but they keep their numbers from the
			// whole club (3 to 5). The ledger starts from the 1800 the bank held at the period
			// start and runs 2700, 2730, 2715.
			DataSet data = reports.GetCompleteJournalData(D(2, 1), D(2, 29), null);
			Assert.Equal("3/2-10/Sell Security/XYZ/900; 4/2-15/Dividend or Distribution/XYZ/30; 5/2-20/Expense/Postage/15",
				Rows(data, "JournalTable"));
			Assert.Equal("Bank/2-1/Balance Forward///1800; Bank/2-10/Sell Security/XYZ/900/2700; Bank/2-15/Dividend or Distribution/XYZ/30/2730; "
				+ "Bank/2-20/Expense/Postage/-15/2715", Rows(data, "LedgerTable"));
		}

		[Fact]
		public void AddressLabelsGiveTheSelectedMembersAddresses()
		{
			// The empty fields are two the member never set.
			Assert.Equal("Pat Baker/9 Oak Rd//Springfield/", Rows(reports.GetAddressLabels(new ArrayList { baker }, null), "AddressTable"));
		}

		[Fact]
		public void TheAddressExportWritesTheSelectedMembersToCsv()
		{
			Directory.CreateDirectory(clubs.Folder);
			using (ExportMemberAddressesQuery query = new ExportMemberAddressesQuery(club))
			using (ModalWatcher w = new ModalWatcher())
			{
				query.Controls.Find("FolderText", true)[0].Text = clubs.Folder;
				CheckedListBox members = (CheckedListBox)query.Controls.Find("MemberList", true)[0];
				Button export = (Button)query.Controls.Find("PreviewButton", true)[0];
				// The first click, with no member checked, only raises the refusal; checking the
				// first entry lets the second click write the file.
				export.PerformClick();
				members.SetItemChecked(0, true);
				export.PerformClick();
				Assert.Equal(new[] { "You must select at least one member", "Addresses exported to: " + clubs.Folder + "\\MemberAddresses.csv" }, w.Seen);
			}
			string[] lines = File.ReadAllLines(Path.Combine(clubs.Folder, "MemberAddresses.csv"));
			Assert.Equal(2, lines.Length);
			// The file has a header line and one row. The street that holds a comma is quoted, and
			// the country column reads USA although the member never set it.
			Assert.Equal("Pat,,Adams,\"1 Elm St, Apt 2\",,Springfield,,,USA,,,,", lines[1]);
		}

		[Fact]
		public void ClubAssetsGiveTheCashAndEachSecurityAtItsLatestPrice()
		{
			// Securities are priced at the latest valuation (15), not at the sale price: 50 × 15 =
			// 750. With cash of 2715 the club is worth 3465, so cash is 78.35 percent, and 3465 /
			// 300 units gives 11.55.
			DataSet data = reports.GetClubAssetsData(D(2, 29), null);
			Assert.Equal("Cash///2715/78.35; XYZ/50/15/750/21.65", Rows(data, "AssetTable"));
			Assert.Equal("Test Club/2-29/3465/300/11.55", Rows(data, "Info"));
		}

		[Fact]
		public void CapitalGainsGiveTheGainOfEachLotSold()
		{
			// The 50 shares sold cost 600 and fetched 900; they were held about a month, so the
			// gain of 300 counts as short term.
			DataSet data = reports.GetClubCapitalGainsData(D(1, 1), D(12, 31), null);
			Assert.Equal("XYZ/1-10/2-10/50/900/600/300/Short", Rows(data, "DataTable"));
			Assert.Equal("Short Term Gains/300; Long Term Gains/0; Capital Gain Distributions/0; Total/300", Rows(data, "SummaryTable"));
		}

		[Fact]
		public void ExpensesListEachExpenseAndTheirTotal()
		{
			DataSet data = reports.GetClubExpensesData(D(1, 1), D(12, 31), null);
			Assert.Equal("2-20/Expense/Bank/Postage/15", Rows(data, "DataTable"));
			Assert.Equal("Expense/15; Total/15", Rows(data, "SummaryTable"));
		}

		[Fact]
		public void AllocationGivesEachMembersShareOfTheYearsGainsIncomeAndExpenses()
		{
			Hashtable qualifying = new Hashtable();
			qualifying[xyz] = 1.0;
			// The year's distribution, with XYZ qualifying at 1.0, is recorded before the
			// allocation is read.
			club.Distribute(2020, qualifying, null);
			DataSet data = reports.GetAllocationIncomeData(2020, null);
			// Per unit the year gives a gain of 300 / 300 = 1, dividends of 30 / 300 = 0.1 and
			// expenses of −15 / 300 = −0.05, which is 1.05 in all. So 100 units take 105 and 200
			// units take 210.
			Assert.Equal("Adams, Pat/100/0/0/0/10/10/-5/105; Baker, Pat/200/0/0/0/20/20/-10/210", Rows(data, "OneTable"));
			Assert.Equal("Total/300/0/0/0/30/30/-15/315", Rows(data, "TotAllocatedTable"));
			Assert.Equal("Per Unit/1/0/0/0/0.1/0.1/-0.05/1.05", Rows(data, "PerUnitTable"));
		}

		[Fact]
		public void SecurityDividendsGiveEachDistribution()
		{
			Assert.Equal("XYZ/2-15/Dividend/30/0/30", Rows(reports.GetSecurityDividendsData(D(1, 1), D(12, 31), null), "SecurityDividendsTable"));
		}

		[Fact]
		public void SecurityPerformanceGivesTheValueAndBasisAtEachValuation()
		{
			// There is one row per valuation point. The start has nothing held. The month-end has
			// 100 shares at 15 against a basis of 1200. The end has 50 shares against a basis of
			// 600.
			Assert.Equal("1-1/0/0/0/0; 1-31/100/15/1500/1200; 2-29/50/15/750/600",
				Rows(reports.GetSecurityPerformanceData(xyz, D(1, 1), D(2, 29), null), "SecurityTable"));
		}
	}
}
