using SourceGrid2;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Grid manager for the lists: odd rows get the stripe colour, the header its own bold
	/// appearance, and a click selects the whole row.
	/// </summary>
	public class StripedGrid : GridManager
	{
		public StripedGrid()
		{
			// A clone gives odd rows their own model, so colouring them leaves even rows alone.
			OddAppearance = (customVisualModel) EvenAppearance.Clone(false);
			OddAppearance.BackColor = System.Drawing.Color.FromArgb(255, 214, 223, 247);
			HeaderCell.VisualModel = HeaderAppearance;
		}

		protected override void StyleGrid()
		{
			Grid.Selection.SelectionMode = GridSelectionMode.Row;
		}
	}
}
