/*
 * Lists club transactions in a virtual grid and lets the user delete or edit them. OnReloading
 * fills the query's account and security lists and fetches the matching transactions into the
 * transactions list. It then sets the row count, and the grid asks gridManager_GettingCellValue
 * for each cell. Deleting removes the selected transactions, audits the club from the earliest
 * deleted date and reloads. For purchases, dependents are removed too after a prompt. Double-click
 * or Enter opens a type-specific editor in a modal dialog, and the IEditMenu handlers route Delete
 * and Select All to the grid.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using SourceGrid2;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
/// <summary>
/// Summary description for ViewEditTransactionsGrid.
/// </summary>
	internal class ViewEditTransactionsGrid : ClubContentControl, IEditMenu	
	{
		/// <summary>
		/// The query object is kept, and each reload overwrites its id lists when it asks for all
		/// securities or accounts.
		/// </summary>
		public ViewEditTransactionsGrid(DesktopClub club, TransactionList listQuery) : base(club)
		{
			InitializeComponent();
			this.listQuery = listQuery;
			this._club = club;
		}

		JalmeTro.ClubAccounting.Desktop.DesktopClub _club;
		/// <summary>
		/// Null until OnReloading runs, which grid_SizeChanged checks for. Cell and double-click
		/// handlers index it with e.Row, while the selection loops index it with row.Index - 1.
		/// </summary>
		ArrayList transactions = null;
		TransactionList listQuery = null;

		protected override void OnReloading(EventArgs e)
		{
			base.OnReloading (e);

			// The id lists are recomputed on every reload, so accounts or securities added since
			// the last one are included.
			if (listQuery.UseAllSecurities)
				listQuery.securityIds = _club.GetSecurityIdList();
			if (listQuery.UseAllAccounts)
				listQuery.accountIds = _club.GetAccountIdList();
			transactions = this.Club.GetTransactionList(listQuery.accountIds,
				listQuery.securityIds, listQuery.startDate,
				listQuery.endDate, true);
			// Only the row count is set here; each cell's text is produced on demand by
			// gridManager_GettingCellValue.
			this.gridManager.RowCount = transactions.Count;
		}


		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ViewEditLabel = new System.Windows.Forms.Label();
			this.DeleteButton = new System.Windows.Forms.Button();
			this.DoneButton = new System.Windows.Forms.Button();
			this.gridManager = new StripedGrid();
			this.colDate = new Column();
			this.colType = new Column();
			this.colAccount = new Column();
			this.colRemarks = new Column();
			this.colAmount = new Column();
			this.grid = new CustomGridVirtual();
			this.ShowBalanceButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ViewEditLabel
			// 
			this.ViewEditLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.ViewEditLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.ViewEditLabel.Location = new System.Drawing.Point(0, 8);
			this.ViewEditLabel.Name = "ViewEditLabel";
			this.ViewEditLabel.Size = new System.Drawing.Size(630, 21);
			this.ViewEditLabel.TabIndex = 1;
			this.ViewEditLabel.Text = "Edit Transactions";
			this.ViewEditLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeleteButton
			// 
			this.DeleteButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.DeleteButton.BackColor = System.Drawing.SystemColors.Control;
			this.DeleteButton.Location = new System.Drawing.Point(144, 456);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size(192, 27);
			this.DeleteButton.TabIndex = 1;
			this.DeleteButton.Text = "Delete Selected Transactions";
			this.DeleteButton.UseVisualStyleBackColor = false;
			this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
			// 
			// DoneButton
			// 
			this.DoneButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.DoneButton.BackColor = System.Drawing.SystemColors.Control;
			this.DoneButton.Location = new System.Drawing.Point(560, 464);
			this.DoneButton.Name = "DoneButton";
			this.DoneButton.Size = new System.Drawing.Size(64, 24);
			this.DoneButton.TabIndex = 108;
			this.DoneButton.Text = "Done";
			this.DoneButton.UseVisualStyleBackColor = false;
			this.DoneButton.Visible = false;
			this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
			// 
			// gridManager
			// 
			this.gridManager.Columns.AddRange(new Column[] {
            this.colDate,
            this.colType,
            this.colAccount,
            this.colRemarks,
            this.colAmount});
			this.gridManager.FormHost = null;
			this.gridManager.Grid = this.grid;
			this.gridManager.Host = this;
			this.gridManager.ScrollToBotton = true;
			this.gridManager.GettingCellValue += new CellEventHandler(this.gridManager_GettingCellValue);
			this.gridManager.CellDoubleClick += new CellEventHandler(this.gridManager_CellDoubleClick);
			this.gridManager.CellKeyDown += new CellEventHandler(this.gridManager_CellKeyDown);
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
			// colAccount
			// 
			this.colAccount.AllowAllCharacters = false;
			this.colAccount.Editable = false;
			this.colAccount.IsLink = false;
			this.colAccount.IsOverflow = false;
			this.colAccount.NotSelectable = false;
			this.colAccount.NotVisible = false;
			this.colAccount.RightJustify = false;
			this.colAccount.Text = "Account";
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
			// grid
			// 
			this.grid.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.grid.AutoSizeMinHeight = 10;
			this.grid.AutoSizeMinWidth = 10;
			this.grid.AutoStretchColumnsToFitWidth = false;
			this.grid.AutoStretchRowsToFitHeight = false;
			this.grid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grid.GridToolTipActive = true;
			this.grid.Location = new System.Drawing.Point(32, 32);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(560, 392);
			this.grid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grid.TabIndex = 109;
			this.grid.SizeChanged += new System.EventHandler(this.grid_SizeChanged);
			// 
			// ShowBalanceButton
			// 
			this.ShowBalanceButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.ShowBalanceButton.BackColor = System.Drawing.SystemColors.Control;
			this.ShowBalanceButton.Location = new System.Drawing.Point(344, 456);
			this.ShowBalanceButton.Name = "ShowBalanceButton";
			this.ShowBalanceButton.Size = new System.Drawing.Size(120, 27);
			this.ShowBalanceButton.TabIndex = 110;
			this.ShowBalanceButton.Text = "Show Balance";
			this.ShowBalanceButton.UseVisualStyleBackColor = false;
			this.ShowBalanceButton.Click += new System.EventHandler(this.ShowBalanceButton_Click);
			// 
			// ViewEditTransactionsGrid
			// 
			this.Controls.Add(this.ShowBalanceButton);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.DoneButton);
			this.Controls.Add(this.DeleteButton);
			this.Controls.Add(this.ViewEditLabel);
			this.HelpIndexKeyword = "Edit Transactions";
			this.Name = "ViewEditTransactionsGrid";
			this.Section = JalmeTro.ClubAccounting.JALVEFEN.ViewSection.Transactions;
			this.Size = new System.Drawing.Size(630, 496);
			this.ResumeLayout(false);

		}
		#endregion

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			if (DialogResult.Cancel == 
				MessageBox.Show("Click OK to confirm the deletion of the selected transactions.  Otherwise, click Cancel to return to the list of transactions.",
				"Confirm Deleted Transactions",
				MessageBoxButtons.OKCancel))
				return;

			// Starts at the current time and drops to the earliest date among the processed rows.
			// For example, rows from day 10 and day 3 of a month give an audit starting on day 3.
			DateTime lastDeleted = System.DateTime.Now;

			foreach (RowInfo row in gridManager.Grid.Selection.SelectedRows)
			{
				// The list is read at row.Index - 1; only rows whose index is nonzero are actually
				// deleted.
				TransactionData t = (TransactionData)transactions[row.Index - 1];
				if (row.Index != 0)
				{
					// Security purchases, and reinvested buys that are not a return of capital,
					// may have dependent transactions, which GetHanging returns.
					if (t.ICA_Type == TAccount.BUY_SECURITY ||
						(t.ICA_Type == TAccount.DRIP_BUY && t.ICA_Dis_Type != TAccount.DIST_RETURN_OF_CAPITAL))
					{

						ArrayList hanging = JalmeTro.ClubAccounting.Transaction.GetHanging((JalmeTro.ClubAccounting.Club)Club, t.Index);
						if (hanging.Count > 0)
						{
							if (MessageBox.Show(this, "You are attempting to remove a purchase that has dependent sales, dividends, or other transactions.  If you delete this transaction, it will remove all the following transactions.   Are you sure you want to delete this transaction?",
								"Warning", MessageBoxButtons.YesNo) != DialogResult.Yes)
							{
								// Declining skips this row entirely, including the lastDeleted
								// update below; other selected rows are still processed.
								continue;
							}
							else
							{
								foreach (JalmeTro.ClubAccounting.Transaction hangingTransaction in hanging)
								{
									// Dependents are deleted before the purchase itself, which is
									// removed after this block.
									Club.DeleteTransaction(hangingTransaction.TransactionID, false);
								}
							}
						}
					}
					Club.DeleteTransaction(t.Index, false);
				}

				if (t.Date < lastDeleted)
				{
					lastDeleted = t.Date;
				}
			}

			// One audit runs after all deletions, from the earliest affected date, and then the
			// list is fetched again.
			Club.RunAudit(lastDeleted, false);
			OnReloading(e);
		}

		private void EditTransaction(int row)
		{
			// row holds a transaction Index, not a grid row; callers pass TransactionData.Index.
			TransactionData oldRow = Club.GetTransactionData(row);

			// An ID of 0 returns silently, and -1 sends the user to the members screen instead.
			if (oldRow.ID == 0)
				return;

			if (oldRow.ID == -1)
			{
				MessageBox.Show(this, "To edit this transaction please go to Members->Edit Transactions");
				return;
			}

			TransactionDelegate t = new TransactionDelegate(Club);
			t.SetData(oldRow);

			using (FormEditTransaction n = new FormEditTransaction(t))
			{
				TransactionEditor e;
				// Each transaction type gets its own editor control, and some of them need the
				// club or the delegate. An unknown type returns here, and the dialog is disposed
				// without being shown.
				switch (oldRow.Type)
				{
					case TransactionData.TransType.OtherIncome:
						e = new JALVEFEN.Income();
						break;
					case TransactionData.TransType.Interest:
						e = new JALVEFEN.Interest();
						break;
					case TransactionData.TransType.Expense:
						e = new JALVEFEN.Expense();
						break;
					case TransactionData.TransType.MoneyMarketDividend:
						e = new JALVEFEN.MoneyMarketDividend();
						break;
					case TransactionData.TransType.BuySecurity:
						e = new BuySecurity(t.club);
						break;
					case TransactionData.TransType.SellSecurity:
						e = new SellSecurity(t.club);
						break;
					case TransactionData.TransType.SecurityDividendOrDistribution:
						e = new DividendOrDistribution();
						break;
					case TransactionData.TransType.SecurityReinvestedDividendOrDistribution:
						e = new ReinvestedDividendOrDistribution();
						break;
					case TransactionData.TransType.StockSplit:
						e = new StockSplit();
						break;
					case TransactionData.TransType.Merger:
						e = new Merger(t);
						break;
					case TransactionData.TransType.Spinoff:
						e = new Spinoff(t);
						break;
					case TransactionData.TransType.ChargesPaid:
						e = new ChargesPaid();
						break;
					case TransactionData.TransType.ForeignTaxPaid:
						e = new ForeignTax();
						break;
					case TransactionData.TransType.TransferCash:
						e = new TransferCash(t.club);
						break;
					case TransactionData.TransType.CharitableDonation:
						e = new EnterCharitable();
						break;
					case TransactionData.TransType.BeginningBalanceMoneyAccount:
						e = new BeginningBalanceAccount();
						break;
					case TransactionData.TransType.BeginningBalanceSecurity:
						e = new BeginningBalanceSecurity(t.club);
						// Beginning security balances are edited with the date field hidden.
						n.HideDate();
						break;
					case TransactionData.TransType.BeginningBalanceMember:
						e = new BeginningBalanceMember(t.club);
						break;
					default:
						return;
				}
				e.LoadData(t);
				// The editor is hosted in the dialog's panel and shown modally over this control's
				// form.
				n.panel1.Controls.Add(e);
				n.ShowDialog(FindForm());
			}
		}

		private void DoneButton_Click(object sender, EventArgs e)
		{
			Close ();
		}



		private void gridManager_GettingCellValue(object sender, CellEventArgs e)
		{
			// Called once per cell, and each column branch formats one field of the same
			// transaction. For example, "N" turns 1234.5 into 1,234.50 under an en-US culture.
			TransactionData t = (TransactionData)transactions[e.Row];
			if (e.Column == this.colDate)
			{
				e.Value = t.Date.ToString("d");
			}
			if (e.Column == this.colRemarks)
			{
				string remarks = ((TransactionData)transactions[e.Row]).Remarks;
				// A non-negative SecurityIndex puts the security name first and adds " - remarks"
				// only when the remarks aren't blank. For example, security X with remarks "lot 2"
				// gives "X - lot 2", and X with blank remarks gives "X".
				if (((TransactionData)transactions[e.Row]).SecurityIndex >= 0)
				{
					e.Value = ((JalmeTro.ClubAccounting.Security)Club.GetSecurityData(((TransactionData)transactions[e.Row]).SecurityIndex)).cse_name + (remarks.Trim() == "" ? "" : " - " + remarks);
				}
				else
				{
					e.Value = ((TransactionData)transactions[e.Row]).Remarks;
				}
			}
			if (e.Column == this.colType)
			{
				string text = TAccount.TransactionText(t.ICA_Type);
				// Income transactions show their distribution name instead of the generic type
				// text.
				if (t.ICA_Type == TAccount.ACCOUNT_INCOME || t.ICA_Type ==
					TAccount.SECURITY_INCOME)
				{
					text = TAccount.DistributionNames(t.ICA_Dis_Type);
				}
				e.Value = text;
			}
			if (e.Column == this.colAmount)
			{
				e.Value = t.Amount.ToString("N");
			}
			if (e.Column == this.colAccount)
			{
				e.Value = Club.GetAccountName(t.AccountIndex);
			}
		}



		public void Undo(object sender, CommandEventArgs e) {}
		public void UndoStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Redo(object sender, CommandEventArgs e) {}
		public void RedoStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Cut(object sender, CommandEventArgs e) {}
		public void CutStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Copy(object sender, CommandEventArgs e) {}
		public void CopyStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Paste(object sender, CommandEventArgs e) {}
		public void PasteStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Delete(object sender, CommandEventArgs e)
		{
			DeleteButton_Click(sender, e);
		}

		public void DeleteStatus(object sender, CommandEventArgs e)
		{
			// Delete is offered only while the grid has a selection.
			if (gridManager.Grid.Selection.Count > 0)
			{
				e.Enabled = true;
			}
			else
			{
				e.Enabled = false;
			}
		}

		public void SelectAll(object sender, CommandEventArgs e)
		{
			gridManager.SelectAll();
		}

		/// <summary>
		/// e.Enabled is left as the caller set it.
		/// </summary>
		public void SelectAllStatus(object sender, CommandEventArgs e) {}

		private void gridManager_CellDoubleClick(object sender, CellEventArgs e)
		{
			EditTransaction(((TransactionData)transactions[e.Row]).Index);
		}

		private void gridManager_CellKeyDown(object sender, CellEventArgs e)
		{
			// Enter edits the current row, Backspace runs the confirmed delete, and Home and End
			// move the grid; other keys are ignored.
			KeyEventArgs k = e.EventArgs as KeyEventArgs;
			switch (k.KeyCode)
			{
				case Keys.Enter:
					if (e != null)
					{
						EditTransaction(((TransactionData)transactions[e.Row]).Index);
					}
					break;
				case Keys.Back:
					if (e != null)
					{
						DeleteButton_Click(sender, e);
					}
					break;
				case Keys.Home:
					if (e != null)
					{
						gridManager.Home();
					}
					break;
				case Keys.End:
					if (e != null)
					{
						gridManager.End();
					}
					break;
			}
		}

		private void grid_SizeChanged(object sender, System.EventArgs e)
		{
			// Before the first reload there is no list, so the row count is left alone.
			if (transactions != null)
			{
				gridManager.RowCount = transactions.Count;
			}
		}

		private System.Windows.Forms.Label ViewEditLabel;
		private System.Windows.Forms.Button DeleteButton;
		private Button DoneButton;
		private StripedGrid gridManager;
		private CustomGridVirtual grid;
		private Column colDate;
		private Column colType;
		private Column colRemarks;
		private Column colAmount;
		private Button ShowBalanceButton;
		private Column colAccount;

		private void ShowBalanceButton_Click(object sender, EventArgs e)
		{
			// The date ends up as that of the last selected row in enumeration order, or the
			// current time when nothing is selected.
			DateTime lastModified = System.DateTime.Now;

			foreach (RowInfo row in gridManager.Grid.Selection.SelectedRows)
			{
				TransactionData t = (TransactionData)transactions[row.Index - 1];
				lastModified = t.Date;
			}

			string mg = "The Cash Balances on "+ lastModified.ToShortDateString() +" are:\n";
			
			// Balances are loaded as of that date and listed one account per line, formatted to
			// two decimals.
			System.Collections.ArrayList accs =  ((JalmeTro.ClubAccounting.Club)Club).loadAllAccounts(lastModified, true, false, false);
			foreach (CAccount acc in accs)
				mg = mg + "   " + acc.cca_brief_name + ": " + Format.Financial(acc.balance, 2) +"\n";
			
		
			MessageBox.Show(this, mg);
		}
	}
}
