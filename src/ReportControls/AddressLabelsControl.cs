using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Address labels of the selected members.
	/// </summary>
	internal class AddressLabelsControl : ReportView
	{
		/// <summary>
		/// Builds the report from the data set's AddressTable table.
		/// </summary>
		public AddressLabelsControl(DesktopClub club, DataSet dataSet) : base(club)
		{
			InitializeComponent();

			ReportClass report = new AddressLabelsCrystalReport();

			// The report table and the data set table have the same name.
			report.Database.Tables["AddressTable"].SetDataSource(dataSet.Tables["AddressTable"]);

			this.Report = report;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.HelpIndexKeyword = "Member Address Labels";
			this.Name = "AddressLabelsControl";
			this.Section = ViewSection.Members;
		}
		#endregion
	}
}
