// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: ReportDocument. A plain in-memory report; it reads no layout file and renders
// nothing (the program's report view shows and prints what it keeps).
using System.ComponentModel;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// A report: its layout (named sections and report objects), its tables and its print options.
	/// </summary>
	public class ReportDocument : Component
	{
		private ReportDefinition reportDefinition = new ReportDefinition();
		private Database database = new Database();
		private PrintOptions printOptions = new PrintOptions();

		/// <summary>The report's sections and report objects.</summary>
		public ReportDefinition ReportDefinition
		{
			get
			{
				return reportDefinition;
			}
		}

		/// <summary>The report's tables, each bound to the DataTable it shows.</summary>
		public Database Database
		{
			get
			{
				return database;
			}
		}

		/// <summary>The page the report is laid out for.</summary>
		public PrintOptions PrintOptions
		{
			get
			{
				return printOptions;
			}
		}
	}
}
