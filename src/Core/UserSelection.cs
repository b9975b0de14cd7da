using System.Collections;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// The ids a user has picked in a list, kept while the list is rebuilt.
	/// </summary>
	public class UserSelection
	{
		private readonly Hashtable ids = new Hashtable();

		public void Add(int id)
		{
			ids[id] = id;
		}

		public bool Contains(int id)
		{
			return ids.ContainsKey(id);
		}
	}
}
