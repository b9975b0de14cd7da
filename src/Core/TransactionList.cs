using System;
using System.Collections;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// A query for a list of transactions: those of the accounts or securities named, in a date
	/// range.
	/// </summary>
	public class TransactionList
	{
		/// <summary>The accounts.</summary>
		public ArrayList accountIds { get; set; } = new ArrayList();
		/// <summary>The securities.</summary>
		public ArrayList securityIds { get; set; } = new ArrayList();
		/// <summary>The first date.</summary>
		public DateTime startDate { get; set; }
		/// <summary>The last date.</summary>
		public DateTime endDate { get; set; }
		/// <summary>True when the query stands for every account, so the list is read again from the club.</summary>
		public bool UseAllAccounts { get; internal set; }
		/// <summary>True when the query stands for every security, so the list is read again from the club.</summary>
		public bool UseAllSecurities { get; internal set; }
	}
}
