// Stand-in for the third-party SourceGrid2.Cells.Virtual.Link (grid control), not available here.
namespace SourceGrid2.Cells.Virtual
{
	/// <summary>
	/// A cell that acts as a link: the grid shows the hand cursor over it; a click reaches its
	/// behaviours like any cell's.
	/// </summary>
	public abstract class Link : CellVirtual
	{
	}
}
