/*
 * Builds the allocation of income and expenses report view for one club and year. It picks a
 * landscape or portrait Crystal report and looks up that report's named text and field objects. It
 * then writes the club name and a calendar-year title, and relabels or hides the mid-term column
 * depending on the year. Finally it binds three tables from the DataSet and hands the finished
 * report to the ReportView base. All layout changes happen before data binding and before the
 * report is assigned to Report.
 */
using System;
using System.Data;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Allocation of income and expenses report for user controlled report generation.
	/// </summary>
	internal class AllocationIncomeControl : ReportView
	{
		/// <summary>
		/// The dataSet must hold tables named OneTable, PerUnitTable and TotAllocatedTable. Only
		/// the year of disDate is used.
		/// </summary>
		public AllocationIncomeControl(DataSet dataSet, DesktopClub club, DateTime disDate, bool landscape) : base(club)
		{
			InitializeComponent();
			CrystalDecisions.CrystalReports.Engine.ReportClass crystalReport;
			if (landscape)
			{
				crystalReport = new AllocationIncomeCrystalReportLandscape();
			}
			else
			{
				crystalReport = new AllocationIncomeCrystalReportPortrait();
			}
			// Each lookup uses "as", so it yields null if the named object is missing or is a
			// different kind of object. Only clubText and title are checked for null. The mid-term
			// objects and the other column objects are used directly in the year branches below.
			CrystalDecisions.CrystalReports.Engine.TextObject clubText = crystalReport.ReportDefinition.ReportObjects["ClubText"] as CrystalDecisions.CrystalReports.Engine.TextObject;
			CrystalDecisions.CrystalReports.Engine.TextObject title = crystalReport.ReportDefinition.ReportObjects["TitleText"] as CrystalDecisions.CrystalReports.Engine.TextObject;
			CrystalDecisions.CrystalReports.Engine.TextObject midTermDescriptionText = crystalReport.ReportDefinition.ReportObjects["MidTermText"] as CrystalDecisions.CrystalReports.Engine.TextObject;
			CrystalDecisions.CrystalReports.Engine.TextObject shortTermDescriptionText = crystalReport.ReportDefinition.ReportObjects["ShortTermText"] as CrystalDecisions.CrystalReports.Engine.TextObject;
			CrystalDecisions.CrystalReports.Engine.TextObject longTermDescriptionText = crystalReport.ReportDefinition.ReportObjects["LongTermText"] as CrystalDecisions.CrystalReports.Engine.TextObject;
			CrystalDecisions.CrystalReports.Engine.TextObject taxFreeDescriptionText = crystalReport.ReportDefinition.ReportObjects["TaxFreeText"] as CrystalDecisions.CrystalReports.Engine.TextObject;
			CrystalDecisions.CrystalReports.Engine.TextObject miscIncomeDescriptionText = crystalReport.ReportDefinition.ReportObjects["MiscIncomeText"] as CrystalDecisions.CrystalReports.Engine.TextObject;
			
			// Each column of the report is a group of four objects sharing one suffix: a
			// description text, a "v" field, a "t" field and an "l" text. The year branch below
			// moves and resizes these together, so a column's objects stay aligned.
			CrystalDecisions.CrystalReports.Engine.FieldObject oneMidTermField = crystalReport.ReportDefinition.ReportObjects["vMidTerm"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
			CrystalDecisions.CrystalReports.Engine.FieldObject oneShortTermField = crystalReport.ReportDefinition.ReportObjects["vShortTerm"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
			CrystalDecisions.CrystalReports.Engine.FieldObject oneLongTermField = crystalReport.ReportDefinition.ReportObjects["vLongTerm"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
			CrystalDecisions.CrystalReports.Engine.FieldObject oneTaxFreeField = crystalReport.ReportDefinition.ReportObjects["vTaxFree"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
			CrystalDecisions.CrystalReports.Engine.FieldObject oneMiscIncomeField = crystalReport.ReportDefinition.ReportObjects["vMiscIncome"] as CrystalDecisions.CrystalReports.Engine.FieldObject;

			CrystalDecisions.CrystalReports.Engine.FieldObject perMidTermField = crystalReport.ReportDefinition.ReportObjects["tMidTerm"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
			CrystalDecisions.CrystalReports.Engine.FieldObject perShortTermField = crystalReport.ReportDefinition.ReportObjects["tShortTerm"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
			CrystalDecisions.CrystalReports.Engine.FieldObject perLongTermField = crystalReport.ReportDefinition.ReportObjects["tLongTerm"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
			CrystalDecisions.CrystalReports.Engine.FieldObject perTaxFreeField = crystalReport.ReportDefinition.ReportObjects["tTaxFree"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
			CrystalDecisions.CrystalReports.Engine.FieldObject perMiscIncomeField = crystalReport.ReportDefinition.ReportObjects["tMiscIncome"] as CrystalDecisions.CrystalReports.Engine.FieldObject;

			CrystalDecisions.CrystalReports.Engine.TextObject lMidTermText = crystalReport.ReportDefinition.ReportObjects["lMidTerm"] as CrystalDecisions.CrystalReports.Engine.TextObject;
			CrystalDecisions.CrystalReports.Engine.TextObject lShortTermText = crystalReport.ReportDefinition.ReportObjects["lShortTerm"] as CrystalDecisions.CrystalReports.Engine.TextObject;
			CrystalDecisions.CrystalReports.Engine.TextObject lLongTermText = crystalReport.ReportDefinition.ReportObjects["lLongTerm"] as CrystalDecisions.CrystalReports.Engine.TextObject;
			CrystalDecisions.CrystalReports.Engine.TextObject lTaxFreeText = crystalReport.ReportDefinition.ReportObjects["lTaxFree"] as CrystalDecisions.CrystalReports.Engine.TextObject;
			CrystalDecisions.CrystalReports.Engine.TextObject lMiscIncomeText = crystalReport.ReportDefinition.ReportObjects["lMiscIncome"] as CrystalDecisions.CrystalReports.Engine.TextObject;

			if (clubText != null)
			{
				clubText.Text = club.Name;
			}
			if (title != null)
			{
				// The title always spans 1 January to 31 December of disDate's year, using the
				// current culture's short date pattern "d". For example, a disDate of 15 June 2002
				// under en-US gives "from 1/1/2002 to 12/31/2002".
				title.Text = "Allocation of Income and Expenses from " + new DateTime(disDate.Year,1,1).ToString("d") + " to " + new DateTime(disDate.Year,12,31).ToString("d");
			}
			// Years 2001 to 2003 only relabel the mid-term column. Years 2000 and earlier leave
			// the label from the report design unchanged.
			if (disDate.Year > 2000 && disDate.Year <= 2003)
			{
				midTermDescriptionText.Text = "Five year capital gain";
			}
			else if (disDate.Year > 2003)
			{
				// For years after 2003 the mid-term column is hidden, and its width is handed to
				// the four remaining columns.
				oneMidTermField.ObjectFormat.EnableSuppress = true;
				perMidTermField.ObjectFormat.EnableSuppress = true;
				lMidTermText.ObjectFormat.EnableSuppress = true;
				midTermDescriptionText.ObjectFormat.EnableSuppress = true;

				// Integer division by four splits the hidden width into one share per remaining
				// column. For example, a width of 1440 gives 360. Tax free widens by 360. Short
				// term moves right 360 and widens 360. Long term moves left 720 and widens 360.
				// Misc income moves left 360 and widens 360. In all, 1440 is added back, less any
				// remainder when the width is not divisible by four.
				int columnWidths = midTermDescriptionText.Width / 4;

				taxFreeDescriptionText.Width += columnWidths;
				oneTaxFreeField.Width += columnWidths;
				perTaxFreeField.Width += columnWidths;
				lTaxFreeText.Width += columnWidths;

				shortTermDescriptionText.Left += columnWidths;
				oneShortTermField.Left += columnWidths;
				perShortTermField.Left += columnWidths;
				lShortTermText.Left += columnWidths;

				shortTermDescriptionText.Width += columnWidths;
				oneShortTermField.Width += columnWidths;
				perShortTermField.Width += columnWidths;
				lShortTermText.Width += columnWidths;

				longTermDescriptionText.Left -= 2 * columnWidths;
				oneLongTermField.Left -= 2 * columnWidths;
				perLongTermField.Left -= 2 * columnWidths;
				lLongTermText.Left -= 2 * columnWidths;

				longTermDescriptionText.Width += columnWidths;
				oneLongTermField.Width += columnWidths;
				perLongTermField.Width += columnWidths;
				lLongTermText.Width += columnWidths;

				miscIncomeDescriptionText.Left -= columnWidths;
				oneMiscIncomeField.Left -= columnWidths;
				perMiscIncomeField.Left -= columnWidths;
				lMiscIncomeText.Left -= columnWidths;

				miscIncomeDescriptionText.Width += columnWidths;
				oneMiscIncomeField.Width += columnWidths;
				perMiscIncomeField.Width += columnWidths;
				lMiscIncomeText.Width += columnWidths;
			}

			// Tables are matched by name, so the report's table names and the DataSet's table
			// names must agree.
			crystalReport.Database.Tables["OneTable"].SetDataSource(dataSet.Tables["OneTable"]);
			crystalReport.Database.Tables["PerUnitTable"].SetDataSource(dataSet.Tables["PerUnitTable"]);
			crystalReport.Database.Tables["TotAllocatedTable"].SetDataSource(dataSet.Tables["TotAllocatedTable"]);
			// Assigning Report hands the configured report to the ReportView base. That is why
			// every text, layout and data change is made before this line.
			this.Report = crystalReport;
		}

		/// <summary>
		/// Sets the help keyword used to look up help for this view, and the control's name.
		/// </summary>
		private void InitializeComponent()
		{
			this.HelpIndexKeyword = "Allocation Report";
			this.Name = "AllocationIncomeControl";
		}
	}
}
