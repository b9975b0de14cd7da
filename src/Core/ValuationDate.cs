using System;
using System.Collections;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// The club's valuations: prices of its securities at a date.
	/// </summary>
	public class ValuationDate
	{
		/// <summary>The dates of the valuations (DateTime), latest first.</summary>
		public static ArrayList GetValuationDates(DesktopClub club)
		{
			ArrayList dates = club.Ledger.ValuationDates();
			dates.Reverse();
			return dates;
		}

		/// <summary>
		/// Stores a valuation at the date: the price of each security given (Security.price), in
		/// place of any valuation at that date.
		/// </summary>
		public static void CreateValuation(DesktopClub club, DateTime date, ArrayList securities)
		{
			club.Ledger.SetValuation(date, securities);
			club.Changed();
		}

		/// <summary>Sets date to the latest valuation date, if there is a valuation.</summary>
		public static void MostRecent(DesktopClub club, ref DateTime date)
		{
			ArrayList dates = club.Ledger.ValuationDates();
			if (dates.Count > 0)
				date = (DateTime)dates[dates.Count - 1];
		}
	}
}
