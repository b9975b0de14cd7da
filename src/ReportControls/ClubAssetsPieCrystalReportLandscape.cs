/*
 * Defines a landscape Crystal report class for the pie-chart asset resource, with a constructor
 * that adds seven sections and a chart object named Graph1; seven properties then read
 * ReportDefinition.Sections at indices 0 through 6, in the order the sections were added.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape pie chart report of club assets.
	/// </summary>
	public class ClubAssetsPieCrystalReportLandscape : ReportClass
	{
		public ClubAssetsPieCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			// The call order must stay in step with the indices below: Section1 is 0, ChartSection
			// 1, Section6 2, Section2 3, Section3 4, Section4 5, Section5 6.
			AddSection("Section1", 1080);
			AddSection("ChartSection", 7560);
			AddSection("Section6", 360);
			AddSection("Section2", 360);
			AddSection("Section3", 240);
			AddSection("Section4", 240);
			AddSection("Section5", 360);
			AddObject(new ChartObject("Graph1", 14400, 6840));
		}
	
		public override string ResourceName
		{
			get
			{
				return "ClubAssetsPieCrystalReportLandscape.rpt";
			}
			// Writes are ignored, so callers always see the fixed resource name from the getter.
			set
			{
				// do nothing
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				// Returns null rather than throwing if the entry at index 0 is not a Section.
				return this.ReportDefinition.Sections[0] as Section;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section ChartSection
		{
			get
			{
				return this.ReportDefinition.Sections[1] as Section;
			}
		}
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section6
		{
			get
			{
				// Index 2 belongs to Section6 because it is the third AddSection call, even though
				// its name numbers it last.
				return this.ReportDefinition.Sections[2] as Section;
			}
		}
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[3] as Section;
			}
		}
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[4] as Section;
			}
		}
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[5] as Section;
			}
		}
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[6] as Section;
			}
		}
		
	}
}
