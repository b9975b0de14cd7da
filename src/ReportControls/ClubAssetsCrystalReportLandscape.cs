/*
 * Defines a landscape Crystal report class that names its embedded .rpt resource, declares seven
 * sections and one chart object in its constructor, and exposes each section through a property
 * that reads a fixed index of ReportDefinition.Sections; the constructor lists the sections in the
 * same order as the indices those properties read.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape report of club assets.
	/// </summary>
	public class ClubAssetsCrystalReportLandscape : ReportClass
	{
		public ClubAssetsCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			// Each name here matches, in the same position, the property that reads that index
			// below (Section1 at 0, ChartSection at 1, Section6 at 2, through Section5 at 6), so
			// moving one call means moving the matching index too.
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
				return "ClubAssetsCrystalReportLandscape.rpt";
			}
			// The assigned value is discarded, so ResourceName always reports the fixed file name
			// above.
			set
			{
				// do nothing
			}
		}
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section1
		{
			get
			{
				// The as cast gives null instead of throwing when the entry at this index is not a
				// Section.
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
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section Section6
		{
			get
			{
				// Section6 sits at index 2, ahead of Section2 through Section5, following the
				// constructor's order rather than the numbers in the names.
				return this.ReportDefinition.Sections[2] as Section;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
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
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[5] as Section;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[6] as Section;
			}
		}
		
	}
}
