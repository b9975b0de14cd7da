/*
 * These tests drive the grid layer on a real CustomGridVirtual placed in a shown form. Host wires
 * a GridManager subclass, its columns and the grid together. The tests raise the grid's protected
 * paint, mouse and key methods through reflection instead of sending window messages. Grid row 0
 * is the header, so data row n is drawn at grid row n + 1. For example, a click on grid row 2
 * reaches handlers as data row 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.JALVEFEN;
using Xunit;

namespace ClubAccounting.Tests
{
	/// <summary>
	/// The program's grid layer (GridManager, Column and the managers) on a real CustomGridVirtual
	/// shown in a form, as the screens' designers join them.
	/// </summary>
	public class GridTests
	{
		[Fact]
		public void RowsAreFetchedByDataRowAndColumnAndDrawnUnderTheHeader()
		{
			Column name = new Column { Text = "Name", IsOverflow = true }, units = new Column { Text = "Units", RightJustify = true };
			using (Host h = new Host(new StripedGrid(), name, units))
			{
				List<string> seen = new List<string>();
				h.Manager.GettingCellValue += (s, e) => { seen.Add(e.Row + " " + e.Column.Text); e.Value = "Member " + e.Row; };
				// Setting RowCount fetches every cell column by column, as the seen order shows,
				// and adds one grid row for the header: 2 data rows give 3 grid rows.
				h.Manager.RowCount = 2;
				Assert.Equal(3, h.Grid.Rows.Count);
				Assert.Equal(new[] { "0 Name", "1 Name", "0 Units", "1 Units" }, seen);

				seen.Clear();
				using (Bitmap b = new Bitmap(h.Grid.Width, h.Grid.Height))
				{
					using (Graphics g = Graphics.FromImage(b))
						Raise(h.Grid, "OnPaint", new PaintEventArgs(g, h.Grid.ClientRectangle));
					Assert.Equal(new[] { "0 Name", "0 Units", "1 Name", "1 Units" }, seen);
					// Grid row 1 (data row 0) is striped, grid row 2 is not, the header is the form's colour.
					Assert.Equal(Color.FromArgb(214, 223, 247).ToArgb(), b.GetPixel(h.Grid.Width / 2, h.Y(1)).ToArgb());
					Assert.Equal(Color.White.ToArgb(), b.GetPixel(h.Grid.Width / 2, h.Y(2)).ToArgb());
					Assert.Equal(h.Form.BackColor.ToArgb(), b.GetPixel(h.Grid.Width / 2, h.Y(0)).ToArgb());
				}
			}
		}

		[Fact]
		public void AnEditReachesSettingCellValueAsADecimalAndBadTextIsDropped()
		{
			Column price = new Column { Text = "Price", Editable = true };
			using (Host h = new Host(new EditGrid(), price))
			{
				List<object> set = new List<object>();
				h.Manager.GettingCellValue += (s, e) => e.Value = 10m;
				h.Manager.SettingCellValue += (s, e) => { set.Add(e.Row + " " + (e.Column == price)); set.Add(e.Value); };
				h.Manager.RowCount = 3;

				// Grid row 2 is data row 1, and x = 5 falls in the only column, so the in-place
				// editor opens with the fetched value, "10".
				h.Click(2, 5);
				TextBox editor = Editor(h.Grid);
				Assert.True(editor.Visible);
				Assert.Equal("10", editor.Text);
				editor.Text = "12.5";
				// Enter commits the edit: SettingCellValue receives data row 1, the price column
				// and the text parsed as the decimal 12.5.
				Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
				Assert.False(editor.Visible);
				Assert.Equal(new object[] { "1 True", 12.5m }, set);

				set.Clear();
				h.Click(1, 5);
				// Text that does not parse as a number raises no SettingCellValue.
				editor.Text = "twelve";
				Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
				Assert.Empty(set);
			}
		}

		[Fact]
		public void AClickSelectsItsDataRowButNotTheHeader()
		{
			Column name = new Column { Text = "Name" };
			using (Host h = new Host(new StripedGrid(), name))
			{
				List<int> clicked = new List<int>();
				h.Manager.GettingCellValue += (s, e) => e.Value = "Member " + e.Row;
				h.Manager.CellClick += (s, e) => clicked.Add(e.Row);
				h.Manager.RowCount = 3;

				// A click on the header selects nothing and raises no CellClick.
				h.Click(0, 5);
				Assert.Equal(0, h.Grid.Selection.Count);
				h.Click(2, 5);
				Assert.Single(h.Grid.Selection.SelectedRows);
				Assert.Equal(2, h.Grid.Selection.SelectedRows[0].Index);
				// CellClick reports data row 1, while the selection holds grid row index 2.
				Assert.Equal(new[] { 1 }, clicked);
			}
		}

		[Fact]
		public void EveryRowOfAnOpenSubTableMapsBackToTheRowItOpensUnder()
		{
			using (CollapseGrid grid = new CollapseGrid())
			{
				// Data row 1 opens on its two member shares: rows 2 to 4, a header and the shares.
				grid.ExpandedRow = 1;
				grid.ExpandedLength = 2;
				// Row 1 opens three extra rows: a header and the two shares. Rows 2 to 4 therefore
				// map to 1, and row 5 maps to 5 - 3 = 2.
				Assert.Equal(new[] { 0, 1, 1, 1, 1, 2 }, Array.ConvertAll(new[] { 0, 1, 2, 3, 4, 5 }, grid.IndexRowNumber));
			}
		}

		[Fact]
		public void TheMainPageLinkColumnRaisesCellClick()
		{
			Column image = new Column { Text = null, IsLink = true, NotSelectable = true };
			Column symbol = new Column { Text = "Symbol", IsLink = true, NotSelectable = true };
			using (Host h = new Host(new MainPageGridImage(), image, symbol))
			{
				List<string> clicked = new List<string>();
				h.Manager.GettingCellValue += (s, e) => e.Value = e.Column == symbol ? "ABC" + e.Row : null;
				h.Manager.CellClick += (s, e) => clicked.Add(e.Row + " " + e.Column.Text);
				h.Manager.RowCount = 2;

				// Adding 5 to the first column's width lands in the symbol column. Clicking that
				// link raises CellClick, and because the columns are NotSelectable, no row is
				// selected.
				h.Click(2, h.Grid.Columns[0].Width + 5);
				Assert.Equal(new[] { "1 Symbol" }, clicked);
				Assert.Equal(0, h.Grid.Selection.Count);
			}
		}

		/// <summary>Calls a protected event method of a control, as the window system would.</summary>
		private static void Raise(Control control, string method, EventArgs e)
		{
			// The method is looked up on Control, where the On methods are declared; invoking it
			// through reflection still runs the grid's or editor's override.
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		private static TextBox Editor(Control grid)
		{
			// Returns the first TextBox among the grid's child controls (the in-place editor), or
			// null if there is none.
			foreach (Control c in grid.Controls)
			{
				if (c is TextBox)
					return (TextBox)c;
			}
			return null;
		}

		/// <summary>A shown form holding a grid driven by the manager, as a screen's designer sets them up.</summary>
		private sealed class Host : IDisposable
		{
			public readonly Form Form = new Form();
			public readonly CustomGridVirtual Grid = new CustomGridVirtual();
			public readonly GridManager Manager;

			/// <summary>
			/// The columns are added before the manager receives the grid and form, and the form is
			/// shown last.
			/// </summary>
			public Host(GridManager manager, params Column[] columns)
			{
				Manager = manager;
				Grid.Size = new Size(300, 150);
				Form.Controls.Add(Grid);
				manager.Columns.AddRange(columns);
				manager.Grid = Grid;
				manager.FormHost = Form;
				Form.Show();
			}

			/// <summary>The middle of a grid row.</summary>
			public int Y(int row)
			{
				// Uses the height of row 0 for every row. With a height of 20, row 2 gives 20 * 2
				// + 10 = 50.
				return Grid.Rows[0].Height * row + Grid.Rows[0].Height / 2;
			}

			public void Click(int row, int x)
			{
				// A click is a mouse-down followed by a mouse-up at the same point.
				MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, Y(row), 0);
				Raise(Grid, "OnMouseDown", e);
				Raise(Grid, "OnMouseUp", e);
			}

			public void Dispose()
			{
				Form.Dispose();
				Manager.Dispose();
			}
		}
	}
}
