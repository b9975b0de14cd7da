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
		/// The price per share of the original security in a spinoff that leaves it the fraction
		/// given of the basis: the basis is shared by value, so the old shares are worth
		/// fraction / (1 - fraction) of the securities received (shares and prices keyed alike).
		/// 0 for a fraction of 1 or more, or no old shares.
		/// </summary>
		public static double GetPPSFromRemBasis(double fraction, double oldShares, Hashtable sharesReceived, Hashtable prices)
		{
			double received = 0;
			foreach (DictionaryEntry e in sharesReceived)
				received += (double)e.Value * (double)prices[e.Key];
			return fraction >= 1 || oldShares == 0 ? 0 : fraction * received / ((1 - fraction) * oldShares);
		}

		/// <summary>
		/// The value of one unit at the end of the date (club value over units outstanding), leaving
		/// out the transaction with the id given (0: none); latestValuation takes it at the latest
		/// valuation at or before the date instead. Before there are units it is the starting
		/// value, $10.00. The only caller passes true and false for the two other flags, which
		/// select nothing further.
		/// </summary>
		public static double GetUnitValue(DesktopClub club, DateTime date, bool latestValuation, bool flag3, bool flag4, int excludeId)
		{
			return (double)club.Ledger.UnitValue(date, latestValuation, excludeId);
		}

		/// <summary>Sets date to the date of the club's first transaction, if there is one.</summary>
		public static void FirstTransactionDate(DesktopClub club, ref DateTime date)
		{
			club.Ledger.FirstDate(0, ref date);
		}

		/// <summary>Sets date to the date of the club's first member transaction, if there is one.</summary>
		public static void FirstMemberTransactionDate(DesktopClub club, ref DateTime date)
		{
			club.Ledger.FirstDate(1, ref date);
		}

		/// <summary>Sets date to the date of the club's first security transaction, if there is one.</summary>
		public static void FirstSecurityTransactionDate(DesktopClub club, ref DateTime date)
		{
			club.Ledger.FirstDate(2, ref date);
		}

		/// <summary>The year's dividends (CDistSec) of each security that paid any.</summary>
		public static ArrayList GetSecurityDividends(DesktopClub club, int year)
		{
			return club.Ledger.SecurityDividends(year);
		}
	}
}
