namespace JalmeTro.ClubAccounting.Desktop
{
	/// <summary>
	/// A member with the address and contact details the member screens edit.
	/// </summary>
	public class DesktopMember : Member
	{
		public string Street1 { get; set; } = "";
		public string Street2 { get; set; } = "";
		public string City { get; set; } = "";
		public string State { get; set; } = "";
		public string Zip { get; set; } = "";

		/// <summary>Position in DesktopClub.GetCountryList (0 is USA).</summary>
		public int CountryIndex { get; set; }

		/// <summary>The emergency contact.</summary>
		public string Contact { get; set; } = "";

		/// <summary>The member's office in the club, if any.</summary>
		public string Role { get; set; } = "";

		/// <summary>The social security number, digits only.</summary>
		public string SSN { get; set; } = "";

		public string HomePh { get; set; } = "";
		public string WorkPh { get; set; } = "";
		public string Fax { get; set; } = "";
		public string Email { get; set; } = "";

		/// <summary>The name as the lists show it, e.g. "Smith, John Q".</summary>
		public string GetDisplayName()
		{
			string first = (FirstName + " " + Initial).Trim();
			return LastName.Length == 0 ? first : first.Length == 0 ? LastName : LastName + ", " + first;
		}
	}
}
