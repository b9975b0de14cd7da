/*
 * Focus handling for a SourceGrid2 grid, where Ctrl or Shift can add to the selection and Ctrl on
 * a selected row in row mode deselects it. Focus works out whether the old selection must be
 * cleared and maps the target to its start position. On a focus change it asks the new cell, then
 * the old cell, then the grid's lost-focus event, and any of these can cancel. Refocusing the
 * current position skips those events.
 */
using System;

using System.Windows.Forms;

using SourceGrid2;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
    class CustomSelection : Selection
    {
		public CustomSelection(GridVirtual grid):base(grid)
		{}

		public override bool Focus(Position pCellToSetFocus)
		{
			// Each flag is true only when the key is held and the grid's SpecialKeys also allow
			// that key.
			bool SingleCell = ((Control.ModifierKeys & Keys.Control) == Keys.Control) &&
				((Grid.SpecialKeys & GridSpecialKeys.Control) == GridSpecialKeys.Control);
			bool Rows = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) &&
				((Grid.SpecialKeys & GridSpecialKeys.Shift) == GridSpecialKeys.Shift);

			bool ClearOld = false;
			if (pCellToSetFocus.IsEmpty() == false)
			{
				// The old selection is kept only when multi-selection is on and Ctrl or Shift is
				// active; an empty target never sets ClearOld.
				if ((SingleCell == false || this.EnableMultiSelection == false) &&
							(Rows == false || this.EnableMultiSelection == false))
					ClearOld = true;
			}

			pCellToSetFocus = this.Grid.PositionToStartPosition(pCellToSetFocus);
			if (pCellToSetFocus != this.FocusPosition)
			{
				ICellVirtual newFocusCell = this.Grid.GetCell(pCellToSetFocus);

				CellGotFocusEventArgs GotArg = null;
				if (this.SelectionMode == GridSelectionMode.Row)
				{
					// With Ctrl held, a target row that is already selected is removed and
					// newFocusCell becomes null, so no GotArg is built and no entering or
					// got-focus events run.
					if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
					{
						foreach ( RowInfo r in Grid.Selection.SelectedRows)
						{
							if (r.Index == pCellToSetFocus.Row)
							{
								Grid.Selection.Remove(pCellToSetFocus);
								newFocusCell = null;
								break;
							}
						}
					}
					if (newFocusCell != null)
						GotArg = new CellGotFocusEventArgs(pCellToSetFocus, newFocusCell, this.FocusPosition);
				}
				else
					GotArg = new CellGotFocusEventArgs(pCellToSetFocus, newFocusCell, this.FocusPosition);

				ICellVirtual oldFocusCell = this.Grid.GetCell(this.FocusPosition);
				CellLostFocusEventArgs LostArg = new CellLostFocusEventArgs(this.FocusPosition, oldFocusCell, pCellToSetFocus);

				if (newFocusCell != null)
				{
					newFocusCell.OnFocusEntering(GotArg);
					if (GotArg.Cancel)
						return false;

					if (newFocusCell.CanReceiveFocus == false)
						return false;
				}

				// If the old cell or the grid's lost-focus event cancels, the method returns
				// before Clear, so the selection is unchanged.
				if (oldFocusCell != null)
				{
					oldFocusCell.OnFocusLeaving(LostArg);

					if (LostArg.Cancel)
						return false;

					this.OnCellLostFocus(LostArg);
					if (LostArg.Cancel)
						return false;
				}

				// Clearing waits until every cancel point has passed.
				if (ClearOld)
					Clear();

				if (newFocusCell != null)
				{
					this.OnCellGotFocus(GotArg);
					return !GotArg.Cancel;
				}

				return true; //newFocusCell = null, may be in the process of removal of rows
			}
			else
			{
				// On the same position no focus events run; the cell is added back and the grid
				// refocuses its cells.
				if (ClearOld)
					this.Clear(pCellToSetFocus);

				if (pCellToSetFocus.IsEmpty() == false)
				{
					this.Add(pCellToSetFocus);
					Grid.SetFocusOnCells();
				}

				return true;
			}
		}
    }
}
