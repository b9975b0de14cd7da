using JalmeTro.ClubAccounting.Standard;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// A cash account of the club (a bank or broker account, or the petty cash).
	/// </summary>
	public class CAccount : ClubAccountFacade
	{
		/// <summary>The account's id in the club; given when the account is added.</summary>
		public int cca_id { get; internal set; }

		/// <summary>The financial institution's name.</summary>
		public string cca_full_name { get; set; } = "";

		/// <summary>The account's short name, shown in the lists.</summary>
		public string cca_brief_name { get; set; } = "";

		/// <summary>False for an account no longer used.</summary>
		public bool Active { get; set; } = true;

		/// <summary>The balance at the date the account was loaded for (Club.loadAllAccounts); 0 otherwise.</summary>
		public double balance { get; internal set; }
	}
}
