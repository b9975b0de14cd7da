namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Appearance of CollapseGrid's sub-table rows; the sub-table's own cells are clones of it.
	/// </summary>
	internal class customSubVisualModel : customVisualModel
	{
		private int headerRow;

		/// <summary>
		/// The grid row that heads the expanded sub-table; CollapseGrid sets it while handing out
		/// that row's cells.
		/// </summary>
		public int HeaderRow
		{
			get { return headerRow; }
			set { headerRow = value; }
		}
	}
}
