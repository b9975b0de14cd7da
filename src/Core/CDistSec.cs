using System;

namespace JalmeTro.ClubAccounting.Distributions
{
	/// <summary>
	/// A security's dividends for the year, with the part of them that is qualifying (1099-DIV).
	/// </summary>
	public class CDistSec
	{
		internal CDistSec(int id, string name, double dividend)
		{
			ID = id;
			Name = name;
			Dividend = dividend;
		}

		/// <summary>The security.</summary>
		public int ID { get; }
		/// <summary>The security's name.</summary>
		public string Name { get; }
		/// <summary>The year's dividends of the security.</summary>
		public double Dividend { get; }
		/// <summary>The qualifying part of the dividends.</summary>
		public decimal Qualifying { get; set; }
	}
}
