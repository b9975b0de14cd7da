/*
 * Defines a landscape Crystal report class for the expenses resource; its constructor adds only a
 * text object named ClubText with empty text and no sections, and five properties read
 * ReportDefinition.Sections at fixed indices 0 through 4.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape report of club expenses.
	/// </summary>
	public class ClubExpensesCrystalReportLandscape : ReportClass
	{
		public ClubExpensesCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			// No AddSection calls are made here, unlike the two asset reports, so the five
			// sections read below are not set up by this constructor.
			AddObject(new TextObject("ClubText", "", 0, 14400));
		}
	
		public override string ResourceName
		{
			get
			{
				return "ClubExpensesCrystalReportLandscape.rpt";
			}
			// Assignments are dropped; the getter always returns the fixed resource name.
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
				// The as cast yields null instead of throwing if entry 0 is not a Section.
				return this.ReportDefinition.Sections[0] as Section;
			}
		}
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1] as Section;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[2] as Section;
			}
		}
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[3] as Section;
			}
		}
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[4] as Section;
			}
		}
		
	}
}
