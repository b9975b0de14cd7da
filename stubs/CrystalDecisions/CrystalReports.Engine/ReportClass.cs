// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: ReportClass, the base of the typed reports.
namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// Base of a typed report. With no layout file to load, a typed report declares in its
	/// constructor the sections, report objects and tables its layout has; a section or table
	/// looked up by a name not declared is added then (see SectionCollection and Tables).
	/// </summary>
	public class ReportClass : ReportDocument
	{
		/// <summary>The name of the layout the typed report stands for; nothing is loaded by it.</summary>
		public virtual string ResourceName { get; set; }

		/// <summary>Declares the next section of the layout, with its height in twips.</summary>
		protected Section AddSection(string name, int height)
		{
			return ReportDefinition.Sections.Add(name, height);
		}

		/// <summary>Declares a report object (text, field or chart) of the layout.</summary>
		protected void AddObject(ReportObject reportObject)
		{
			ReportDefinition.ReportObjects.Add(reportObject);
		}

		/// <summary>Declares a table of the layout.</summary>
		protected Table AddTable(string name)
		{
			return Database.Tables.Add(name);
		}
	}
}
