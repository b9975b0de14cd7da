/*
 * Lists a member's transactions for a date range as group rows in a virtual grid. Each group is an
 * ArrayList of MemberTransaction: its first entry supplies the date, type, remarks and Id, and its
 * units and amounts are summed. The grid asks for every cell through GettingCellValue, where open,
 * ExpandedRow and ExpandedLength decide whether a display row is a group row or a detail row of
 * the one expanded group. Deleting removes each selected group's lead transaction, reruns the
 * audit from the earliest date and reloads the list collapsed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using SourceGrid2;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class EditMemberTransactionList : ClubContentControl, IEditMenu
	{
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label label1;
		private CustomGridVirtual grid1;
		/// <summary>
		/// Passed straight to GetNewMemberTransactionList; the selection screen passes -1 for its
		/// All Members entry.
		/// </summary>
		int mem_index;
		DateTime StartDate;
		DateTime EndDate;
		private JalmeTro.ClubAccounting.JALVEFEN.CollapseGrid stripedGrid1;
		private Column colDate;
		private Column colType;
		private Column colUnits;
		private Column colAmount;
		private Column colMember;
		private Column colRemarks;
		/// <summary>
		/// One ArrayList of MemberTransaction per group row; entry 0 of each group is its lead
		/// transaction.
		/// </summary>
		System.Collections.ArrayList transactions;
		private Column colarrow;
		/// <summary>
		/// True while one group is expanded; it must change together with ExpandedRow and
		/// ExpandedLength, since the cell, size and toggle handlers read all three.
		/// </summary>
		bool open = false;

		public EditMemberTransactionList(DesktopClub club, int mem_index, DateTime StartDate, DateTime EndDate)
			: base(club)
		{
			InitializeComponent();
			this.mem_index = mem_index;
			this.StartDate = StartDate;
			this.EndDate = EndDate;
		}

		private void InitializeComponent()
		{
			this.grid1 = new CustomGridVirtual();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.stripedGrid1 = new JalmeTro.ClubAccounting.JALVEFEN.CollapseGrid();
			this.colarrow = new Column();
			this.colDate = new Column();
			this.colType = new Column();
			this.colUnits = new Column();
			this.colAmount = new Column();
			this.colMember = new Column();
			this.colRemarks = new Column();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right;
			this.grid1.AutoSizeMinHeight = 10;
			this.grid1.AutoSizeMinWidth = 10;
			this.grid1.AutoStretchColumnsToFitWidth = false;
			this.grid1.AutoStretchRowsToFitHeight = false;
			this.grid1.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grid1.GridToolTipActive = true;
			this.grid1.Location = new System.Drawing.Point(32, 32);
			this.grid1.Name = "grid1";
			this.grid1.Size = new System.Drawing.Size(560, 392);
			this.grid1.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grid1.TabIndex = 0;
			this.grid1.SizeChanged += new System.EventHandler(this.grid1_SizeChanged);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = AnchorStyles.Bottom;
			this.buttonDelete.BackColor = System.Drawing.SystemColors.Control;
			this.buttonDelete.Location = new System.Drawing.Point(219, 464);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(193, 24);
			this.buttonDelete.TabIndex = 8;
			this.buttonDelete.Text = "Delete Selected Transactions";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = AnchorStyles.Bottom;
			this.okButton.BackColor = System.Drawing.SystemColors.Control;
			this.okButton.Location = new System.Drawing.Point(560, 464);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(64, 23);
			this.okButton.TabIndex = 9;
			this.okButton.Text = "OK";
			this.okButton.Visible = false;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right);
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(630, 24);
			this.label1.TabIndex = 10;
			this.label1.Text = "Edit Member Transactions";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// stripedGrid1
			// 
			this.stripedGrid1.Columns.AddRange(new Column[] {
																this.colarrow,
																this.colDate,
																this.colType,
																this.colUnits,
																this.colAmount,
																this.colMember,
																this.colRemarks});
			this.stripedGrid1.ExpandedLength = 1;
			this.stripedGrid1.ExpandedRow = 0;
			this.stripedGrid1.FormHost = null;
			this.stripedGrid1.Grid = grid1;
			this.stripedGrid1.Host = this;
			this.stripedGrid1.ScrollToBotton = true;
			this.stripedGrid1.GettingCellValue += new CellEventHandler(this.stripedGrid1_GettingCellValue);
			this.stripedGrid1.CellDoubleClick += new CellEventHandler(this.stripedGrid1_CellDoubleClick);
			this.stripedGrid1.CellKeyDown += new CellEventHandler(this.stripedGrid1_CellKeyDown);
			this.stripedGrid1.CellClick += new CellEventHandler(this.stripedGrid1_CellClick);
			// 
			// colarrow
			// 
			this.colarrow.AllowAllCharacters = false;
			this.colarrow.Editable = false;
			this.colarrow.IsLink = false;
			this.colarrow.IsOverflow = false;
			this.colarrow.NotSelectable = false;
			this.colarrow.NotVisible = false;
			this.colarrow.RightJustify = false;
			this.colarrow.Text = null;
			// 
			// colDate
			// 
			this.colDate.AllowAllCharacters = false;
			this.colDate.Editable = false;
			this.colDate.IsLink = false;
			this.colDate.IsOverflow = false;
			this.colDate.NotSelectable = false;
			this.colDate.NotVisible = false;
			this.colDate.RightJustify = false;
			this.colDate.Text = "Date";
			// 
			// colType
			// 
			this.colType.AllowAllCharacters = false;
			this.colType.Editable = false;
			this.colType.IsLink = false;
			this.colType.IsOverflow = false;
			this.colType.NotSelectable = false;
			this.colType.NotVisible = false;
			this.colType.RightJustify = false;
			this.colType.Text = "Type";
			// 
			// colUnits
			// 
			this.colUnits.AllowAllCharacters = false;
			this.colUnits.Editable = false;
			this.colUnits.IsLink = false;
			this.colUnits.IsOverflow = false;
			this.colUnits.NotSelectable = false;
			this.colUnits.NotVisible = false;
			this.colUnits.RightJustify = true;
			this.colUnits.Text = "Units";
			// 
			// colAmount
			// 
			this.colAmount.AllowAllCharacters = false;
			this.colAmount.Editable = false;
			this.colAmount.IsLink = false;
			this.colAmount.IsOverflow = false;
			this.colAmount.NotSelectable = false;
			this.colAmount.NotVisible = false;
			this.colAmount.RightJustify = true;
			this.colAmount.Text = "Amount";
			// 
			// colMember
			// 
			this.colMember.AllowAllCharacters = false;
			this.colMember.Editable = false;
			this.colMember.IsLink = false;
			this.colMember.IsOverflow = false;
			this.colMember.NotSelectable = false;
			this.colMember.NotVisible = true;
			this.colMember.RightJustify = false;
			this.colMember.Text = "Member";
			// 
			// colRemarks
			// 
			this.colRemarks.AllowAllCharacters = false;
			this.colRemarks.Editable = false;
			this.colRemarks.IsLink = false;
			this.colRemarks.IsOverflow = true;
			this.colRemarks.NotSelectable = false;
			this.colRemarks.NotVisible = false;
			this.colRemarks.RightJustify = false;
			this.colRemarks.Text = "Remarks";
			// 
			// EditMemberTransactionList
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.grid1);
			this.HelpIndexKeyword = "Edit Member Transactions";
			this.Name = "EditMemberTransactionList";
			this.Section = ViewSection.Members;
			this.Size = new System.Drawing.Size(630, 496);
			this.Load += new System.EventHandler(this.EditMemberTransactionList_Load);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Collapses as it reloads: ExpandedRow goes to RowCount + 1, past the last row, and
		/// ExpandedLength to NoSubTable, so no row counts as a detail row.
		/// </summary>
		void loadList()
		{
			open = false;
			this.transactions = Club.GetNewMemberTransactionList(this.mem_index, this.StartDate, this.EndDate);
			stripedGrid1.RowCount = transactions.Count;
			stripedGrid1.ExpandedRow = stripedGrid1.RowCount + 1;
			stripedGrid1.ExpandedLength = stripedGrid1.NoSubTable;
		}

		private void EditMemberTransactionList_Load(object sender, System.EventArgs e)
		{
			this.loadList();
		}

		private void DeleteMemberTransaction()
		{
			if (stripedGrid1.Grid.Selection.Count == 0)
			{
				MessageBox.Show(this, "You have not selected any transactions to delete. Click OK to return to the list of transactions", "Delete Member Transactions");
				return;
			}

			if (MessageBox.Show(this, "Click OK to confirm the deletion of the selected transactions. Otherwise, click Cancel to return to the list of transactions.", "Delete Member Transactions", MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				bool changed = false;
				// Starts at the current time so any earlier deleted transaction lowers it;
				// RunAudit then runs once from the earliest deleted date, and only if something
				// was deleted.
				DateTime earliest = DateTime.Now;

				foreach(RowInfo line in stripedGrid1.Grid.Selection.SelectedRows)
				{
					// Grid row indexes are shifted down by one to display rows; rows inside the
					// expanded detail range are skipped, so only whole groups are deleted, through
					// their lead transaction.
					if ((line.Index -1 <= stripedGrid1.ExpandedRow) || (line.Index -1 > stripedGrid1.ExpandedLength + stripedGrid1.ExpandedRow))
					{
						DateTime temp = ((MemberTransaction)((System.Collections.ArrayList)transactions[this.stripedGrid1.IndexRowNumber(line.Index - 1)])[0]).TransactionDate;
						if (temp < earliest)
							earliest = temp;
						Club.DeleteTransaction(((MemberTransaction)((System.Collections.ArrayList)transactions[this.stripedGrid1.IndexRowNumber(line.Index - 1)])[0]).Id, false);

						changed = true;
					}
				}
				if (changed)
					Club.RunAudit(earliest);
				this.loadList();
			}
		}

		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			DeleteMemberTransaction();
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void stripedGrid1_CellDoubleClick(object sender, CellEventArgs e)
		{
			// Only cash deposits and member fees open in AddEnterMemberDeposits with the group's
			// lead transaction Id; other types, or a null Host, do nothing.
			if (((MemberTransaction)((System.Collections.ArrayList)transactions[this.stripedGrid1.IndexRowNumber(e.Row)])[0]).TransactionTypeId == TAccount.DEPOSIT_CASH || ((MemberTransaction)((System.Collections.ArrayList)transactions[this.stripedGrid1.IndexRowNumber(e.Row)])[0]).TransactionTypeId == TAccount.MEMBER_FEE)
			{
				if (Host != null)
				{
					Host.Content = new JalmeTro.ClubAccounting.JALVEFEN.AddEnterMemberDeposits(Club, ((MemberTransaction)((System.Collections.ArrayList)transactions[this.stripedGrid1.IndexRowNumber(e.Row)])[0]).Id);
				}
				
			}
		}

		private void stripedGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			// A detail row lies in ExpandedRow + 1 to ExpandedRow + ExpandedLength; e.g.
			// ExpandedRow 3 and length 3 make rows 4 to 6 detail rows, row 4 the sub-header and
			// rows 5 and 6 items 0 and 1 of group 3.
			if (open && (e.Row > this.stripedGrid1.ExpandedRow && e.Row - this.stripedGrid1.ExpandedLength <= this.stripedGrid1.ExpandedRow))
			{
				if ((e.Row - this.stripedGrid1.ExpandedRow) == 1)
				{
					if (e.Column == colType)
						e.Value = "Member name";
					if (e.Column == colUnits)
						e.Value = "Units";
					if (e.Column == colAmount)
						e.Value = "Amount";
				}
				else
				{
					MemberTransaction m = (MemberTransaction)((ArrayList)transactions[stripedGrid1.ExpandedRow])[e.Row - stripedGrid1.ExpandedRow - 2];
					if (e.Column == colRemarks)
						e.Value = m.Remarks;
					if (e.Column == colType)
						e.Value = Club.GetMemberData(m.MemberId).GetDisplayName();
					if (e.Column == colUnits)
						e.Value = m.Units;
					if (e.Column == colAmount)
						e.Value = m.Amount.ToString("N");
				}
			}
			else
			{
				// Rows below an open group are shifted back by ExpandedLength; with ExpandedRow 3
				// and length 3, display row 7 shows group 4.
				int real_row = e.Row;
				if (open && e.Row > this.stripedGrid1.ExpandedRow)
					real_row -= this.stripedGrid1.ExpandedLength;
				MemberTransaction item = (MemberTransaction)((System.Collections.ArrayList)transactions[real_row])[0];
				if (e.Column == colDate)
				{
					e.Value = item.TransactionDate.ToString("d");
				}
				
				if (e.Column == colType)
				{
					e.Value = item.Type;
				}

				// Units and Amount show the sum over every transaction in the group, and Amount is
				// formatted with "N".
				if (e.Column == colUnits)
				{
					decimal tempU = 0;
					ArrayList listU = (ArrayList)transactions[real_row];

					foreach(MemberTransaction tran in listU)
						tempU+= tran.Units;

					e.Value = tempU;
				}

				if (e.Column == colAmount)
				{
					decimal temp = 0;
					ArrayList list = (ArrayList)transactions[real_row];

					foreach(MemberTransaction tran in list)
						temp+= tran.Amount;

					e.Value = temp.ToString("N");
				}

				if (e.Column == colRemarks)
				{
					e.Value = item.GlobalRemarks;
				}
			}

		}

		/// <summary>
		/// RowCount is reapplied on each size change, counting the detail rows only while a group
		/// is open.
		/// </summary>
		private void grid1_SizeChanged(object sender, System.EventArgs e)
		{
			if (this.transactions != null)
			{
				if (!this.open)
				{
					this.stripedGrid1.RowCount = this.transactions.Count;
					return;
				}
				this.stripedGrid1.RowCount = this.transactions.Count + this.stripedGrid1.ExpandedLength;
			}
		}

		#region IEditMenu Members

		public void Undo(object sender, CommandEventArgs e)
		{
		}

		/// <summary>
		/// Undo, redo, cut, copy and paste are always reported disabled, and their command methods
		/// do nothing.
		/// </summary>
		public void UndoStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Redo(object sender, CommandEventArgs e)
		{
		}

		public void RedoStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Cut(object sender, CommandEventArgs e)
		{
		}

		public void CutStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Copy(object sender, CommandEventArgs e)
		{
		}

		public void CopyStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Paste(object sender, CommandEventArgs e)
		{
		}

		public void PasteStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Delete(object sender, CommandEventArgs e)
		{
			this.DeleteMemberTransaction();
		}

		/// <summary>
		/// Enabled only while the grid has a selection, which is the same check
		/// DeleteMemberTransaction makes before it asks for confirmation.
		/// </summary>
		public void DeleteStatus(object sender, CommandEventArgs e)
		{
			if (stripedGrid1.Grid.Selection.Count > 0)
			{
				e.Enabled = true;
			}
			else
				e.Enabled = false;
		}

		public void SelectAll(object sender, CommandEventArgs e)
		{
			stripedGrid1.SelectAll();
		}

		public void SelectAllStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = true;
		}

		#endregion

		private void stripedGrid1_CellKeyDown(object sender, CellEventArgs e)
		{
			// Delete and Backspace both delete the selection; Left and Right both toggle the
			// current row's group.
			switch (((KeyEventArgs)e.EventArgs).KeyCode)
			{
				case Keys.Delete:
					this.DeleteMemberTransaction();
					break;
				case Keys.Back:
					this.DeleteMemberTransaction();
					break;
				case Keys.Home:
					this.stripedGrid1.Home();
					break;
				case Keys.End:
					this.stripedGrid1.End();
					break;
				case Keys.Right:
					this.changeExpandedRow(e);
					break;
				case Keys.Left:
					this.changeExpandedRow(e);
					break;
			}
		}
		/// <summary>
		/// Expands the clicked row's group when none is open, switches to it when another is open,
		/// and collapses it when it is the open one. Example: with 5 groups, expanding a group of 3
		/// transactions sets RowCount to 5 + 3 = 8.
		/// </summary>
		void changeExpandedRow(CellEventArgs e)
		{
			int real_row = stripedGrid1.IndexRowNumber(e.Row);
			ArrayList list = (ArrayList)transactions[real_row];

			stripedGrid1.ScrollToBotton = false;

			int rowCount = 0;
			if (!open) 
			{
				open = true;
				stripedGrid1.ExpandedRow = real_row;
				stripedGrid1.ExpandedLength = list.Count;
				rowCount = transactions.Count + stripedGrid1.ExpandedLength;
			}
			else
			{
				if (e.Row != stripedGrid1.ExpandedRow)
				{
					open = true;
					stripedGrid1.RowCount = transactions.Count;
					stripedGrid1.ExpandedLength = list.Count;
					stripedGrid1.ExpandedRow = real_row;
					rowCount = transactions.Count + stripedGrid1.ExpandedLength;
				}
				else
				{
					open = false;
					rowCount = transactions.Count;
					stripedGrid1.ExpandedRow = rowCount + 1;
					stripedGrid1.ExpandedLength = stripedGrid1.NoSubTable;
				}
			}
			stripedGrid1.RowCount = rowCount;

		}
		private void stripedGrid1_CellClick(object sender, CellEventArgs e)
		{
			if (e.Column == this.colarrow)
			{
				this.changeExpandedRow(e);
			}
		}
	}
}
