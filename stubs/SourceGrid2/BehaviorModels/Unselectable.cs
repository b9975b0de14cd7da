// Stand-in for the third-party SourceGrid2.BehaviorModels.Unselectable (grid control), not available here.
namespace SourceGrid2.BehaviorModels
{
	/// <summary>
	/// Keeps the focus and the selection off a cell; clicks still reach its other behaviours.
	/// </summary>
	public class Unselectable : IBehaviorModel
	{
		private static readonly Unselectable defaultInstance = new Unselectable();

		/// <summary>One shared instance.</summary>
		public static Unselectable Default
		{
			get { return defaultInstance; }
		}

		bool IBehaviorModel.CanReceiveFocus
		{
			get { return false; }
		}

		void IBehaviorModel.OnClick(PositionEventArgs e) { }
		void IBehaviorModel.OnDoubleClick(PositionEventArgs e) { }
		void IBehaviorModel.OnMouseDown(PositionMouseEventArgs e) { }
		void IBehaviorModel.OnMouseUp(PositionMouseEventArgs e) { }
		void IBehaviorModel.OnMouseMove(PositionMouseEventArgs e) { }
		void IBehaviorModel.OnMouseEnter(PositionEventArgs e) { }
		void IBehaviorModel.OnMouseLeave(PositionEventArgs e) { }
		void IBehaviorModel.OnKeyDown(PositionKeyEventArgs e) { }
		void IBehaviorModel.OnKeyUp(PositionKeyEventArgs e) { }
		void IBehaviorModel.OnKeyPress(PositionKeyPressEventArgs e) { }
		void IBehaviorModel.OnFocusEntering(PositionCancelEventArgs e) { }
		void IBehaviorModel.OnFocusEntered(PositionEventArgs e) { }
		void IBehaviorModel.OnFocusLeaving(PositionCancelEventArgs e) { }
		void IBehaviorModel.OnFocusLeft(PositionEventArgs e) { }
		void IBehaviorModel.OnEditStarting(PositionCancelEventArgs e) { }
		void IBehaviorModel.OnEditEnded(PositionCancelEventArgs e) { }
		void IBehaviorModel.OnValueChanged(PositionEventArgs e) { }
		void IBehaviorModel.OnContextMenuPopUp(PositionContextMenuEventArgs e) { }
	}
}
