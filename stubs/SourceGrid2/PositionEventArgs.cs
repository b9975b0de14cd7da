// Stand-in for the third-party SourceGrid2 position events (grid control), not available here:
// PositionEventArgs and the argument classes derived from it, with their delegates.
using System;
using System.Windows.Forms;
using SourceGrid2.Cells;

namespace SourceGrid2
{
	public delegate void PositionEventHandler(object sender, PositionEventArgs e);

	public delegate void PositionCancelEventHandler(object sender, PositionCancelEventArgs e);

	/// <summary>An event at a cell: the grid raises GettingCell with it and fills Cell from the handler.</summary>
	public class PositionEventArgs : EventArgs
	{
		private readonly Position position;
		private ICellVirtual cell;

		public PositionEventArgs(Position position, ICellVirtual cell)
		{
			this.position = position;
			this.cell = cell;
		}

		public Position Position
		{
			get { return position; }
		}

		public ICellVirtual Cell
		{
			get { return cell; }
			set { cell = value; }
		}
	}

	/// <summary>A mouse event at a cell.</summary>
	public class PositionMouseEventArgs : PositionEventArgs
	{
		private readonly MouseEventArgs mouseEventArgs;

		public PositionMouseEventArgs(Position position, ICellVirtual cell, MouseEventArgs mouseEventArgs) : base(position, cell)
		{
			this.mouseEventArgs = mouseEventArgs;
		}

		public MouseEventArgs MouseEventArgs
		{
			get { return mouseEventArgs; }
		}
	}

	/// <summary>A key down or up at the focused cell.</summary>
	public class PositionKeyEventArgs : PositionEventArgs
	{
		private readonly KeyEventArgs keyEventArgs;

		public PositionKeyEventArgs(Position position, ICellVirtual cell, KeyEventArgs keyEventArgs) : base(position, cell)
		{
			this.keyEventArgs = keyEventArgs;
		}

		public KeyEventArgs KeyEventArgs
		{
			get { return keyEventArgs; }
		}
	}

	/// <summary>A character typed at the focused cell.</summary>
	public class PositionKeyPressEventArgs : PositionEventArgs
	{
		private readonly KeyPressEventArgs keyPressEventArgs;

		public PositionKeyPressEventArgs(Position position, ICellVirtual cell, KeyPressEventArgs keyPressEventArgs) : base(position, cell)
		{
			this.keyPressEventArgs = keyPressEventArgs;
		}

		public KeyPressEventArgs KeyPressEventArgs
		{
			get { return keyPressEventArgs; }
		}
	}

	/// <summary>An event at a cell that a handler can cancel.</summary>
	public class PositionCancelEventArgs : PositionEventArgs
	{
		private bool cancel;

		public PositionCancelEventArgs(Position position, ICellVirtual cell) : base(position, cell)
		{
		}

		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	/// <summary>A context menu about to open at a cell.</summary>
	public class PositionContextMenuEventArgs : PositionEventArgs
	{
		public PositionContextMenuEventArgs(Position position, ICellVirtual cell) : base(position, cell)
		{
		}
	}

	/// <summary>The focus about to move to a cell; Position is the new focus.</summary>
	public class CellGotFocusEventArgs : PositionCancelEventArgs
	{
		private readonly Position oldFocusPosition;

		public CellGotFocusEventArgs(Position newFocusPosition, ICellVirtual newFocusCell, Position oldFocusPosition) : base(newFocusPosition, newFocusCell)
		{
			this.oldFocusPosition = oldFocusPosition;
		}

		public Position OldFocusPosition
		{
			get { return oldFocusPosition; }
		}
	}

	/// <summary>The focus about to leave a cell; Position is the old focus.</summary>
	public class CellLostFocusEventArgs : PositionCancelEventArgs
	{
		private readonly Position newFocusPosition;

		public CellLostFocusEventArgs(Position oldFocusPosition, ICellVirtual oldFocusCell, Position newFocusPosition) : base(oldFocusPosition, oldFocusCell)
		{
			this.newFocusPosition = newFocusPosition;
		}

		public Position NewFocusPosition
		{
			get { return newFocusPosition; }
		}
	}
}
