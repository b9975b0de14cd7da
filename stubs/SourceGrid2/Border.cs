// Stand-in for the third-party SourceGrid2.Border (grid control), not available here.
using System.Drawing;

namespace SourceGrid2
{
	/// <summary>One side of a cell's border: a colour and a width in pixels (0 draws nothing).</summary>
	public struct Border
	{
		private readonly Color color;
		private readonly int width;

		public Border(Color color, int width)
		{
			this.color = color;
			this.width = width;
		}

		public Color Color
		{
			get { return color; }
		}

		public int Width
		{
			get { return width; }
		}
	}
}
