using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Member address labels.
	/// </summary>
	public class AddressLabelsCrystalReport : ReportClass
	{
		/// <summary>
		/// Declares the layout: the table that AddressLabelsControl looks up.
		/// </summary>
		public AddressLabelsCrystalReport()
		{
			AddTable("AddressTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "AddressLabelsCrystalReport.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
