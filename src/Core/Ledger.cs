using System;
using System.Collections;
using System.Data;
using JalmeTro.ClubAccounting.Database;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// The club's books: every transaction is a record of the Transactions table (its
	/// TransactionData fields) with the lines it books (Lines: cash of an account, shares and
	/// basis of a lot, units of a member). Balances, lots and units are sums of lines.
	/// </summary>
	internal class Ledger
	{
		private readonly ClubDatabase db;

		internal Ledger(ClubDatabase db)
		{
			this.db = db;
		}

		/// <summary>Books the transaction as a new record (ID 0) or in place of the record with its ID.</summary>
		internal void Save(TransactionData t)
		{
		}

		/// <summary>The transactions that take shares from the lots the transaction opened.</summary>
		internal ArrayList Dependents(int transactionId)
		{
			return new ArrayList();
		}

		/// <summary>The valuation dates, earliest first.</summary>
		internal ArrayList ValuationDates()
		{
			return new ArrayList();
		}

		/// <summary>Stores the prices of the securities (Security.price) at the date, in place of any there.</summary>
		internal void SetValuation(DateTime date, ArrayList securities)
		{
		}

		/// <summary>The cash of the account (0: of all accounts) at the end of the date, leaving out a transaction (0: none).</summary>
		internal decimal Cash(int accountId, DateTime date, int excludeId)
		{
			return 0;
		}

		/// <summary>The shares of the security at the end of the date, leaving out a transaction (0: none).</summary>
		internal double Shares(int securityId, DateTime date, int excludeId)
		{
			return 0;
		}

		/// <summary>The unit value at the date, or at the latest valuation at or before it.</summary>
		internal decimal UnitValue(DateTime date, bool atValuation, int excludeId)
		{
			return 10m;
		}

		/// <summary>Sets date to the earliest date of the lines matching the filter, if any.</summary>
		internal void FirstDate(string filter, ref DateTime date)
		{
		}

		/// <summary>The year's dividends per security (CDistSec).</summary>
		internal ArrayList SecurityDividends(int year)
		{
			return new ArrayList();
		}

		/// <summary>The securities held at the date (DesktopSecurity with shares and price).</summary>
		internal ArrayList Holdings(DateTime date, int excludeId)
		{
			return new ArrayList();
		}

		internal ArrayList List(ArrayList accountIds, ArrayList securityIds, DateTime start, DateTime end) { return new ArrayList(); }
		internal TransactionData Load(int id) { return new TransactionData(); }
		internal DateTime Delete(int id) { return DateTime.MinValue; }
		internal void Audit(DateTime date) { }
		internal int FindSameDay(int type, DateTime date, decimal amount, int excludeAccountId, out int accountId) { accountId = 0; return 0; }
		internal ArrayList Securities(DateTime date, int excludeId, bool heldOnly) { return new ArrayList(); }
		internal ArrayList Lots(int securityId, DateTime date, int excludeId) { return new ArrayList(); }
		internal ArrayList ValuationList(ValuationQuery q) { return new ArrayList(); }
		internal MemberDepositList NewDepositList(bool showInactive) { return new MemberDepositList(); }
		internal MemberDepositList LoadDepositList(int id) { return new MemberDepositList(); }
		internal void SaveDepositList(MemberDepositList list, int id) { }
		internal ArrayList MemberTransactions(int memberId, DateTime start, DateTime end) { return new ArrayList(); }
		internal ArrayList GroupedMemberTransactions(int memberId, DateTime start, DateTime end) { return new ArrayList(); }
		internal Withdrawal NewWithdrawal(int memberId, DateTime date) { return new Withdrawal(); }
		internal void SaveWithdrawal(Withdrawal w) { }
		internal SortedList PendingWithdrawals() { return new SortedList(); }
		internal bool ConvertToDividends(int year) { return false; }
		internal void Distribute(int year, Hashtable qualifying) { }
		internal ReconciliationData Reconciliation(int accountId, int year) { return new ReconciliationData(); }
		internal void SaveReconciliation(ReconciliationData data) { }
	}
}
