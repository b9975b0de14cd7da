/*
 * These tests exercise the member screens through the paths they use to save. Each test gets a
 * fresh club with a Bank account and sets up members, deposits and trades through the club's own
 * methods. It then opens the screen in a form of its own and lets a ModalWatcher answer the
 * message boxes and dialogs that appear. The results are checked from stored data (units, account
 * balances, share counts and allocation rows) using the helpers brought in from TestClubs and
 * ModalWatcher by using static.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.JALVEFEN;
using Xunit;
using static ClubAccounting.Tests.ModalWatcher;
using static ClubAccounting.Tests.TestClubs;

namespace ClubAccounting.Tests
{
	/// <summary>The member screens, each through its own save path.</summary>
	public class MemberScreenTests : IDisposable
	{
		private readonly TestClubs clubs = new TestClubs();
		private readonly DesktopClub club;
		private readonly int bank;
		/// <summary>
		/// January 1 of last year, so that every date the tests derive from it falls before today.
		/// </summary>
		private readonly DateTime lastYear = new DateTime(DateTime.Now.Year - 1, 1, 1);

		public MemberScreenTests()
		{
			club = clubs.With("Member Test Club").CurrentClub;
			bank = TestClubs.Account(club, "Bank");
		}

		public void Dispose()
		{
			clubs.Dispose();
		}

		private static void Click(object screen, string button)
		{
			// Field reads the screen's private button by its field name.
			Field<Button>(screen, button).PerformClick();
		}

		/// <summary>Shows the screen in a window of its own, which loads it.</summary>
		private static Form Show(Control screen)
		{
			Form f = new Form();
			// The window is sized to the screen; DoEvents lets the screen's load handlers run
			// before the test touches it.
			f.ClientSize = screen.Size;
			f.Controls.Add(screen);
			f.Show();
			Application.DoEvents();
			return f;
		}

		/// <summary>Payments of the members, booked as the deposit screen books them.</summary>
		private void Deposit(DateTime date, params decimal[] payments)
		{
			MemberDepositList list = club.GetNewMemberDepositList(false);
			list.TransactionDate = date;
			list.DepositorListIndex = bank;
			for (int i = 0; i < payments.Length; i++)
				((MemberDepositList.MemberDeposit)list.DepositList[i]).Payment = payments[i];
			club.EnterMemberDeposits(list, 0, null);
		}

		private double Balance(DateTime date)
		{
			// Balance of the Bank account on the given date.
			return AccountingBusinessLogic.GetAccountBalance(club, bank, date, 0);
		}

		[Fact]
		public void AMemberIsAddedThroughTheDialogOnceANameIsGiven()
		{
			using (var w = new ModalWatcher(f =>
			{
				if (!(f is AddEditMemberDataForm))
					return false;
				object data = Field<AddEditMemberData>(f, "addEditMemberData1");
				// Deferred with BeginInvoke so that the clicks run inside the dialog's modal loop.
				// The first OK, with no name entered, must be refused; the second adds the member.
				f.BeginInvoke((MethodInvoker)delegate
				{
					Click(f, "oKButton");
					Field<TextBox>(data, "FirstNameText").Text = "Ann";
					Field<TextBox>(data, "LastNameText").Text = "Smith";
					Field<TextBox>(data, "EmailText").Text = "ann@example.org";
					Click(f, "oKButton");
				});
				return true;
			}))
			using (var form = new AddEditMemberDataForm(club, -1))
			{
				Assert.Equal(DialogResult.OK, form.ShowDialog());
				// Seen[0] is the dialog's own title, so the two message boxes are at positions 1
				// and 2.
				Assert.Equal(new[] { "Either First Name or Last Name field must be completed.", "Ann Smith has been added to the club." }, w.Seen.GetRange(1, 2));
			}
			Assert.Single(club.GetMemberIdList());
			DesktopMember m = club.GetMemberData((int)club.GetMemberIdList()[0]);
			Assert.Equal("Smith, Ann", m.GetDisplayName());
			Assert.Equal("ann@example.org", m.Email);
		}
	
		[Fact]
		public void DepositsEnteredOnTheScreenBuyUnitsAndFeesBuyNone()
		{
			int ann = Member(club, "Ann", "Smith"), bob = Member(club, "Bob", "Jones");
			var screen = new AddEnterMemberDeposits(club);
			using (Form f = Show(screen))
			using (var w = new ModalWatcher(m => Press(m, "OK")))
			{
				// Pass 0 applies the defaults of 100 and 5 to both members. Pass 1 types 50 for
				// the second row and applies the defaults again, and the 50 stays. That gives 150
				// in payments and 10 in fees.
				Field<TextBox>(screen, "PaymentText").Text = "100";
				Field<TextBox>(screen, "FeeText").Text = "5";
				// The defaults are left twice; a payment typed into a row in between stays.
				for (int pass = 0; pass < 2; pass++)
				{
					if (pass == 1)
						Handle(screen, "editGrid1_SettingCellValue", new CellEventArgs { Row = 1, Column = Field<Column>(screen, "colPayment"), Value = 50m });
					Handle(screen, "PaymentText_Validated", EventArgs.Empty);
					Handle(screen, "FeeText_Validated", EventArgs.Empty);
				}
				Assert.True(screen.Done());
				Assert.StartsWith(string.Format("You have recorded member deposits of {0:c} in Payments and {1:c} in fees to your Bank account.", 150m, 10m), w.Seen[0]);
			}
			// Before any valuation a unit is worth $10.00.
			Assert.Equal(10, Units(club, ann));
			Assert.Equal(5, Units(club, bob));
			Assert.Equal(160, Balance(DateTime.Today));
		}

		[Fact]
		public void AFullWithdrawalSavedOnTheDetailsScreenPaysTheUnitsLessTheFeeInCashAndShares()
		{
			int ann = Member(club, "Ann", "Smith"), bob = Member(club, "Bob", "Jones");
			// Ann 1000 and Bob 500 buy 100 and 50 units. After 10 shares are bought for 500 and
			// valued at 50, the club holds 1000 cash plus 500 in stock against 150 units, so a
			// unit is still worth 10.
			Deposit(lastYear, 1000, 500);
			int acme = Security(club, "Acme");
			TransactionDelegate t = new TransactionDelegate(club);
			t.GetData().Type = TransactionData.TransType.BuySecurity;
			t.GetData().Date = lastYear;
			t.GetData().AccountIndex = bank;
			t.GetData().SecurityIndex = acme;
			t.GetData().NumShares = 10;
			t.GetData().NetTotal = t.GetData().Total = 500;
			t.SaveToClub(null);
			ArrayList prices = club.loadAllSecurities(lastYear, false, 0, false);
			((DesktopSecurity)prices[0]).price = 50;
			ValuationDate.CreateValuation(club, lastYear, prices);

			DateTime date = lastYear.AddMonths(1);
			var screen = new WithdrawMemberDetails(club, ann, date, new SqlDateTime(date), true);
			using (Form f = Show(screen))
			using (var w = new ModalWatcher(m =>
			{
				if (m is StockWithdrawalDialog)
				{
					// 4 shares at $50, then the lots they come from as the dialog proposes them.
					m.BeginInvoke((MethodInvoker)delegate
					{
						// Withdraws 4 of the 10 shares. The two okButton2 clicks confirm the
						// amount and then the proposed lots.
						Handle(m, "editGrid1_SettingCellValue", new CellEventArgs { Column = Field<Column>(m, "colWithdraw"), Row = 0, Value = 4m });
						Click(m, "okButton2");
						Application.DoEvents();
						Click(m, "okButton2");
					});
					return true;
				}
				return m is WithdrawalConfirmDialog && Press(m, "OK");
			}))
			{
				// Ann's 100 units at 10 come to 1000.
				Assert.Equal("1000.00", Field<TextBox>(screen, "AmountText").Text);
				Field<TextBox>(screen, "feeAmount").Text = "10";
				Field<RadioButton>(screen, "CashStockRadio").Checked = true;
				Assert.True(screen.SaveData());
				Assert.Equal(new[] { "Stock Withdrawal", "Withdrawal Confirmation" }, w.Seen);
			}
			Assert.Equal(0, Units(club, ann));
			Assert.False(club.GetMemberData(ann).IsActive);
			Assert.Equal(6, AccountingBusinessLogic.GetSecurityShares(club, acme, date, 0));
			// Of the 990 left after the 10 fee, 4 shares at 50 (200) are paid in stock and 790 in
			// cash, leaving the bank 1000 - 790 = 210 and the club 6 shares.
			Assert.Equal(1000 - 790, Balance(date));
		}

		[Fact]
		public void APendingWithdrawalIsPaidOutOnTheCompleteScreen()
		{
			int ann = Member(club, "Ann", "Smith");
			// The deposit gives Ann 100 units. The pending withdrawal takes 20 units worth 200 and
			// pays 195 after a 5 fee.
			Deposit(lastYear, 1000);
			Withdrawal pending = club.GetNewMemberWithdrawal(ann, lastYear.AddMonths(1));
			pending.Units = 20;
			pending.Amount = 200;
			pending.FeeAmountValue = 5;
			pending.DollarAmount = 195;
			pending.CashAccountId = bank;
			pending.PayoutDate = new SqlDateTime(lastYear.AddMonths(3));
			club.SaveMemberWithdrawal(pending, null);
			Assert.True(club.GetPendingWithdrawals().ContainsKey(ann));

			var screen = new WithdrawMemberComplete(club, ann);
			using (Form f = Show(screen))
			using (var w = new ModalWatcher(m => m is WithdrawalConfirmDialog && Press(m, "OK")))
			{
				Assert.Equal(Format.Currency(195.0), Field<Label>(screen, "DollarsData").Text);
				// Moves the payout two months after the deposit, earlier than the pending
				// withdrawal's three.
				Field<DateTimePicker>(screen, "PayoutDateEdit").Value = lastYear.AddMonths(2);
				Click(screen, "okButton");
				Assert.Equal(new[] { "Withdrawal Confirmation" }, w.Seen);
			}
			Assert.Empty(club.GetPendingWithdrawals());
			Assert.Equal(80, Units(club, ann));
			// The bank still holds 1000 the day before payout and 1000 - 195 = 805 on the day.
			Assert.Equal(1000, Balance(lastYear.AddMonths(2).AddDays(-1)));
			Assert.Equal(805, Balance(lastYear.AddMonths(2)));
		}

		[Fact]
		public void TheAllocationScreenAllocatesLastYearsExpensesByUnits()
		{
			int ann = Member(club, "Ann", "Smith"), bob = Member(club, "Bob", "Jones");
			// The deposits give 100 and 300 units, so the 40 expense splits 1:3.
			Deposit(lastYear, 1000, 3000);
			TransactionDelegate t = new TransactionDelegate(club);
			t.GetData().Type = TransactionData.TransType.Expense;
			t.GetData().Date = lastYear.AddMonths(6);
			t.GetData().AccountIndex = bank;
			t.GetData().Amount = 40;
			t.SaveToClub(null);

			var screen = new DistributeCtrl(club);
			using (Form f = Show(screen))
			using (var w = new ModalWatcher())
			{
				Click(screen, "okButton");
				Assert.Equal(new[] { "Allocation of income and expense successful." }, w.Seen);
			}
			Hashtable amounts = new Hashtable();
			// Reads last year's expense rows from the Allocations table, keyed by member id.
			foreach (DataRow r in club.db["Allocations"].Select("Year = " + lastYear.Year + " AND Kind = " + TAccount.EXPENSE))
				amounts[r["Member"]] = (decimal)r["Amount"];
			Assert.Equal(-10m, amounts[ann]);
			Assert.Equal(-30m, amounts[bob]);
		}
	}
}
