/*
 * Defines the portrait valuation statement report, which loads its layout from an embedded .rpt
 * resource. The constructor registers two text objects, for the club name and the title, and two
 * data tables, for members and summary. Typed properties expose each report section by its
 * position in the definition.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using System.ComponentModel;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Summary description for ValuationStatementCrystalReportPortrait.
	/// </summary>
	public class ValuationStatementCrystalReportPortrait : ReportClass
	{
		public ValuationStatementCrystalReportPortrait() 
		{
			// ClubText starts empty, while TitleText is fixed to "Valuation Statement".
			AddObject(new TextObject("ClubText", "", 0, 10800));
			AddObject(new TextObject("TitleText", "Valuation Statement", 0, 10800));
			// These table names must match the tables in the .rpt layout for data to bind.
			AddTable("MemberTable");
			AddTable("SummaryTable");
		}
		public override string ResourceName
		{
			get
			{
				// The setter ignores assignments, so the layout resource cannot be changed at
				// runtime.
				return "ValuationStatementCrystalReportPortrait.rpt";
			}
			set
			{
				// do nothing
			}
		}


		#region Section Properties
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section6
		{
			get
			{
				// Section names do not follow index order: Section6 and Section7 read indexes 4
				// and 5, and Section5 reads index 6.
				return this.ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section7
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
		#endregion 

	}
}
