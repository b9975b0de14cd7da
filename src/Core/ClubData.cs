using System;
using System.Collections;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// The club's profile and its current figures as the home page and the registration show
	/// them. Changing the profile changes only this copy; DesktopClub.UpdateProfile stores it. The
	/// figures are worked out from the records, at today's date, whenever the club changes.
	/// </summary>
	public class ClubData
	{
		/// <summary>
		/// One security the club holds, with its value at the latest price.
		/// </summary>
		public class PortfolioData
		{
			internal PortfolioData(int securityId, double shares, decimal price)
			{
				SecurityId = securityId;
				NumShares = shares;
				LastValuation = price;
				MarketValue = Math.Round((decimal)shares * price, 2);
			}

			/// <summary>The security.</summary>
			public int SecurityId { get; }
			/// <summary>Shares held.</summary>
			public double NumShares { get; }
			/// <summary>The latest price per share.</summary>
			public decimal LastValuation { get; }
			/// <summary>Shares x latest price.</summary>
			public decimal MarketValue { get; }
		}

		private readonly ArrayList securities = new ArrayList();

		internal ClubData()
		{
		}

		/// <summary>Works the figures out again from the records, at today's date.</summary>
		internal void Refresh(Ledger ledger)
		{
			Cash = ledger.Cash(0, DateTime.Today, 0);
			securities.Clear();
			SecurityTotals = 0;
			foreach (Security s in ledger.Holdings(DateTime.Today, 0))
			{
				PortfolioData p = new PortfolioData(s.ID, s.shares, (decimal)s.price);
				securities.Add(p);
				SecurityTotals += p.MarketValue;
			}
			UnitValue = ledger.UnitValue(DateTime.Today, false, 0);
		}

		/// <summary>The serial number the club is registered under ("" if none).</summary>
		public string clubSerialNum { get; set; } = "";

		/// <summary>True once current prices have been downloaded in this session.</summary>
		public bool OnlinePricesDownloaded { get; set; }

		/// <summary>The cash in all accounts.</summary>
		public decimal Cash { get; private set; }

		/// <summary>The value of the securities held (PortfolioData.MarketValue summed).</summary>
		public decimal SecurityTotals { get; private set; }

		/// <summary>Cash plus securities.</summary>
		public decimal PortfolioValue
		{
			get { return Cash + SecurityTotals; }
		}

		/// <summary>The value of one unit today.</summary>
		public decimal UnitValue { get; private set; }

		/// <summary>The securities held (PortfolioData), by name.</summary>
		public ArrayList Securities
		{
			get { return securities; }
		}
	}
}
