// Stand-in for the third-party SourceGrid2.Range (grid control), not available here.
using System;

namespace SourceGrid2
{
	/// <summary>
	/// The cells between two corners, whichever order the corners are given in.
	/// </summary>
	public class Range
	{
		private readonly Position start, end;

		public Range(Position start, Position end)
		{
			this.start = new Position(Math.Min(start.Row, end.Row), Math.Min(start.Column, end.Column));
			this.end = new Position(Math.Max(start.Row, end.Row), Math.Max(start.Column, end.Column));
		}

		/// <summary>The top left cell.</summary>
		public Position Start
		{
			get { return start; }
		}

		/// <summary>The bottom right cell.</summary>
		public Position End
		{
			get { return end; }
		}
	}
}
