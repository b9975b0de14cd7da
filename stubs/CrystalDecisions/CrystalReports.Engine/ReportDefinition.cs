// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: ReportDefinition.
namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// The layout of a report: its sections and its report objects.
	/// </summary>
	public class ReportDefinition
	{
		private SectionCollection sections = new SectionCollection();
		private ReportObjectCollection reportObjects = new ReportObjectCollection();

		/// <summary>The sections, by position or by name.</summary>
		public SectionCollection Sections
		{
			get
			{
				return sections;
			}
		}

		/// <summary>The report objects, by name.</summary>
		public ReportObjectCollection ReportObjects
		{
			get
			{
				return reportObjects;
			}
		}
	}
}
