/*
 * Builds a small DataSet of expense rows and a total, then gives it to ClubExpensesControl inside
 * a shown form. Checks that each table is bound to the report by its name. Shown walks the control
 * tree depth-first, so the expected list is the club name, then each table's name, header row and
 * data rows in order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.JALVEFEN;
using JalmeTro.ClubAccounting.JALVEFEN.ReportControls;
using SourceGrid2;
using Xunit;

namespace ClubAccounting.Tests
{
	public class ReportViewTests : IDisposable
	{
		private readonly TestClubs clubs = new TestClubs();

		public void Dispose()
		{
			clubs.Dispose();
		}

		[Fact]
		public void AReportControlBindsItsTablesAndTheViewShowsTheirRowsUnderTheClubName()
		{
			ClubManager m = clubs.With("Report Club");
			DataSet data = new DataSet();
			DataTable expenses = data.Tables.Add("DataTable");
			expenses.Columns.Add("Date", typeof(DateTime));
			expenses.Columns.Add("Description");
			expenses.Columns.Add("Amount", typeof(decimal));
			expenses.Rows.Add(new DateTime(2026, 3, 5), "Broker fee", 12.50m);
			expenses.Rows.Add(new DateTime(2026, 4, 1), "Postage", 3.20m);
			DataTable summary = data.Tables.Add("SummaryTable");
			summary.Columns.Add("Total", typeof(decimal));
			summary.Rows.Add(15.70m);

			using (Form form = new Form())
			{
				ClubExpensesControl view = new ClubExpensesControl(data, m.CurrentClub, true);
				view.Dock = DockStyle.Fill;
				form.Controls.Add(view);
				form.Show();

				Assert.Same(expenses, view.Report.Database.Tables["DataTable"].DataSource);
				Assert.Same(summary, view.Report.Database.Tables["SummaryTable"].DataSource);
				List<string> shown = new List<string>();
				Shown(view, shown);
				// Row 0 of each grid is the column header. Dates use the current culture's short
				// format, and decimals keep two places.
				Assert.Equal(new[] { "Report Club", "DataTable", "Date|Description|Amount",
					new DateTime(2026, 3, 5).ToString("d") + "|Broker fee|12.50", new DateTime(2026, 4, 1).ToString("d") + "|Postage|3.20",
					"SummaryTable", "Total", "15.70" }, shown);
			}
		}

		/// <summary>The labels' texts and each grid's rows (cells joined by '|'), top to bottom.</summary>
		private static void Shown(Control control, List<string> shown)
		{
			foreach (Control c in control.Controls)
			{
				// A control's own label text or grid rows are added before the walk goes into its
				// children.
				if (c is Label)
					shown.Add(c.Text);
				CustomGridVirtual grid = c as CustomGridVirtual;
				for (int row = 0; grid != null && row < grid.RowsCount; row++)
				{
					List<string> cells = new List<string>();
					for (int column = 0; column < grid.ColumnsCount; column++)
					{
						Position p = new Position(row, column);
						cells.Add(grid.GetCell(p).GetDisplayText(p));
					}
					shown.Add(string.Join("|", cells));
				}
				Shown(c, shown);
			}
		}
	}
}
