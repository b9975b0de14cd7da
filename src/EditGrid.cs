using System.Globalization;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Grid manager for tables with editable columns: the focus and the selection are single cells,
	/// so an editable cell can be clicked or moved to and typed into; edits arrive through
	/// SettingCellValue.
	/// </summary>
	public class EditGrid : GridManager
	{
		public EditGrid()
		{
			HeaderCell.VisualModel = HeaderAppearance;
		}

		/// <summary>
		/// The number typed, or oldValue when the text is not a number.
		/// </summary>
		public double validateDouble(string text, double oldValue)
		{
			double value;
			if (double.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
			{
				return value;
			}
			return oldValue;
		}
	}
}
