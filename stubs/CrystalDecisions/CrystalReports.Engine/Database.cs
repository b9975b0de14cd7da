// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: Database.
namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// The data side of a report: its tables.
	/// </summary>
	public class Database
	{
		private Tables tables = new Tables();

		/// <summary>The report's tables, by name.</summary>
		public Tables Tables
		{
			get
			{
				return tables;
			}
		}
	}
}
