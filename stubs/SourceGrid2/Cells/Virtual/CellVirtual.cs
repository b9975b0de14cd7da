// Stand-in for the third-party SourceGrid2.Cells.Virtual.CellVirtual (grid control), not available here.
using SourceGrid2.BehaviorModels;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;

namespace SourceGrid2.Cells.Virtual
{
	/// <summary>
	/// A cell that stores nothing: a subclass supplies GetValue and SetValue for each position.
	/// </summary>
	public abstract class CellVirtual : ICellVirtual
	{
		private IVisualModel visualModel = new Common(false);
		private EditorTextBox dataModel;
		private readonly BehaviorModelCollection behaviors = new BehaviorModelCollection();
		private GridVirtual grid;

		public IVisualModel VisualModel
		{
			get { return visualModel; }
			set { visualModel = value; }
		}

		public EditorTextBox DataModel
		{
			get { return dataModel; }
			set { dataModel = value; }
		}

		public BehaviorModelCollection Behaviors
		{
			get { return behaviors; }
		}

		public GridVirtual Grid
		{
			get { return grid; }
		}

		public bool CanReceiveFocus
		{
			get
			{
				foreach (IBehaviorModel behavior in behaviors.ToArray())
				{
					if (!behavior.CanReceiveFocus)
					{
						return false;
					}
				}
				return true;
			}
		}

		public void BindToGrid(GridVirtual grid)
		{
			this.grid = grid;
		}

		public abstract object GetValue(Position position);

		public abstract void SetValue(Position position, object value);

		public string GetDisplayText(Position position)
		{
			object value = GetValue(position);
			return value == null ? "" : value.ToString();
		}

		public void OnFocusEntering(CellGotFocusEventArgs e)
		{
			foreach (IBehaviorModel behavior in behaviors.ToArray())
			{
				behavior.OnFocusEntering(e);
			}
		}

		public void OnFocusLeaving(CellLostFocusEventArgs e)
		{
			foreach (IBehaviorModel behavior in behaviors.ToArray())
			{
				behavior.OnFocusLeaving(e);
			}
		}
	}
}
