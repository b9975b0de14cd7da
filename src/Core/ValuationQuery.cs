using System;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// A query for the valuations of one security, or of all, in a date range.
	/// </summary>
	public class ValuationQuery
	{
		/// <summary>The first date.</summary>
		public DateTime startDate { get; set; }
		/// <summary>The last date.</summary>
		public DateTime endDate { get; set; }
		/// <summary>The security, or -1 for all securities.</summary>
		public int securityId { get; set; } = -1;
	}
}
