// Stand-in for the third-party SourceGrid2.Position (grid control), not available here.
namespace SourceGrid2
{
	/// <summary>
	/// A cell's row and column in the grid; row 0 is the header row. Compared by value.
	/// </summary>
	public struct Position
	{
		private readonly int row;
		private readonly int column;

		/// <summary>The position of no cell.</summary>
		public static readonly Position Empty = new Position(-1, -1);

		public Position(int row, int column)
		{
			this.row = row;
			this.column = column;
		}

		public int Row
		{
			get { return row; }
		}

		public int Column
		{
			get { return column; }
		}

		/// <summary>True for the position of no cell.</summary>
		public bool IsEmpty()
		{
			return row < 0 || column < 0;
		}

		public static bool operator ==(Position a, Position b)
		{
			return a.row == b.row && a.column == b.column;
		}

		public static bool operator !=(Position a, Position b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return obj is Position && (Position)obj == this;
		}

		public override int GetHashCode()
		{
			return row * 397 ^ column;
		}
	}
}
