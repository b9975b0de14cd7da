using System;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// A lot of a security: shares bought together, with their date and cost basis. The screens
	/// also use it to carry the shares they take from a lot (SharesToSell, or Shares at Price).
	/// </summary>
	public class CLot
	{
		/// <summary>The lot's id.</summary>
		public int ID { get; set; }
		/// <summary>The security the lot holds.</summary>
		public int SecurityID { get; set; }
		/// <summary>The date the lot was acquired.</summary>
		public DateTime Date { get; internal set; }
		/// <summary>Shares in the lot.</summary>
		public double Shares { get; set; }
		/// <summary>The lot's cost basis (total).</summary>
		public double CostBasis { get; set; }
		/// <summary>Price per share the shares are taken at.</summary>
		public double Price { get; set; }
		/// <summary>Shares to sell from the lot (BlockSelectionDialog).</summary>
		public double SharesToSell { get; set; }
	}
}
