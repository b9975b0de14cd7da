// Stand-in for the third-party SourceGrid2.Cells.ICellVirtual (grid control), not available here.
using SourceGrid2.BehaviorModels;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;

namespace SourceGrid2.Cells
{
	/// <summary>
	/// A cell that serves any number of positions: it reads and writes its value by position, is
	/// drawn by its VisualModel, reacts through its Behaviors, and is edited when it has a DataModel.
	/// </summary>
	public interface ICellVirtual
	{
		IVisualModel VisualModel { get; set; }

		/// <summary>The editor of the cell, or null when the cell can't be edited.</summary>
		EditorTextBox DataModel { get; set; }

		BehaviorModelCollection Behaviors { get; }

		GridVirtual Grid { get; }

		/// <summary>True when every behaviour lets the cell take the focus.</summary>
		bool CanReceiveFocus { get; }

		void BindToGrid(GridVirtual grid);

		object GetValue(Position position);

		void SetValue(Position position, object value);

		/// <summary>The value at the position as text ("" for null).</summary>
		string GetDisplayText(Position position);

		void OnFocusEntering(CellGotFocusEventArgs e);

		void OnFocusLeaving(CellLostFocusEventArgs e);
	}
}
