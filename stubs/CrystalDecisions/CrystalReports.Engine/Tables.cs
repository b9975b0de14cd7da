// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: Tables.
using System.Collections;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// The tables of a report in layout order. A table asked for by a name the layout does not
	/// declare is added then, after the others.
	/// </summary>
	public class Tables : IEnumerable
	{
		private ArrayList tables = new ArrayList();

		/// <summary>The table of this name.</summary>
		public Table this[string name]
		{
			get
			{
				foreach (Table table in tables)
				{
					if (table.Name == name)
					{
						return table;
					}
				}
				return Add(name);
			}
		}

		/// <summary>Number of tables.</summary>
		public int Count
		{
			get
			{
				return tables.Count;
			}
		}

		/// <summary>Enumerates the tables in layout order.</summary>
		public IEnumerator GetEnumerator()
		{
			return tables.GetEnumerator();
		}

		internal Table Add(string name)
		{
			Table table = new Table(name);
			tables.Add(table);
			return table;
		}
	}
}
