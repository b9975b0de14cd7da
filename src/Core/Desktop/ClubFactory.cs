namespace JalmeTro.ClubAccounting.Desktop
{
	/// <summary>
	/// Makes new records for a club, to be filled in and added with AddMemberData or AddSecurityData.
	/// </summary>
	public class ClubFactory
	{
		/// <summary>A new active member with empty fields.</summary>
		public DesktopMember MakeMember(DesktopClub club)
		{
			return new DesktopMember();
		}

		/// <summary>A new active security (a common stock) with empty fields.</summary>
		public DesktopSecurity MakeSecurity(DesktopClub club)
		{
			return new DesktopSecurity();
		}
	}
}
