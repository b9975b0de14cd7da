namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// A member of the club: the name and whether the member is still active.
	/// </summary>
	public class Member
	{
		/// <summary>The member's id in the club.</summary>
		public int ID { get; internal set; }

		public string FirstName { get; set; } = "";

		/// <summary>The middle initial.</summary>
		public string Initial { get; set; } = "";

		public string LastName { get; set; } = "";

		/// <summary>False once the member has left the club.</summary>
		public bool IsActive { get; internal set; } = true;

		/// <summary>The full name, e.g. "John Q Smith".</summary>
		public string Name
		{
			get { return (FirstName + " " + (Initial.Length > 0 ? Initial + " " : "") + LastName).Trim(); }
		}
	}
}
