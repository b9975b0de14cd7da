using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape report of the club's capital gains.
	/// </summary>
	public class ClubCapitalGainsCrystalReportLandscape : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// ClubCapitalGainsControl looks up.
		/// </summary>
		public ClubCapitalGainsCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			AddObject(new TextObject("ClubText", "", 0, 14400));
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
				return "ClubCapitalGainsCrystalReportLandscape.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
