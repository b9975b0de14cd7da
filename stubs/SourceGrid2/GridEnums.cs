// Stand-in for the third-party SourceGrid2 enumerations (grid control), not available here.
using System;

namespace SourceGrid2
{
	/// <summary>What a click or a move selects: one cell, or its whole row.</summary>
	public enum GridSelectionMode
	{
		Cell,
		Row
	}

	/// <summary>How a column is sorted; the program never sorts.</summary>
	public enum GridSortMode
	{
		NoSort
	}

	/// <summary>Which context menu the grid shows on a right click.</summary>
	public enum ContextMenuStyle
	{
		None
	}

	/// <summary>
	/// The keys the grid itself acts on. Arrows, Tab and PageDownUp move the focus, Control and Shift
	/// let a click add to the selection; Delete, Back, Space and the clipboard keys change nothing and
	/// only reach the cells' behaviours.
	/// </summary>
	[Flags]
	public enum GridSpecialKeys
	{
		Ctrl_C = 1,
		Ctrl_V = 2,
		Ctrl_X = 4,
		CtrlClipboardOperations = Ctrl_C | Ctrl_V | Ctrl_X,
		Delete = 8,
		Arrows = 16,
		Tab = 32,
		PageDownUp = 64,
		Enter = 128,
		Escape = 256,
		Control = 512,
		Shift = 1024,
		Default = 2047,
		Space = 2048,
		Back = 4096
	}
}
