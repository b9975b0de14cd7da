namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// A security the club holds or has held.
	/// </summary>
	public class Security
	{
		/// <summary>The security's id in the club.</summary>
		public int ID { get; internal set; }

		/// <summary>False for a security the club no longer follows.</summary>
		public bool active { get; internal set; } = true;

		/// <summary>The security's name.</summary>
		public string cse_name { get; set; } = "";

		/// <summary>The ticker symbol.</summary>
		public string cse_symbol { get; set; } = "";

		/// <summary>The price per share at the date the security was loaded for (DesktopClub.loadAllSecurities).</summary>
		public double price { get; set; }

		/// <summary>The club's shares at the date the security was loaded for.</summary>
		public double shares { get; internal set; }
	}
}
