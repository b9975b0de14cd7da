namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// The club's profile as the home page and the registration show it. Changing it changes only
	/// this copy; DesktopClub.UpdateProfile stores it.
	/// </summary>
	public class ClubData
	{
		/// <summary>The serial number the club is registered under ("" if none).</summary>
		public string clubSerialNum { get; set; } = "";
	}
}
