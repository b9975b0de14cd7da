using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Portrait report of the dividends of each security.
	/// </summary>
	public class SecurityDividendsCrystalReportPortrait : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// SecurityDividendsControl looks up.
		/// </summary>
		public SecurityDividendsCrystalReportPortrait()
		{
			AddObject(new TextObject("ClubText", "", 0, 10800));
			AddObject(new TextObject("TitleText", "Security Dividends Report", 0, 10800));
			AddObject(new TextObject("Text13", "Subtotal:", 0, 7920));
			AddObject(new TextObject("TextGrandTotal", "Grand Total:", 0, 7920));
			AddObject(new FieldObject("SumofQAmount2", 7920, 1440));
			AddObject(new FieldObject("SumofNQAmount2", 9360, 1440));
			AddTable("SecurityDividendsTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "SecurityDividendsCrystalReportPortrait.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
