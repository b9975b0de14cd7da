using System.Collections;

namespace JalmeTro.ClubAccounting.Desktop
{
	/// <summary>
	/// The clubs of the club list, in the order they were added.
	/// </summary>
	public class ClubCollection : IEnumerable
	{
		private readonly ArrayList clubs = new ArrayList();

		public DesktopClub this[int index]
		{
			get { return (DesktopClub)clubs[index]; }
		}

		public int Count
		{
			get { return clubs.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return clubs.GetEnumerator();
		}

		internal void Add(DesktopClub club)
		{
			clubs.Add(club);
		}

		internal void Remove(DesktopClub club)
		{
			clubs.Remove(club);
		}
	}
}
