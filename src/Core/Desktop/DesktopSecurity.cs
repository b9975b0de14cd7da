using System;

namespace JalmeTro.ClubAccounting.Desktop
{
	/// <summary>
	/// A security with the details the security screens edit.
	/// </summary>
	public class DesktopSecurity : Security, IComparable
	{
		/// <summary>Remarks.</summary>
		public string cse_description { get; set; } = "";

		/// <summary>1 publicly traded (stock, REIT, other: see cse_subtype), 2 mutual fund, 3 fixed cash investment.</summary>
		public int cse_type { get; set; } = 1;

		/// <summary>For type 1: 1 common stock, 2 REIT, 3 other publicly traded; otherwise 1.</summary>
		public int cse_subtype { get; set; } = 1;

		/// <summary>Dividends are reinvested.</summary>
		public bool drip { get; set; }

		public bool tax_free { get; set; }

		/// <summary>The cost basis is the average cost (mutual funds only).</summary>
		public bool uses_average_cost { get; set; }

		public bool CalculateReturnsForEntireHistory { get; set; }

		/// <summary>Position in DesktopClub.GetCompanySizes.</summary>
		public int SizeIndex { get; set; }

		/// <summary>Position in DesktopClub.GetCompanySectors.</summary>
		public int SectorIndex { get; set; }

		/// <summary>Position in DesktopClub.GetCompanyIndustries.</summary>
		public int IndustryIndex { get; set; }

		/// <summary>The date of the price loaded (the valuation it comes from); DateTime.MinValue if none.</summary>
		public DateTime QuoteDate { get; internal set; }

		/// <summary>True when the price came from the online quote service (never: it can't be reached).</summary>
		public bool is_online_quote { get; internal set; }

		/// <summary>Securities sort by name (the valuation screen sorts its list).</summary>
		public int CompareTo(object other)
		{
			return string.Compare(cse_name, ((Security)other).cse_name, StringComparison.CurrentCultureIgnoreCase);
		}
	}
}
