using SourceGrid2;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// The grid control every screen's designer creates; a GridManager supplies its cells. It
	/// selects through CustomSelection, so Ctrl-click adds or removes a row and Shift-click extends
	/// the selection where the grid's SpecialKeys allow it.
	/// </summary>
	public class CustomGridVirtual : GridVirtual
	{
		public CustomGridVirtual()
		{
			Selection = new CustomSelection(this);
		}
	}
}
