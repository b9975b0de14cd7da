/*
 * Drives the club's wizard forms as a user would and checks both the pages they land on and what
 * they book into the test club. Each test shows a wizard and moves it with button clicks, with a
 * ModalWatcher pressing OK on any dialog box that opens on the way. The helpers read the wizard
 * control, its current page and the saved task list out of the form's named fields. Every test
 * works on a fresh club made in the constructor and dropped in Dispose.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.JALVEFEN;
using Xunit;
using static ClubAccounting.Tests.ModalWatcher;
using static ClubAccounting.Tests.TestClubs;

namespace ClubAccounting.Tests
{
	/// <summary>
	/// The wizards, each through its own pages (Next with a page's data filled in), and what they
	/// leave in the club.
	/// </summary>
	public class WizardTests : IDisposable
	{
		/// <summary>
		/// Owns the test clubs; Dispose hands them back, so each test gets a new club.
		/// </summary>
		private readonly TestClubs clubs = new TestClubs();
		private readonly DesktopClub club;
		private readonly int bank;

		public WizardTests()
		{
			club = clubs.With("Wizard Test Club").CurrentClub;
			// Index of the club's Bank account, used as the deposit and dividend account and for
			// balance checks.
			bank = TestClubs.Account(club, "Bank");
		}

		public void Dispose()
		{
			clubs.Dispose();
		}

		/// <summary>Clicks a button of the wizard's button bar ("nextButton", "finishButton", ...).</summary>
		private static void Click(Form wizard, string wizardField, string button)
		{
			Field<Button>(Field<ActiproSoftware.Wizard.Wizard>(wizard, wizardField), button).PerformClick();
			// Lets the form handle pending window messages, so the page change from the click has
			// taken place before the caller reads the page.
			Application.DoEvents();
		}

		/// <summary>The page the wizard shows.</summary>
		private static string Page(Form wizard, string wizardField)
		{
			ActiproSoftware.Wizard.Wizard w = Field<ActiproSoftware.Wizard.Wizard>(wizard, wizardField);
			// SelectedIndex picks the page now shown, and its Name is what the tests compare
			// against.
			return w.Pages[w.SelectedIndex].Name;
		}

		/// <summary>A task of the wizard's state: its first name and its status.</summary>
		private static string Task(Form wizard, int i)
		{
			// Reads element i of the Tasks array in the wizard's wState field, then its name1 and
			// status fields, joined by a space, such as "Add New Skipped".
			object task = Field<Array>(Field<object>(wizard, "wState"), "Tasks").GetValue(i);
			return task.GetType().GetField("name1").GetValue(task) + " " + task.GetType().GetField("status").GetValue(task);
		}

		[Fact]
		public void ThePreMeetingWizardsDepositStepBooksTheDeposits()
		{
			int ann = Member(club, "Ann", "Smith"), bob = Member(club, "Bob", "Jones");
			using (var wizard = new FormMonthlyPreMeetingWizard(club, new JalmeTro.AppServices.ProductMaintenance()))
			using (var w = new ModalWatcher(m => Press(m, "OK")))
			{
				wizard.Show();
				// Three Nexts from the welcome page reach the deposit page, as the assert then
				// checks.
				Click(wizard, "PreMeetingWizard", "nextButton");
				Click(wizard, "PreMeetingWizard", "nextButton");
				Click(wizard, "PreMeetingWizard", "nextButton");
				Assert.Equal("EnterDepositsPage", Page(wizard, "PreMeetingWizard"));
				AddEnterMemberDeposits deposits = Field<AddEnterMemberDeposits>(wizard, "addEnterMemberDeposits1");
				Field<TextBox>(deposits, "PaymentText").Text = "100";
				// Setting Text from code does not raise Validated, so the handler is called
				// directly to take in the typed payment.
				Handle(deposits, "PaymentText_Validated", EventArgs.Empty);
				Click(wizard, "PreMeetingWizard", "nextButton");
				Assert.Equal("EnterDepositsConfirmPage", Page(wizard, "PreMeetingWizard"));
				// Ann still has no units on the confirm page, so the deposits are booked only by
				// the Next that follows it.
				Assert.Equal(0, Units(club, ann));
				Click(wizard, "PreMeetingWizard", "nextButton");
				Assert.Equal("EnterWithdrawalQueryPage", Page(wizard, "PreMeetingWizard"));
			}
			// Before any valuation a unit is worth $10.00.
			Assert.Equal(10, Units(club, ann));
			// Bob gets the same 100 as Ann, so 100 / $10.00 = 10 units each, and 2 × 100 = 200
			// reaches the bank.
			Assert.Equal(10, Units(club, bob));
			Assert.Equal(200, AccountingBusinessLogic.GetAccountBalance(club, bank, DateTime.Today, 0));
		}

		[Fact]
		public void TheWrapUpWizardsTaskListSavedHalfWayComesBackWhenItIsOpenedAgain()
		{
			using (var wizard = new FormMonthlyPostMeetingWizard(club))
			{
				wizard.Show();
				Click(wizard, "PostMeetingWizard", "nextButton");
				Click(wizard, "PostMeetingWizard", "nextButton");
				// Answering No skips the deposit step, so the next page is the transaction query.
				Field<RadioButton>(wizard, "EnterDepositsQueryRadioNo").Checked = true;
				Click(wizard, "PostMeetingWizard", "nextButton");
				Assert.Equal("NewTransactionQueryPage", Page(wizard, "PostMeetingWizard"));
				// Finishing partway through saves the wizard's state instead of discarding it, as
				// the assert below checks.
				Click(wizard, "PostMeetingWizard", "finishButton");
			}
			Assert.True(club.WizardInfo.IsWizardSaved(JalmeTro.ClubAccounting.WizardStateInfo.WizardType.MonthlyPostMeetingWizard));
			using (var wizard = new FormMonthlyPostMeetingWizard(club))
			{
				wizard.Show();
				Assert.Equal("wizardWelcomePage1", Page(wizard, "PostMeetingWizard"));
				var shown = new ArrayList();
				for (int i = 1; i < 5; i++)
					shown.Add(Task(wizard, i));
				// Tasks 1 to 4 keep the statuses saved from the first run, even though the wizard
				// opens on its welcome page again.
				Assert.Equal(new[] { "Add New Skipped", "Member Skipped", "Enter New Active", "End Wizard Inactive" }, shown.ToArray());
				// The steps taken again mark their own tasks.
				Click(wizard, "PostMeetingWizard", "nextButton");
				Assert.Equal(new[] { "Start Wizard Complete", "Add New Active" }, new[] { Task(wizard, 0), Task(wizard, 1) });
			}
		}

		[Fact]
		public void TheYearEndWizardsAllocationStepDistributesTheYearClosed()
		{
			// The year before this one, so the wizard has a whole year behind it to close.
			int year = DateTime.Now.Year - 1;
			int ann = Member(club, "Ann", "Smith");
			MemberDepositList list = club.GetNewMemberDepositList(false);
			list.TransactionDate = new DateTime(year, 1, 15);
			list.DepositorListIndex = bank;
			((MemberDepositList.MemberDeposit)list.DepositList[0]).Payment = 1000;
			club.EnterMemberDeposits(list, 0, null);
			int acme = Security(club, "Acme");
			TransactionDelegate t = new TransactionDelegate(club);
			TransactionData d = t.GetData();
			d.Type = TransactionData.TransType.SecurityDividendOrDistribution;
			d.DividendType = TAccount.DIST_DIVIDEND;
			d.Date = new DateTime(year, 6, 30);
			d.AccountIndex = bank;
			d.SecurityIndex = acme;
			d.Amount = 40;
			// Books a 40 dividend from Acme into Bank in the middle of that year.
			t.SaveToClub(null);
			using (var wizard = new FormYearEndWizard(club, new JalmeTro.AppServices.ProductMaintenance()))
			using (var w = new ModalWatcher(m => Press(m, "OK")))
			{
				wizard.Show();
				Click(wizard, "YearEndWizard", "nextButton");
				// These four checks are cleared so that the next Next lands on CheckTotalsPage, as
				// the assert shows.
				foreach (string check in new[] { "MemberDepositsCheck", "MemberWithCheck", "CashSecCheck", "ReconcileCheck" })
					Field<CheckBox>(wizard, check).Checked = false;
				Click(wizard, "YearEndWizard", "nextButton");
				Assert.Equal("CheckTotalsPage", Page(wizard, "YearEndWizard"));
				while (Page(wizard, "YearEndWizard") != "PrintPage")
					Click(wizard, "YearEndWizard", "nextButton");
				Click(wizard, "YearEndWizard", "finishButton");
			}
			// Opened again from the saved state, the wizard marks the task of the step it shows.
			using (var wizard = new FormYearEndWizard(club, new JalmeTro.AppServices.ProductMaintenance()))
			{
				wizard.Show();
				Click(wizard, "YearEndWizard", "nextButton");
				foreach (string check in new[] { "MemberDepositsCheck", "MemberWithCheck", "CashSecCheck", "ReconcileCheck" })
					Field<CheckBox>(wizard, check).Checked = false;
				Click(wizard, "YearEndWizard", "nextButton");
				// Two Nexts from the saved state mark the start task complete and the task at
				// index 4 active.
				Assert.Equal(new[] { "Start Wizard Complete", "Reconcile Active" }, new[] { Task(wizard, 0), Task(wizard, 4) });
			}
			DataRow[] shares = club.db["Allocations"].Select("Year = " + year + " AND Member = " + ann + " AND DisType = " + TAccount.DIST_DIVIDEND);
			// Ann holds every unit, so the whole 40 dividend is allocated to her as a single row.
			Assert.Equal(40m, (decimal)Assert.Single(shares)["Amount"]);
		}

		[Fact]
		public void TheSwitchoverPathBooksASecurityBeginningBalance()
		{
			int acme = Security(club, "Acme");
			DateTime bought = new DateTime(DateTime.Now.Year - 3, 5, 1);
			using (var wizard = new FormClubStartupSwitchoverWizard(club, null))
			using (var w = new ModalWatcher(m => Press(m, "OK")))
			{
				wizard.Show();
				// Picks the switchover path over the other startup method on the first page.
				Field<RadioButton>(Field<StartupMethod>(wizard, "startupMethod1"), "SwitchoverRadio").Checked = true;
				Click(wizard, "StartupWizard", "nextButton");
				// With accounts and members cleared, the next Next goes straight to the security
				// balance page.
				Field<CheckBox>(wizard, "AccountsCheck").Checked = false;
				Field<CheckBox>(wizard, "MembersCheck").Checked = false;
				Click(wizard, "StartupWizard", "nextButton");
				Assert.Equal("SecurityBalancePage", Page(wizard, "StartupWizard"));
				object editor = Field<BeginningBalanceSecurity>(wizard, "beginningBalanceSecurity1");
				Field<DateTimePicker>(editor, "AcqDate").Value = bought;
				// The total typed before the shares leaves the price empty until it is typed.
				Field<TextBox>(editor, "TotalText").Text = "2500";
				Field<TextBox>(editor, "NumberSharesText").Text = "100";
				Click(wizard, "StartupWizard", "nextButton");
				// The page does not change because the price is still empty, and the watcher
				// records the prompt about the missing price.
				Assert.Equal("SecurityBalancePage", Page(wizard, "StartupWizard"));
				Field<TextBox>(editor, "PriceText").Text = "25";
				Click(wizard, "StartupWizard", "nextButton");
				// Once the price is 25 (2500 / 100 shares), Next asks to confirm the transaction,
				// the watcher presses OK, and the wizard moves on.
				Assert.Equal(new[] { "You must enter a value for Price per Share", "Confirm Transaction" }, w.Seen);
				Assert.Equal("EndPage", Page(wizard, "StartupWizard"));
			}
			Assert.Equal(100, AccountingBusinessLogic.GetSecurityShares(club, acme, bought, 0));
			// Lists every security transaction from the acquisition date to today, which should
			// hold just the one beginning balance.
			ArrayList booked = club.GetTransactionList(new ArrayList(), club.GetSecurityIdList(), bought, DateTime.Today, true);
			TransactionData t = Assert.IsType<TransactionData>(Assert.Single(booked));
			Assert.Equal(TransactionData.TransType.BeginningBalanceSecurity, t.Type);
			Assert.Equal(2500m, t.Total);
		}
	}
}
