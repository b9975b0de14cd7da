// Stand-in for the third-party SourceGrid2.BehaviorModels.CustomEvents (grid control), not available here.
namespace SourceGrid2.BehaviorModels
{
	/// <summary>
	/// Turns a cell's edit events into the events EditEnded and ValueChanged.
	/// </summary>
	public class CustomEvents : IBehaviorModel
	{
		/// <summary>Raised when an edit of the cell ends.</summary>
		public event PositionCancelEventHandler EditEnded;

		/// <summary>Raised after an edit has written a new value.</summary>
		public event PositionEventHandler ValueChanged;

		void IBehaviorModel.OnEditEnded(PositionCancelEventArgs e)
		{
			if (EditEnded != null)
			{
				EditEnded(this, e);
			}
		}

		void IBehaviorModel.OnValueChanged(PositionEventArgs e)
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}

		bool IBehaviorModel.CanReceiveFocus
		{
			get { return true; }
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
		void IBehaviorModel.OnContextMenuPopUp(PositionContextMenuEventArgs e) { }
	}
}
