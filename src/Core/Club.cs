using JalmeTro.ClubAccounting.Database;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// A club kept in a club file.
	/// </summary>
	public class Club
	{
		/// <summary>The club file.</summary>
		protected internal readonly ClubDatabase db;

		protected Club(ClubDatabase db)
		{
			this.db = db;
		}

		/// <summary>The club's name, as given when it was created.</summary>
		public string Name
		{
			get { return (string)db.Row("Club")["Name"]; }
		}
	}
}
