using System;

namespace JalmeTro.ClubAccounting.Reports.Shared
{
	/// <summary>
	/// One security's price in a valuation.
	/// </summary>
	public class ValuationData
	{
		internal ValuationData(int securityId, DateTime date, decimal pricePerShare, decimal value)
		{
			this.securityId = securityId;
			this.date = date;
			this.pricePerShare = pricePerShare;
			Value = value;
		}

		/// <summary>The security.</summary>
		public int securityId { get; }
		/// <summary>The valuation date.</summary>
		public DateTime date { get; }
		/// <summary>The price per share.</summary>
		public decimal pricePerShare { get; }
		/// <summary>The value of the club's shares of the security at that price.</summary>
		public decimal Value { get; }
	}
}
