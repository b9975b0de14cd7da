/*
 * Exercises the club accounting engine end to end on a new club for each test: the constructor
 * gets a club named Test Club from TestClubs and looks up its Bank and Broker accounts, and
 * Dispose releases the clubs afterwards. The helpers build transactions the way the editors do.
 * New sets the type, date and account on a TransactionDelegate's data, the caller fills in the
 * rest, and Save posts it and returns the id it got. The query helpers read balances, shares, lots
 * and booked gains back, so each test compares them with amounts worked out by hand. xUnit builds
 * a new instance for every Fact, so no club state carries from one test to the next.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using Xunit;
using static ClubAccounting.Tests.TestClubs;

namespace ClubAccounting.Tests
{
	/// <summary>
	/// The accounting engine, through TransactionDelegate.SaveToClub and the DesktopClub calls,
	/// with TransactionData filled as the editors fill it.
	/// </summary>
	public class AccountingTests : IDisposable
	{
		/// <summary>
		/// Owns the club fixtures for this instance; Dispose passes disposal on to it.
		/// </summary>
		private readonly TestClubs clubs = new TestClubs();
		private readonly DesktopClub club;
		/// <summary>
		/// Account ids looked up by name once per test. Deposit always posts into bank, and Buy and
		/// Sell always trade through broker.
		/// </summary>
		private readonly int bank, broker;

		public AccountingTests()
		{
			club = clubs.With("Test Club").CurrentClub;
			bank = TestClubs.Account(club, "Bank");
			broker = TestClubs.Account(club, "Broker");
		}

		public void Dispose()
		{
			clubs.Dispose();
		}

		/// <summary>
		/// Every date built here falls in 2020, so Distribute(2020, ...) and the 2020
		/// reconciliation see these transactions.
		/// </summary>
		private static DateTime D(int month, int day)
		{
			return new DateTime(2020, month, day);
		}

		/// <summary>A transaction as NewTransaction starts it: type, date and account id.</summary>
		private TransactionDelegate New(TransactionData.TransType type, DateTime date, int account)
		{
			TransactionDelegate t = new TransactionDelegate(club);
			// The helpers rely on GetData returning the same TransactionData each time, so fields
			// set here are still there at Save.
			t.GetData().Type = type;
			t.GetData().Date = date;
			t.GetData().AccountIndex = account;
			return t;
		}

		private int Save(TransactionDelegate t)
		{
			// After the save, the data's ID holds the new transaction's id, which
			// GetTransactionData, GetHanging and Gain then take.
			t.SaveToClub(null);
			return t.GetData().ID;
		}

		private int Cash(int account, DateTime date, decimal amount)
		{
			// Funds an account with a beginning-balance transaction, so a test can start with cash
			// without going through member deposits.
			TransactionDelegate t = New(TransactionData.TransType.BeginningBalanceMoneyAccount, date, account);
			t.GetData().Amount = amount;
			return Save(t);
		}

		private int Buy(int security, DateTime date, decimal shares, decimal total)
		{
			TransactionDelegate t = New(TransactionData.TransType.BuySecurity, date, broker);
			TransactionData d = t.GetData();
			d.SecurityIndex = security;
			d.NumShares = shares;
			// Derived from the total: 100 shares for 1000 gives 10 a share. Shares must not be
			// zero, or the decimal division throws.
			d.PricePerShare = total / shares;
			// NetTotal and Total are set equal, so the purchase carries no separate charge.
			d.NetTotal = d.Total = total;
			return Save(t);
		}

		/// <summary>A sale with the shares picked from the lots as BlockSelectionDialog picks them (lot position to shares).</summary>
		private int Sell(int security, DateTime date, decimal proceeds, params double[] picks)
		{
			TransactionDelegate t = New(TransactionData.TransType.SellSecurity, date, broker);
			TransactionData d = t.GetData();
			d.SecurityIndex = security;
			// The open lots at the sale date in the order Lots lists them, so picks[i] applies to
			// the i-th lot. For example, picks 0, 30 take nothing from the first lot and 30 shares
			// from the second.
			ArrayList lots = club.getSaleableSecurityBlocks(security, date, 0);
			for (int i = 0; i < picks.Length; i++)
			{
				// SharesSold is keyed by lot ID and holds doubles. NumShares adds up the picks, so
				// it is 30 in that example.
				d.SharesSold[((CLot)lots[i]).ID] = picks[i];
				d.NumShares += (decimal)picks[i];
			}
			d.NetTotal = d.Total = proceeds;
			return Save(t);
		}

		private double Balance(int account, DateTime date)
		{
			return AccountingBusinessLogic.GetAccountBalance(club, account, date, 0);
		}

		private double Shares(int security, DateTime date)
		{
			return AccountingBusinessLogic.GetSecurityShares(club, security, date, 0);
		}

		/// <summary>The lots at the date as "shares@basis", oldest first.</summary>
		private string Lots(int security, DateTime date)
		{
			string s = "";
			// Shares are rounded to 4 places and basis to 2, so the strings compare exactly. An
			// empty string means no open lots, as for Old after the merger.
			foreach (CLot lot in club.getSaleableSecurityBlocks(security, date, 0))
				s += (s == "" ? "" : " ") + Math.Round(lot.Shares, 4) + "@" + Math.Round(lot.CostBasis, 2);
			return s;
		}

		/// <summary>The gain the transaction booked.</summary>
		private double Gain(int transaction)
		{
			// Adds the Gain column over the transaction's Lines rows and rounds it to cents, so a
			// result such as 150.0 compares exactly.
			return Math.Round((double)club.db["Lines"].Compute("Sum(Gain)", "Transaction = " + transaction), 2);
		}

		private decimal Deposit(DateTime date, int member, decimal payment, decimal fee)
		{
			// Fills in only the chosen member's payment and fee and posts the list into bank with
			// id 0 for a new entry; the valuation test passes an existing id instead to edit one.
			// Returns the member's units afterwards.
			MemberDepositList list = club.GetNewMemberDepositList(false);
			list.TransactionDate = date;
			list.DepositorListIndex = bank;
			foreach (MemberDepositList.MemberDeposit d in list.DepositList)
				if (d.MemberId == member)
				{
					d.Payment = payment;
					d.Fee = fee;
				}
			club.EnterMemberDeposits(list, 0, null);
			return Units(club, member);
		}

		[Fact]
		public void PurchasesAddLotsSalesTakeThePickedLotsAndSplitsChangeTheirShares()
		{
			Cash(broker, D(1, 1), 10000);
			int xyz = Security(club, "XYZ");
			Buy(xyz, D(1, 10), 100, 1000);
			int second = Buy(xyz, D(2, 10), 50, 1000);
			// 10000 less the two purchases of 1000 each.
			Assert.Equal(8000, Balance(broker, D(2, 10)));
			Assert.Equal("100@1000 50@1000", Lots(xyz, D(2, 10)));

			// 30 shares from the second lot: basis 600, proceeds 750, gain 150.
			int sale = Sell(xyz, D(3, 1), 750, 0, 30);
			// The second lot cost 20 a share, so 20 shares remain at a basis of 400.
			Assert.Equal("100@1000 20@400", Lots(xyz, D(3, 1)));
			Assert.Equal(150.0, Gain(sale));
			// 8000 plus the 750 proceeds.
			Assert.Equal(8750, Balance(broker, D(3, 1)));
			TransactionData loaded = club.GetTransactionData(sale);
			Assert.Equal(TransactionData.TransType.SellSecurity, loaded.Type);
			// 150 is the 100 + 50 shares held before the sale.
			Assert.Equal(150, loaded.SharesOwned);
			// The second open lot's ID maps back to the 30 picked, so the picks come back through
			// GetTransactionData as they were saved.
			Assert.Equal(30.0, loaded.SharesSold[((CLot)club.getSaleableSecurityBlocks(xyz, D(3, 1), 0)[1]).ID]);
			// The sale is the one transaction that drew on the second purchase; the deletion test
			// relies on this list.
			Assert.Single(JalmeTro.ClubAccounting.Transaction.GetHanging(club, second));

			// 3 for 2 with 20 dollars for the fractional share.
			TransactionDelegate split = New(TransactionData.TransType.StockSplit, D(4, 1), broker);
			split.GetData().SecurityIndex = xyz;
			// Going from the 120 held to 180 gives the 3:2 ratio that Split1 and Split2 load back
			// as. Each lot's shares grow by half (100 to 150, 20 to 30) and its basis stays the
			// same.
			split.GetData().SharesAfter = 180;
			split.GetData().CashInLieu = 20;
			int splitId = Save(split);
			Assert.Equal("150@1000 30@400", Lots(xyz, D(4, 1)));
			// 8750 plus the 20 cash in lieu.
			Assert.Equal(8770, Balance(broker, D(4, 1)));
			loaded = club.GetTransactionData(splitId);
			Assert.Equal(3, loaded.Split1);
			Assert.Equal(2, loaded.Split2);
			Assert.Equal(120, loaded.SharesOwned);
			// The day before the split still shows 120, so the split counts only from its date.
			Assert.Equal(120, Shares(xyz, D(3, 31)));
		}

		[Fact]
		public void SpinoffsAndMergersMoveTheBasisToTheSecuritiesReceived()
		{
			Cash(broker, D(1, 1), 5000);
			int old = Security(club, "Old"), spun = Security(club, "Spun"), buyer = Security(club, "Buyer");
			Buy(old, D(1, 10), 100, 1000);

			// 80 percent of the basis left to Old, 10 Spun at 20 received: Old's price is 8, so
			// kept 100 x 8 = 800 and received 200 share the basis 80:20.
			TransactionDelegate spinoff = New(TransactionData.TransType.Spinoff, D(2, 1), broker);
			spinoff.GetData().SecurityIndex = old;
			TransactionData.MergerStruct s = new TransactionData.MergerStruct();
			s.securityId = spun;
			s.sharesReceived = 10;
			s.pricePerShare = 20;
			spinoff.GetData().MergerList.Add(s);
			Hashtable received = new Hashtable(), prices = new Hashtable();
			received[0] = 10.0;
			prices[0] = 20.0;
			// Arguments are the fraction of basis kept, the old shares, and the received shares
			// and prices keyed by the MergerList position, here 0.
			spinoff.GetData().PricePerShare = (decimal)AccountingBusinessLogic.GetPPSFromRemBasis(0.8, 100, received, prices);
			Assert.Equal(8, spinoff.GetData().PricePerShare);
			Save(spinoff);
			Assert.Equal("100@800", Lots(old, D(2, 1)));
			Assert.Equal("10@200", Lots(spun, D(2, 1)));
			// The spun-off lot takes the original purchase date of Old, not the spinoff date.
			Assert.Equal(D(1, 10), ((CLot)club.getSaleableSecurityBlocks(spun, D(2, 1), 0)[0]).Date);

			// 50 Buyer at 30 (1500) and 500 cash for Old: 600 of the 800 basis goes to Buyer.
			TransactionDelegate merger = New(TransactionData.TransType.Merger, D(3, 1), broker);
			merger.GetData().SecurityIndex = old;
			merger.GetData().Amount = 500;
			TransactionData.MergerStruct m = new TransactionData.MergerStruct();
			m.securityId = buyer;
			m.sharesReceived = 50;
			m.pricePerShare = 30;
			merger.GetData().MergerList.Add(m);
			// The 1500 of stock and 500 of cash split the 800 basis: 800 × 1500 / 2000 = 600 to
			// Buyer, and the remaining 200 set against the 500 cash gives the 300 gain.
			Assert.Equal(300.0, Gain(Save(merger)));
			Assert.Equal("", Lots(old, D(3, 1)));
			Assert.Equal("50@600", Lots(buyer, D(3, 1)));
			// 5000 less the 1000 purchase plus the 500 cash.
			Assert.Equal(4500, Balance(broker, D(3, 1)));
		}

		[Fact]
		public void IncomeExpensesTransfersAndDividendsMoveTheAccountsTheyName()
		{
			Cash(bank, D(1, 1), 1000);
			int xyz = Security(club, "XYZ");
			Buy(xyz, D(1, 2), 10, 100);

			TransactionDelegate t = New(TransactionData.TransType.SecurityDividendOrDistribution, D(2, 1), broker);
			t.GetData().SecurityIndex = xyz;
			t.GetData().Amount = 25;
			t.GetData().DividendType = TAccount.DIST_DIVIDEND;
			Save(t);
			t = New(TransactionData.TransType.SecurityReinvestedDividendOrDistribution, D(2, 2), broker);
			t.GetData().SecurityIndex = xyz;
			t.GetData().Amount = 30;
			t.GetData().SharesReceived = 2;
			t.GetData().DividendType = TAccount.DIST_DIVIDEND;
			Save(t);
			t = New(TransactionData.TransType.Interest, D(2, 3), bank);
			t.GetData().Amount = 5;
			Save(t);
			t = New(TransactionData.TransType.Expense, D(2, 4), bank);
			t.GetData().Amount = 40;
			int expense = Save(t);
			t = New(TransactionData.TransType.OtherIncome, D(2, 5), bank);
			t.GetData().Amount = 15;
			Save(t);
			t = New(TransactionData.TransType.ForeignTaxPaid, D(2, 1), broker);
			t.GetData().SecurityIndex = xyz;
			t.GetData().Amount = 3;
			int tax = Save(t);
			club.SaveTransferCash(D(2, 6), bank, broker, 200, 0, "to broker", null);

			// The reinvested dividend adds a 2@30 lot; the cash dividend adds none.
			Assert.Equal("10@100 2@30", Lots(xyz, D(2, 6)));
			Assert.Equal(1000 + 5 - 40 + 15 - 200, Balance(bank, D(2, 6)));
			// Broker starts with no cash, so the purchase leaves it at -100 before the dividend,
			// the tax and the transfer.
			Assert.Equal(-100 + 25 - 3 + 200, Balance(broker, D(2, 6)));
			// The tax transaction loads with Dividend 25, the cash dividend entered for the same
			// security on the same date.
			Assert.Equal(25, club.GetTransactionData(tax).Dividend);
			int other;
			// Looked up with broker, the expense is found and other gives bank; looked up with
			// bank itself it gives 0.
			Assert.Equal(expense, club.ExpenseTransactionExists(D(2, 4), 40, broker, out other));
			Assert.Equal(bank, other);
			Assert.Equal(0, club.ExpenseTransactionExists(D(2, 4), 40, bank, out other));

			ArrayList accounts = club.loadAllAccounts(D(2, 3), true, false, false);
			// On D(2, 3) the first account, bank, holds the 1000 plus the 5 of interest.
			Assert.Equal(1005, ((CAccount)accounts[0]).balance);
			ArrayList bankList = new ArrayList();
			bankList.Add(bank);
			ArrayList listed = club.GetTransactionList(bankList, new ArrayList(), D(2, 1), D(2, 6), true);
			// Interest, expense, other income and the transfer fall in range for bank, and the
			// transfer comes last.
			Assert.Equal(4, listed.Count);
			TransactionData transfer = (TransactionData)listed[3];
			Assert.Equal(TAccount.TRANSFER, transfer.ICA_Type);
			Assert.Equal(bank, transfer.AccountIndex2);
			Assert.Equal(broker, transfer.AccountIndex);
			// A security that has transactions is not deleted.
			Assert.False(club.DeleteSecurity(xyz));
		}

		[Fact]
		public void ChargesPaidByTheCompanyMoveNoCashButStayWithTheSecurityAndAreAllocated()
		{
			int ann = Member(club, "", "Ann"), xyz = Security(club, "XYZ");
			Deposit(D(1, 1), ann, 1000, 0);
			TransactionDelegate t = New(TransactionData.TransType.ChargesPaid, D(2, 1), bank);
			t.GetData().SecurityIndex = xyz;
			t.GetData().Amount = 3;
			Save(t);

			// The charge moves no cash: bank still holds only the 1000 deposit.
			Assert.Equal(1000, Balance(bank, D(2, 1)));
			Assert.Single(club.GetTransactionList(new ArrayList(new int[] { bank }), new ArrayList(), D(1, 1), D(2, 1), true));
			Assert.Single(club.GetTransactionList(new ArrayList(), new ArrayList(new int[] { xyz }), D(1, 1), D(2, 1), true));
			club.Distribute(2020, null, null);
			// Ann is the only member, so she is allocated all 3 of the charge as -3.
			Assert.Equal(-3m, club.db["Allocations"].Select("Member = " + ann + " AND Kind = " + TAccount.CHARGES_PAID)[0]["Amount"]);
		}

		[Fact]
		public void ACharitableGiftOfSharesTakesThemFromTheLotsAndLoadsBackAsADonation()
		{
			Cash(bank, D(1, 1), 1000);
			int xyz = Security(club, "XYZ");
			Buy(xyz, D(1, 2), 10, 100);
			ArrayList shares = new ArrayList();
			CLot lot = new CLot();
			// Gives shares from the first open lot: 4 of them valued at 25.
			lot.ID = ((CLot)club.getSaleableSecurityBlocks(xyz, D(3, 1), 0)[0]).ID;
			lot.SecurityID = xyz;
			lot.Shares = 4;
			lot.Price = 25;
			shares.Add(lot);
			JalmeTro.ClubAccounting.Expense.RecordExpense(club, TAccount.CHARITY, TAccount.DISTSCHEME_BY_SHARE, true, 50, bank, D(3, 1), "gift", shares);

			// Four shares at a basis of 10 each leave the lot at 6@60.
			Assert.Equal("6@60", Lots(xyz, D(3, 1)));
			// Only the 50 of cash comes out of bank; the purchase went through broker.
			Assert.Equal(950, Balance(bank, D(3, 1)));
			TransactionData gift = (TransactionData)club.GetTransactionList(new ArrayList(new int[] { bank }), new ArrayList(), D(3, 1), D(3, 1), true)[0];
			Assert.Equal(TransactionData.TransType.CharitableDonation, gift.Type);
			// The donation amount is the 50 cash plus 4 × 25 for the shares.
			Assert.Equal(150, gift.Amount);
		}

		[Fact]
		public void BeginningBalancesOfAnAccountASecurityAndAMember()
		{
			int xyz = Security(club, "XYZ"), ann = Member(club, "", "Ann");
			Cash(bank, D(1, 1), 900);
			TransactionDelegate t = New(TransactionData.TransType.BeginningBalanceSecurity, D(1, 1), bank);
			t.GetData().SecurityIndex = xyz;
			t.GetData().NumShares = 10;
			t.GetData().Total = 300;
			// This moves Date as well as ExDivDate back to 2018, replacing the D(1, 1) set by New,
			// and the lot takes that date.
			t.GetData().ExDivDate = t.GetData().Date = new DateTime(2018, 5, 1);
			Save(t);
			t = New(TransactionData.TransType.BeginningBalanceMember, D(1, 1), 0);
			t.GetData().MemberIndex = ann;
			t.GetData().Amount = 1000;
			t.GetData().Units = 100;
			t.GetData().TypeIndex = TAccount.OPENING_BALANCE_MEMBER;
			Save(t);

			Assert.Equal(900, Balance(bank, D(1, 1)));
			Assert.Equal("10@300", Lots(xyz, D(1, 1)));
			Assert.Equal(new DateTime(2018, 5, 1), ((CLot)club.getSaleableSecurityBlocks(xyz, D(1, 1), 0)[0]).Date);
			Assert.Equal(100, Units(club, ann));
			// 900 cash plus the 300 of shares makes 1200 for 100 units, 12 a unit.
			Assert.Equal(12, AccountingBusinessLogic.GetUnitValue(club, D(1, 1), false, true, false, 0));
			// The beginning balances value the club at their date: deposits and withdrawals after them use that unit value.
			Assert.Equal(110, Deposit(D(2, 1), ann, 120, 0));
			// 120 at 12 bought 10 units, making 110, so the withdrawal value is 110 × 12.
			Assert.Equal(1320, club.GetNewMemberWithdrawal(ann, D(3, 1)).Amount);
		}

		[Fact]
		public void DeletingAPurchaseWithItsDependentSalesAndAuditingAfterABackDatedPurchase()
		{
			Cash(broker, D(1, 1), 10000);
			int xyz = Security(club, "XYZ");
			Buy(xyz, D(1, 10), 100, 1000);
			TransactionDelegate split = New(TransactionData.TransType.StockSplit, D(6, 1), broker);
			split.GetData().SecurityIndex = xyz;
			split.GetData().SharesAfter = 200;
			// The split doubles the 100 shares.
			int splitId = Save(split);

			// A purchase dated before the split is split too, and the split's figures follow.
			int late = Buy(xyz, D(3, 1), 50, 500);
			// The back-dated 50 shares are doubled too: 200 + 100.
			Assert.Equal(300, Shares(xyz, D(6, 1)));
			Assert.Equal(300, club.GetTransactionData(splitId).SharesAfter);

			// As ViewEditTransactionsGrid deletes: the dependents, the purchase, then one audit.
			int sale = Sell(xyz, D(7, 1), 400, 0, 40);
			ArrayList hanging = JalmeTro.ClubAccounting.Transaction.GetHanging(club, late);
			Assert.Equal(sale, ((JalmeTro.ClubAccounting.Transaction)hanging[0]).TransactionID);
			foreach (JalmeTro.ClubAccounting.Transaction h in hanging)
				club.DeleteTransaction(h.TransactionID, false);
			club.DeleteTransaction(late, false);
			// Deletion is passed false and one audit then runs from the deleted purchase's date.
			// Afterwards the split is back to 200 and broker to 10000 less the first purchase.
			club.RunAudit(D(3, 1), false);
			Assert.Equal("200@1000", Lots(xyz, D(12, 31)));
			Assert.Equal(200, club.GetTransactionData(splitId).SharesAfter);
			Assert.Equal(9000, Balance(broker, D(12, 31)));
		}

		[Fact]
		public void AValuationSetsTheUnitValueFromItsDateOnWhichDepositsBuyUnitsAtAndFeesBuyNone()
		{
			int ann = Member(club, "", "Ann"), bob = Member(club, "", "Bob");
			int xyz = Security(club, "XYZ");
			// 1000 buys 100 units, 10 a unit.
			Assert.Equal(100, Deposit(D(1, 1), ann, 1000, 0));
			// Bought from bank, so this purchase takes the deposited cash.
			TransactionDelegate t = New(TransactionData.TransType.BuySecurity, D(1, 2), bank);
			t.GetData().SecurityIndex = xyz;
			t.GetData().NumShares = 50;
			t.GetData().Total = 1000;
			Save(t);

			// 50 shares at 30 make the club worth 1500 for 100 units.
			ArrayList securities = club.loadAllSecurities(D(3, 1), false, 0, false);
			((DesktopSecurity)securities[0]).price = 30;
			ValuationDate.CreateValuation(club, D(3, 1), securities);
			// The valuation counts only from its date: before it a unit is still worth 10, and
			// from it 1500 / 100 = 15.
			Assert.Equal(10, AccountingBusinessLogic.GetUnitValue(club, D(2, 28), true, true, false, 0));
			Assert.Equal(15, AccountingBusinessLogic.GetUnitValue(club, D(3, 1), true, true, false, 0));
			Assert.Equal(15, club.ClubData.UnitValue);
			Assert.Equal(1500, club.ClubData.PortfolioValue);

			// 300 at 15 buys 20 units; the 25 fee buys none.
			Assert.Equal(20, Deposit(D(3, 2), bob, 300, 25));
			ArrayList groups = club.GetNewMemberTransactionList(bob, D(1, 1), D(12, 31));
			Assert.Equal(2, groups.Count);
			MemberTransaction fee = (MemberTransaction)((ArrayList)groups[1])[0];
			Assert.Equal(TAccount.MEMBER_FEE, fee.TransactionTypeId);
			Assert.Equal(25, fee.Amount);
			Assert.Equal(0, fee.Units);
			// Bank was emptied by the purchase, then took the 300 payment and the 25 fee.
			Assert.Equal(325, Balance(bank, D(3, 2)));
			TransactionData listed = (TransactionData)club.GetTransactionList(new ArrayList(new int[] { bank }), new ArrayList(), D(3, 2), D(3, 2), true)[0];
			// The deposit lists with -1 as its ID and security and with only the 300 payment as
			// its amount.
			Assert.Equal(-1, listed.ID);
			Assert.Equal(-1, listed.SecurityIndex);
			Assert.Equal(300, listed.Amount);

			// The deposit edited: 450 buys 30 units.
			MemberDepositList edit = club.GetExistingMemberDepositList(((MemberTransaction)((ArrayList)groups[0])[0]).Id);
			Assert.Equal(TAccount.DEPOSIT_CASH, edit.TransactionType);
			foreach (MemberDepositList.MemberDeposit d in edit.DepositList)
				if (d.MemberId == bob)
					d.Payment = 450;
			club.EnterMemberDeposits(edit, ((MemberTransaction)((ArrayList)groups[0])[0]).Id, null);
			// 450 at 15 buys 30 units.
			Assert.Equal(30, Units(club, bob));
		}

		[Fact]
		public void WithdrawalsPayUnitsTimesUnitValueLessTheFeeAndALaterPayoutStaysPendingUntilPaid()
		{
			int ann = Member(club, "", "Ann"), bob = Member(club, "", "Bob");
			Deposit(D(1, 1), ann, 1000, 0);
			Deposit(D(1, 1), bob, 500, 0);

			Withdrawal w = club.GetNewMemberWithdrawal(ann, D(2, 1));
			// 100 units at 10 are worth 1000.
			Assert.Equal(100, w.Units);
			Assert.Equal(1000, w.Amount);
			w.FeeAmountValue = 10;
			w.DollarAmount = w.Amount - w.FeeAmountValue;
			w.CashAccountId = bank;
			w.IsFull = true;
			club.SaveMemberWithdrawal(w, null);
			// Bank held 1500 and pays out 990, keeping Ann's 10 fee.
			Assert.Equal(510, Balance(bank, D(2, 1)));
			Assert.Equal(0, Units(club, ann));
			Assert.False(club.GetMemberData(ann).IsActive);

			w = club.GetNewMemberWithdrawal(bob, D(3, 1));
			w.Units = 20;
			// The kept fee lifts the unit value: 510 spread over Bob's 50 units is 10.2, so 20
			// units pay 204.
			w.DollarAmount = w.Amount = 20 * 10.2m;
			w.CashAccountId = bank;
			// A later payout date keeps the withdrawal pending, so bank does not change yet.
			w.PayoutDate = new SqlDateTime(D(4, 1));
			club.SaveMemberWithdrawal(w, null);
			Assert.Equal(new int[] { bob }, new ArrayList(club.GetPendingWithdrawals().Keys).ToArray(typeof(int)));
			Assert.Equal(510, Balance(bank, D(12, 31)));

			// Saving it again pays it out: bank falls by 204 to 306, and Bob keeps 30 of his 50
			// units.
			club.SaveMemberWithdrawal(w, null);
			Assert.Empty(club.GetPendingWithdrawals());
			Assert.Equal(306, Balance(bank, D(4, 1)));
			Assert.Equal(30, Units(club, bob));
		}

		[Fact]
		public void DistributeAllocatesTheYearsIncomeAndExpensesByUnits()
		{
			int ann = Member(club, "", "Ann"), bob = Member(club, "", "Bob");
			int xyz = Security(club, "XYZ");
			Deposit(D(1, 1), ann, 1000, 0);
			Deposit(D(1, 1), bob, 3000, 0);
			TransactionDelegate t = New(TransactionData.TransType.SecurityDividendOrDistribution, D(6, 1), bank);
			t.GetData().SecurityIndex = xyz;
			t.GetData().Amount = 400;
			t.GetData().DividendType = TAccount.DIST_DIVIDEND;
			Save(t);
			t = New(TransactionData.TransType.Expense, D(7, 1), bank);
			t.GetData().Amount = 40;
			Save(t);

			Hashtable qualifying = new Hashtable();
			// Half of the security's income is treated as qualifying.
			qualifying[xyz] = 0.5;
			club.Distribute(2020, qualifying, null);
			Hashtable amounts = new Hashtable();
			foreach (DataRow r in club.db["Allocations"].Select("Year = 2020"))
				amounts[r["Member"] + ":" + r["Kind"]] = ((decimal)r["Amount"]).ToString("0.00") + "/" + ((decimal)r["Qualifying"]).ToString("0.00");
			// Ann holds 100 of the 400 units, a quarter: 100 of the 400 income, half of it
			// qualifying, and 10 of the 40 expense, with Bob taking the other three quarters.
			Assert.Equal("100.00/50.00", amounts[ann + ":" + TAccount.SECURITY_INCOME]);
			Assert.Equal("300.00/150.00", amounts[bob + ":" + TAccount.SECURITY_INCOME]);
			Assert.Equal("-10.00/0.00", amounts[ann + ":" + TAccount.EXPENSE]);
			Assert.Equal("-30.00/0.00", amounts[bob + ":" + TAccount.EXPENSE]);
		}

		[Fact]
		public void AReconciliationIsKeptAndReadBack()
		{
			Cash(bank, new DateTime(2019, 12, 1), 100);
			TransactionDelegate t = New(TransactionData.TransType.Expense, D(1, 5), bank);
			t.GetData().Amount = 30;
			Save(t);
			t = New(TransactionData.TransType.OtherIncome, D(2, 5), bank);
			t.GetData().Amount = 50;
			Save(t);

			ReconciliationData data = club.GetReconciliationData(bank, 2020, false);
			// The 2019 beginning balance is still open, so it is listed with the 2020 expense and
			// income. Marking the 100 and the -30 reconciles to 70.
			Assert.Equal(3, data.transList.Count);
			((ReconciliationData.Item)data.transList[0]).Marked = true;
			((ReconciliationData.Item)data.transList[1]).Marked = true;
			data.EndBalance = 70;
			data.Complete = true;
			club.SaveReconciliationData(data);

			data = club.GetReconciliationData(bank, 2020, false);
			Assert.Equal(70, data.EndBalance);
			Assert.True(data.Complete);
			Assert.Equal(70, data.ReconciledBalance);
			data = club.GetReconciliationData(bank, 2021, false);
			// The next year starts from the 70 reconciled, with only the 50 left to clear.
			Assert.Equal(70, data.ReconciledBalance);
			Assert.Single(data.transList);
			Assert.Equal(50, ((ReconciliationData.Item)data.transList[0]).Amount);

			// A transfer cleared in one account stays cleared there when the other account is reconciled.
			club.SaveTransferCash(D(3, 1), bank, broker, 20, 0, "", null);
			data = club.GetReconciliationData(bank, 2020, false);
			foreach (ReconciliationData.Item item in data.transList)
				item.Marked = item.Amount == -20;
			club.SaveReconciliationData(data);
			club.SaveReconciliationData(club.GetReconciliationData(broker, 2020, false));
			Assert.Equal(50, club.GetReconciliationData(bank, 2020, false).ReconciledBalance);
		}
	}
}
