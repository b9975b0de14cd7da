using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// The view every report control derives from. It shows its Report as the report's title
	/// texts followed by each bound table in a read-only grid, and prints the same lines.
	/// </summary>
	public class ReportView : ClubContentControl, IPrint
	{
		private ReportClass report;
		private Panel pagePanel;
		private PrintDocument printDocument;
		private Font titleFont = new Font("Trebuchet MS", 12F, FontStyle.Bold);
		private Font boldFont = new Font("Trebuchet MS", 10F, FontStyle.Bold);

		/// <summary>The grid managers now shown, each with the DataTable whose rows it shows.</summary>
		private Hashtable shownTables = new Hashtable();

		/// <summary>The lines being printed (see PrintLines) and the next one to print.</summary>
		private ArrayList printLines;
		private int printIndex;

		public ReportView(DesktopClub club) : base(club)
		{
			InitializeComponent();
		}

		/// <summary>
		/// The report shown. Setting it shows its texts and bound tables; tables bound later show
		/// when the view is reloaded (as it is when it first appears).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ReportClass Report
		{
			get
			{
				return report;
			}
			set
			{
				report = value;
				if (report != null)
				{
					printDocument.DefaultPageSettings.Landscape = report.PrintOptions.PaperOrientation == PaperOrientation.Landscape;
				}
				ShowReport();
			}
		}

		protected override void OnReloading(EventArgs e)
		{
			base.OnReloading(e);
			ShowReport();
		}

		/// <summary>The texts of the report's text objects that show, in layout order.</summary>
		private ArrayList TitleTexts()
		{
			ArrayList texts = new ArrayList();
			foreach (ReportObject reportObject in report.ReportDefinition.ReportObjects)
			{
				TextObject text = reportObject as TextObject;
				if (text != null && !text.ObjectFormat.EnableSuppress && text.Text != null && text.Text.Length > 0)
				{
					texts.Add(text.Text);
				}
			}
			return texts;
		}

		/// <summary>The DataTables bound to the report's tables, in layout order.</summary>
		private ArrayList BoundTables()
		{
			ArrayList tables = new ArrayList();
			foreach (Table table in report.Database.Tables)
			{
				if (table.DataSource != null)
				{
					tables.Add(table.DataSource);
				}
			}
			return tables;
		}

		/// <summary>Replaces what the page shows with the report's texts and tables.</summary>
		private void ShowReport()
		{
			pagePanel.SuspendLayout();
			foreach (GridManager manager in shownTables.Keys)
			{
				manager.Dispose();
			}
			shownTables.Clear();
			while (pagePanel.Controls.Count > 0)
			{
				pagePanel.Controls[0].Dispose();
			}
			// The new controls are placed from the top of the page, not of the scrolled view.
			pagePanel.AutoScrollPosition = new Point(0, 0);
			if (report != null)
			{
				int y = 8;
				foreach (string text in TitleTexts())
				{
					y = AddLabel(text, titleFont, y);
				}
				foreach (DataTable table in BoundTables())
				{
					y = AddLabel(table.TableName, boldFont, y + 8);
					y = AddGrid(table, y) + 8;
				}
			}
			pagePanel.ResumeLayout();
		}

		private int AddLabel(string text, Font font, int y)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Font = font;
			label.Location = new Point(8, y);
			label.Text = text;
			pagePanel.Controls.Add(label);
			return y + label.PreferredHeight + 4;
		}

		/// <summary>Adds a read-only grid of the table's rows, sized to show them all.</summary>
		private int AddGrid(DataTable table, int y)
		{
			CustomGridVirtual grid = new CustomGridVirtual();
			StripedGrid manager = new StripedGrid();
			grid.Location = new Point(8, y);
			grid.Width = pagePanel.ClientSize.Width - 16;
			pagePanel.Controls.Add(grid);
			foreach (DataColumn dataColumn in table.Columns)
			{
				Column column = new Column();
				column.Text = dataColumn.Caption;
				column.RightJustify = IsNumber(dataColumn.DataType);
				manager.Columns.Add(column);
			}
			manager.Grid = grid;
			// What GridManager does when its host loads: one grid column per Column, in its Tag.
			grid.Redim(0, manager.Columns.Count);
			for (int i = 0; i < manager.Columns.Count; i++)
			{
				grid.Columns[i].Tag = manager.Columns[i];
			}
			shownTables[manager] = table;
			manager.GettingCellValue += new CellEventHandler(manager_GettingCellValue);
			manager.RowCount = table.Rows.Count;
			grid.Size = grid.CustomScrollArea;
			return y + grid.Height;
		}

		private void manager_GettingCellValue(object sender, CellEventArgs e)
		{
			GridManager manager = (GridManager)sender;
			DataTable table = (DataTable)shownTables[manager];
			e.Value = CellText(table.Rows[e.Row][manager.Columns.IndexOf(e.Column)]);
		}

		private static bool IsNumber(Type type)
		{
			return type == typeof(decimal) || type == typeof(double) || type == typeof(float)
				|| type == typeof(int) || type == typeof(long) || type == typeof(short);
		}

		private static string CellText(object value)
		{
			if (value is DateTime)
			{
				return ((DateTime)value).ToString("d");
			}
			if (value is decimal)
			{
				// At least two places, so that amounts show as they are written.
				return ((decimal)value + 0.00m).ToString();
			}
			return value == null ? "" : value.ToString();
		}

		#region IPrint

		void IPrint.Print(object sender, CommandEventArgs e)
		{
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.Document = printDocument;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					printDocument.Print();
				}
			}
		}

		void IPrint.PrintStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = report != null;
		}

		void IPrint.PageSetup(object sender, CommandEventArgs e)
		{
			using (PageSetupDialog dialog = new PageSetupDialog())
			{
				dialog.Document = printDocument;
				dialog.ShowDialog(this);
			}
		}

		void IPrint.PageSetupStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = true;
		}

		/// <summary>
		/// The lines of the printed report: a string for a title text or a table's name, the
		/// DataTable itself for its column header, and each DataRow.
		/// </summary>
		private ArrayList PrintLines()
		{
			ArrayList lines = TitleTexts();
			foreach (DataTable table in BoundTables())
			{
				lines.Add("");
				lines.Add(table.TableName);
				lines.Add(table);
				lines.AddRange(table.Rows);
			}
			return lines;
		}

		private void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			printLines = PrintLines();
			printIndex = 0;
		}

		/// <summary>Prints the lines that fit on the page, a table's columns in equal widths.</summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			Rectangle bounds = e.MarginBounds;
			float lineHeight = Font.GetHeight(e.Graphics) + 2;
			float y = bounds.Top;
			using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
			{
				format.Trimming = StringTrimming.EllipsisCharacter;
				while (printIndex < printLines.Count && y + lineHeight <= bounds.Bottom)
				{
					object line = printLines[printIndex++];
					if (line is string)
					{
						e.Graphics.DrawString((string)line, boldFont, Brushes.Black, bounds.Left, y);
					}
					else
					{
						DataRow row = line as DataRow;
						DataTable table = row != null ? row.Table : (DataTable)line;
						float width = (float)bounds.Width / table.Columns.Count;
						for (int i = 0; i < table.Columns.Count; i++)
						{
							format.Alignment = IsNumber(table.Columns[i].DataType) ? StringAlignment.Far : StringAlignment.Near;
							string text = row != null ? CellText(row[i]) : table.Columns[i].Caption;
							e.Graphics.DrawString(text, row != null ? Font : boldFont, Brushes.Black, new RectangleF(bounds.Left + i * width, y, width - 4, lineHeight), format);
						}
					}
					y += lineHeight;
				}
			}
			e.HasMorePages = printIndex < printLines.Count;
		}

		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.pagePanel = new System.Windows.Forms.Panel();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.SuspendLayout();
			// 
			// pagePanel
			// 
			this.pagePanel.AutoScroll = true;
			this.pagePanel.BackColor = System.Drawing.Color.White;
			this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pagePanel.Name = "pagePanel";
			// 
			// printDocument
			// 
			this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// ReportView
			// 
			this.Controls.Add(this.pagePanel);
			this.Name = "ReportView";
			this.Size = new System.Drawing.Size(640, 480);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
