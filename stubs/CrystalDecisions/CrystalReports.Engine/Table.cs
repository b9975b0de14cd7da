// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: Table.
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// A table of the report, bound to the DataTable whose rows it shows.
	/// </summary>
	public class Table
	{
		private string name;
		private DataTable dataSource;

		internal Table(string name)
		{
			this.name = name;
		}

		/// <summary>The table's name in the layout.</summary>
		public string Name
		{
			get
			{
				return name;
			}
		}

		/// <summary>The DataTable bound by SetDataSource; null while the table is unbound.</summary>
		public DataTable DataSource
		{
			get
			{
				return dataSource;
			}
		}

		/// <summary>Binds the table to these rows (kept, not copied).</summary>
		public void SetDataSource(DataTable dataTable)
		{
			dataSource = dataTable;
		}
	}
}
