/*
 * A typed report class that loads its layout from the embedded resource
 * "TransactionsSummaryCrystalReportPortrait.rpt". It exposes the layout's sections as properties.
 * Each property reads ReportDefinition.Sections by position, so the layout must have at least nine
 * sections. CachedTransactionsSummaryCrystalReportPortrait creates a new instance of this class
 * for each report request.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Description of TransactionsSummaryCrystalReportPortrait.
	/// </summary>
	public class TransactionsSummaryCrystalReportPortrait : ReportClass
	{
		public TransactionsSummaryCrystalReportPortrait() : base()
		{
		}
		
		public override string ResourceName {
			get {
				// The resource name is fixed, and the setter ignores any value it is given.
				return "TransactionsSummaryCrystalReportPortrait.rpt";
			}
			set {
				// Do nothing
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1 {
			get {
				return this.ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2 {
			get {
				return this.ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3 {
			get {
				return this.ReportDefinition.Sections[2];
			}
		}
		
		/// <summary>
		/// The property names do not follow the positions. Section9 is index 3, Section8 is 4,
		/// Section7 is 5, Section6 is 6, Section4 is 7 and Section5 is 8, so pick sections by
		/// index, not by the number in the name.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section9 {
			get {
				return this.ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section8 {
			get {
				return this.ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section7 {
			get {
				return this.ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section6 {
			get {
				return this.ReportDefinition.Sections[6];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4 {
			get {
				return this.ReportDefinition.Sections[7];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5 {
			get {
				return this.ReportDefinition.Sections[8];
			}
		}
	}
}
