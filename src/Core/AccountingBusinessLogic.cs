using System;
using System.Collections;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.Distributions;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// Figures the screens ask of the club's records: balances, shares, unit value, first dates.
	/// </summary>
	public class AccountingBusinessLogic
	{
		/// <summary>The account's balance at the end of the date, leaving out the transaction with the id given (0: none).</summary>
		public static double GetAccountBalance(DesktopClub club, int accountId, DateTime date, int excludeId)
		{
			return (double)club.Ledger.Cash(accountId, date, excludeId);
		}

		/// <summary>The club's shares of the security at the end of the date, leaving out the transaction with the id given (0: none).</summary>
		public static double GetSecurityShares(DesktopClub club, int securityId, DateTime date, int excludeId)
		{
			return club.Ledger.Shares(securityId, date, excludeId);
		}

		/// <summary>
		/// The price per share of the original security after a spinoff: the basis left to it
		/// (cost less the spun-off securities' value, prices and shares keyed by security id)
		/// divided by its shares.
		/// </summary>
		public static double GetPPSFromRemBasis(double shares, double cost, Hashtable prices, Hashtable received)
		{
			double rest = cost;
			foreach (DictionaryEntry e in received)
				rest -= Convert.ToDouble(e.Value) * Convert.ToDouble(prices[e.Key]);
			return shares == 0 ? 0 : rest / shares;
		}

		/// <summary>
		/// The value of one unit at the date (club value over units outstanding); latestValuation
		/// takes it at the latest valuation at or before the date instead. Before there are units
		/// it is the starting value, $10.00.
		/// </summary>
		public static double GetUnitValue(DesktopClub club, DateTime date, bool latestValuation, bool includeDate, bool excludeLast, int excludeId)
		{
			return (double)club.Ledger.UnitValue(date, latestValuation, excludeId);
		}

		/// <summary>Sets date to the date of the club's first transaction, if there is one.</summary>
		public static void FirstTransactionDate(DesktopClub club, ref DateTime date)
		{
			club.Ledger.FirstDate("", ref date);
		}

		/// <summary>Sets date to the date of the club's first member transaction, if there is one.</summary>
		public static void FirstMemberTransactionDate(DesktopClub club, ref DateTime date)
		{
			club.Ledger.FirstDate("Member > 0", ref date);
		}

		/// <summary>Sets date to the date of the club's first security transaction, if there is one.</summary>
		public static void FirstSecurityTransactionDate(DesktopClub club, ref DateTime date)
		{
			club.Ledger.FirstDate("Security > 0", ref date);
		}

		/// <summary>The year's dividends (CDistSec) of each security that paid any.</summary>
		public static ArrayList GetSecurityDividends(DesktopClub club, int year)
		{
			return club.Ledger.SecurityDividends(year);
		}
	}
}
