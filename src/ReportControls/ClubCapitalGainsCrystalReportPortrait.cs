using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Portrait report of the club's capital gains.
	/// </summary>
	public class ClubCapitalGainsCrystalReportPortrait : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// ClubCapitalGainsControl looks up.
		/// </summary>
		public ClubCapitalGainsCrystalReportPortrait()
		{
			AddObject(new TextObject("ClubText", "", 0, 10800));
			AddTable("DataTable");
			AddTable("DataCGDTable");
			AddTable("SummaryTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "ClubCapitalGainsCrystalReportPortrait.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
