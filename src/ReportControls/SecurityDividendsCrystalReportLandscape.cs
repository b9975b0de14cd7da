using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape report of the dividends of each security.
	/// </summary>
	public class SecurityDividendsCrystalReportLandscape : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// SecurityDividendsControl looks up.
		/// </summary>
		public SecurityDividendsCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			AddObject(new TextObject("ClubText", "", 0, 14400));
			AddObject(new TextObject("TitleText", "Security Dividends Report", 0, 14400));
			AddObject(new TextObject("Text13", "Subtotal:", 0, 10800));
			AddObject(new TextObject("TextGrandTotal", "Grand Total:", 0, 10800));
			AddObject(new FieldObject("SumofQAmount2", 10800, 1800));
			AddObject(new FieldObject("SumofNQAmount2", 12600, 1800));
			AddTable("SecurityDividendsTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "SecurityDividendsCrystalReportLandscape.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
