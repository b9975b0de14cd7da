// Stand-in for the third-party SourceGrid2.RectangleBorder (grid control), not available here.
using System.Drawing;

namespace SourceGrid2
{
	/// <summary>
	/// The four sides of a cell's border, drawn inside the cell's rectangle.
	/// </summary>
	public class RectangleBorder
	{
		private Border top, bottom, left, right;

		public RectangleBorder(Border all) : this(all, all, all, all)
		{
		}

		public RectangleBorder(Border top, Border bottom, Border left, Border right)
		{
			this.top = top;
			this.bottom = bottom;
			this.left = left;
			this.right = right;
		}

		/// <summary>Gives every side the width, keeping its colour.</summary>
		public void SetWidth(int width)
		{
			top = new Border(top.Color, width);
			bottom = new Border(bottom.Color, width);
			left = new Border(left.Color, width);
			right = new Border(right.Color, width);
		}

		internal RectangleBorder Clone()
		{
			return new RectangleBorder(top, bottom, left, right);
		}

		/// <summary>The rectangle left inside the border.</summary>
		internal Rectangle Inside(Rectangle r)
		{
			return new Rectangle(r.X + left.Width, r.Y + top.Width,
				r.Width - left.Width - right.Width, r.Height - top.Width - bottom.Width);
		}

		/// <summary>The widths of the left and right sides together.</summary>
		internal int HorizontalWidth
		{
			get { return left.Width + right.Width; }
		}

		internal void Draw(Graphics g, Rectangle r)
		{
			Side(g, top, r.Left, r.Top, r.Width, top.Width);
			Side(g, bottom, r.Left, r.Bottom - bottom.Width, r.Width, bottom.Width);
			Side(g, left, r.Left, r.Top, left.Width, r.Height);
			Side(g, right, r.Right - right.Width, r.Top, right.Width, r.Height);
		}

		private static void Side(Graphics g, Border b, int x, int y, int w, int h)
		{
			if (b.Width > 0 && b.Color.A > 0)
			{
				using (SolidBrush brush = new SolidBrush(b.Color))
					g.FillRectangle(brush, x, y, w, h);
			}
		}
	}
}
