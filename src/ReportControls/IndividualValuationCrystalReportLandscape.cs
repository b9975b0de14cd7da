using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape units ledger: each selected member's transactions in units and value.
	/// </summary>
	public class IndividualValuationCrystalReportLandscape : ReportClass
	{
		/// <summary>
		/// Declares the layout: the report objects and tables that IndividualValuationControl looks up.
		/// </summary>
		public IndividualValuationCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			AddObject(new TextObject("ClubText", "", 0, 14400));
			AddObject(new TextObject("TitleText", "Individual Valuation Units Ledger", 0, 14400));
			AddTable("LedgerTable");
			AddTable("MemberTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "IndividualValuationCrystalReportLandscape.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
