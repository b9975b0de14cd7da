// Stand-in for the third-party SourceGrid2.BehaviorModels.IBehaviorModel (grid control), not available here.
namespace SourceGrid2.BehaviorModels
{
	/// <summary>
	/// What a cell does on mouse, key, focus and edit events; the grid calls every behaviour of the
	/// cell concerned.
	/// </summary>
	public interface IBehaviorModel
	{
		void OnClick(PositionEventArgs e);
		void OnDoubleClick(PositionEventArgs e);
		void OnMouseDown(PositionMouseEventArgs e);
		void OnMouseUp(PositionMouseEventArgs e);
		void OnMouseMove(PositionMouseEventArgs e);
		void OnMouseEnter(PositionEventArgs e);
		void OnMouseLeave(PositionEventArgs e);
		void OnKeyDown(PositionKeyEventArgs e);
		void OnKeyUp(PositionKeyEventArgs e);
		void OnKeyPress(PositionKeyPressEventArgs e);
		void OnFocusEntering(PositionCancelEventArgs e);
		void OnFocusEntered(PositionEventArgs e);
		void OnFocusLeaving(PositionCancelEventArgs e);
		void OnFocusLeft(PositionEventArgs e);
		void OnEditStarting(PositionCancelEventArgs e);
		void OnEditEnded(PositionCancelEventArgs e);
		void OnValueChanged(PositionEventArgs e);
		void OnContextMenuPopUp(PositionContextMenuEventArgs e);

		/// <summary>False keeps the focus (and so the selection) off the cell.</summary>
		bool CanReceiveFocus { get; }
	}
}
