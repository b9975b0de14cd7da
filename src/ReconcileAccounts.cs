/*
 * Lets a user reconcile one club account for one year against a bank statement: they type the
 * statement's ending balance, select the grid rows that have cleared, and see the cleared total
 * and the remaining difference. Init only records the club, account index, year and callback, and
 * OnLoad applies them once, fills the account combo, loads the reconciliation data and
 * recalculates. Selection, recalculation, save and delete all map a selected row index to
 * transList[Index - 1] and skip index zero. SaveData writes the balance, the marked flags and the
 * completion flag back through the club.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using SourceGrid2;
namespace JalmeTro.ClubAccounting.JALVEFEN {
	internal class ReconcileAccounts : ClubContentControl, IEditMenu {
		private DesktopClub currentClub;
        private Button doneButton;
		private decimal startBalance;
		private int Year;
		private DoneCallback doneCallBack;
		private bool Complete; // true when marked complete, otherwise, could just be partial
		private ReconciliationData reconcilationData;
        private Label ReconcileLabel;
        private Label EnterLabel;
        private Label label1;
        private TextBox CashText;
        private Label DifferenceLabel;
        private Label ClearedLabel;
        private Label Cleared2Label;
        private Label Difference2Label;
        private ComboBox AccountCombo;
        private StripedGrid stripedGrid1;
        private Column colDate;
        private Column colItem;
        private Column colAmount;
        private Button delete_selected;
        private Button select_All;
        private Label AlreadyReconciledLabel;
        private Label label3;
		private CustomGridVirtual grid1;
		private bool initDone = false;

		public ReconcileAccounts() : base(null) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

        /// <summary>
        /// Values recorded by Init and read once by OnLoad, so Init can be called before the
        /// control is loaded.
        /// </summary>
        private DesktopClub _club;
        private int _accountId;
        private int _year;
        private bool _showDone;
        private DoneCallback _done;

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Guards the setup so it runs on the first load only.
            if (!initDone) {
                initDone = true;
                currentClub = _club;
                doneCallBack = _done;
                this.Year = _year;
                doneButton.Visible = _showDone;
                doneButton.Enabled = _showDone;
                AccountCombo.Items.Clear();
                foreach (int accountId in currentClub.GetAccountIdList()) {
                    CAccount account = currentClub.GetAccountData(accountId);
                    // Inactive accounts get an asterisk prefix. Items follow GetAccountIdList
                    // order, so LoadData can turn a combo index back into an account id.
                    AccountCombo.Items.Add((account.Active ? "" : "*") + account.cca_brief_name);
                }
                // If this changes SelectedIndex, the combo handler already calls LoadData. The
                // explicit call covers an unchanged or out-of-range index, where SelectedIndex
                // stays -1 and LoadData builds an empty ReconciliationData.
                currentAccountId = _accountId;
                LoadData();
                Recalc();
            }
        }

        /// <summary>
        /// Only stores arguments. Once initDone is set, later calls do not change what is shown.
        /// </summary>
        public void Init(DesktopClub club, int accountId, bool showDone, int Year, DoneCallback cb) {
            _club = club;
            _accountId = accountId;
            _showDone = showDone;
            _year = Year;
            _done = cb;
        }

		/// <summary>
		/// CashText must hold a parsable decimal here, or Decimal.Parse throws. Every Marked flag
		/// is cleared first, so the saved marks mirror exactly the rows selected now.
		/// </summary>
		public void SaveData() {
			ReconciliationData data = reconcilationData;
			data.EndBalance = Decimal.Parse(CashText.Text);
			int rowNum = grid1.RowsCount;
			foreach(ReconciliationData.Item item in data.transList) {
				item.Marked = false;
			}
			SourceGrid2.RowInfo[] rows = stripedGrid1.Grid.Selection.SelectedRows;
			foreach(RowInfo ri in rows) {
				if(ri.Index == 0)
					continue;
				((ReconciliationData.Item)data.transList[ri.Index - 1]).Marked = true;
			}
			data.Complete = Complete;
			currentClub.SaveReconciliationData(data);
		}

		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileAccounts));
            this.ReconcileLabel = new System.Windows.Forms.Label();
            this.EnterLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CashText = new System.Windows.Forms.TextBox();
            this.DifferenceLabel = new System.Windows.Forms.Label();
            this.ClearedLabel = new System.Windows.Forms.Label();
            this.Cleared2Label = new System.Windows.Forms.Label();
            this.Difference2Label = new System.Windows.Forms.Label();
            this.grid1 = new CustomGridVirtual();
            this.doneButton = new System.Windows.Forms.Button();
            this.AccountCombo = new System.Windows.Forms.ComboBox();
            this.stripedGrid1 = new StripedGrid();
            this.colDate = new Column();
            this.colItem = new Column();
            this.colAmount = new Column();
            this.delete_selected = new System.Windows.Forms.Button();
            this.select_All = new System.Windows.Forms.Button();
            this.AlreadyReconciledLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ReconcileLabel
            // 
            this.ReconcileLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ReconcileLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.ReconcileLabel.Location = new System.Drawing.Point(0, 0);
            this.ReconcileLabel.Name = "ReconcileLabel";
            this.ReconcileLabel.Size = new System.Drawing.Size(208, 24);
            this.ReconcileLabel.TabIndex = 9;
            this.ReconcileLabel.Text = "Reconcile Account:";
            // 
            // EnterLabel
            // 
            this.EnterLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.EnterLabel.Location = new System.Drawing.Point(8, 24);
            this.EnterLabel.Name = "EnterLabel";
            this.EnterLabel.Size = new System.Drawing.Size(410, 43);
            this.EnterLabel.TabIndex = 10;
            this.EnterLabel.Text = "Enter the ending cash balance from the most recent statement from your financial " +
    "instituiton:";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Location = new System.Drawing.Point(8, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(504, 94);
            this.label1.TabIndex = 11;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // CashText
            // 
            this.CashText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CashText.Location = new System.Drawing.Point(424, 32);
            this.CashText.Name = "CashText";
            this.CashText.Size = new System.Drawing.Size(72, 23);
            this.CashText.TabIndex = 1;
            this.CashText.Text = "000.00";
            this.CashText.TextChanged += new System.EventHandler(this.CashText_TextChanged);
            // 
            // DifferenceLabel
            // 
            this.DifferenceLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DifferenceLabel.Location = new System.Drawing.Point(213, 280);
            this.DifferenceLabel.Name = "DifferenceLabel";
            this.DifferenceLabel.Size = new System.Drawing.Size(131, 29);
            this.DifferenceLabel.TabIndex = 15;
            this.DifferenceLabel.Text = "Difference:";
            this.DifferenceLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ClearedLabel
            // 
            this.ClearedLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ClearedLabel.Location = new System.Drawing.Point(-28, 280);
            this.ClearedLabel.Name = "ClearedLabel";
            this.ClearedLabel.Size = new System.Drawing.Size(155, 29);
            this.ClearedLabel.TabIndex = 16;
            this.ClearedLabel.Text = "Cleared Balance:";
            this.ClearedLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Cleared2Label
            // 
            this.Cleared2Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Cleared2Label.Location = new System.Drawing.Point(133, 280);
            this.Cleared2Label.Name = "Cleared2Label";
            this.Cleared2Label.Size = new System.Drawing.Size(75, 29);
            this.Cleared2Label.TabIndex = 19;
            this.Cleared2Label.Text = "$000";
            // 
            // Difference2Label
            // 
            this.Difference2Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Difference2Label.Location = new System.Drawing.Point(352, 280);
            this.Difference2Label.Name = "Difference2Label";
            this.Difference2Label.Size = new System.Drawing.Size(80, 29);
            this.Difference2Label.TabIndex = 18;
            this.Difference2Label.Text = "$000";
            // 
            // grid1
            // 
            this.grid1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grid1.AutoSizeMinHeight = 10;
            this.grid1.AutoSizeMinWidth = 10;
            this.grid1.AutoStretchColumnsToFitWidth = false;
            this.grid1.AutoStretchRowsToFitHeight = false;
            this.grid1.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.grid1.GridToolTipActive = true;
            this.grid1.Location = new System.Drawing.Point(8, 176);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(504, 104);
            this.grid1.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.Tab) 
            | SourceGrid2.GridSpecialKeys.PageDownUp) 
            | SourceGrid2.GridSpecialKeys.Enter) 
            | SourceGrid2.GridSpecialKeys.Escape) 
            | SourceGrid2.GridSpecialKeys.Space) | SourceGrid2.GridSpecialKeys.Control));
            this.grid1.TabIndex = 21;
            // 
            // doneButton
            // 
            this.doneButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.doneButton.BackColor = System.Drawing.SystemColors.Control;
            this.doneButton.Location = new System.Drawing.Point(424, 312);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(80, 24);
            this.doneButton.TabIndex = 28;
            this.doneButton.Text = "Done";
            this.doneButton.UseVisualStyleBackColor = false;
            this.doneButton.Visible = false;
            this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
            // 
            // AccountCombo
            // 
            this.AccountCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.AccountCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AccountCombo.Location = new System.Drawing.Point(352, 0);
            this.AccountCombo.Name = "AccountCombo";
            this.AccountCombo.Size = new System.Drawing.Size(152, 26);
            this.AccountCombo.TabIndex = 30;
            this.AccountCombo.SelectedIndexChanged += new System.EventHandler(this.AccountCombo_SelectedIndexChanged);
            // 
            // stripedGrid1
            // 
            this.stripedGrid1.Columns.AddRange(new Column[] {
            this.colDate,
            this.colItem,
            this.colAmount});
            this.stripedGrid1.FormHost = null;
            this.stripedGrid1.Grid = this.grid1;
            this.stripedGrid1.Host = this;
            this.stripedGrid1.ScrollToBotton = false;
            this.stripedGrid1.GettingCellValue += new CellEventHandler(this.stripedGrid1_GettingCellValue);
            this.stripedGrid1.CellKeyDown += new CellEventHandler(this.stripedGrid1_CellKeyDown);
            this.stripedGrid1.CellMouseUp += new CellEventHandler(this.stripedGrid1_CellMouseUp);
            this.stripedGrid1.CellKeyUp += new CellEventHandler(this.stripedGrid1_CellKeyUp);
            this.stripedGrid1.CellClick += new CellEventHandler(this.stripedGrid1_CellClick);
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
            // colItem
            // 
            this.colItem.AllowAllCharacters = false;
            this.colItem.Editable = false;
            this.colItem.IsLink = false;
            this.colItem.IsOverflow = true;
            this.colItem.NotSelectable = false;
            this.colItem.NotVisible = false;
            this.colItem.RightJustify = false;
            this.colItem.Text = "Item";
            // 
            // colAmount
            // 
            this.colAmount.AllowAllCharacters = false;
            this.colAmount.Editable = false;
            this.colAmount.IsLink = false;
            this.colAmount.IsOverflow = true;
            this.colAmount.NotSelectable = false;
            this.colAmount.NotVisible = false;
            this.colAmount.RightJustify = true;
            this.colAmount.Text = "Amount";
            // 
            // delete_selected
            // 
            this.delete_selected.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.delete_selected.BackColor = System.Drawing.SystemColors.Control;
            this.delete_selected.Location = new System.Drawing.Point(120, 312);
            this.delete_selected.Name = "delete_selected";
            this.delete_selected.Size = new System.Drawing.Size(88, 24);
            this.delete_selected.TabIndex = 31;
            this.delete_selected.Text = "Delete";
            this.delete_selected.UseVisualStyleBackColor = false;
            this.delete_selected.Click += new System.EventHandler(this.delete_selected_Click);
            // 
            // select_All
            // 
            this.select_All.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.select_All.BackColor = System.Drawing.SystemColors.Control;
            this.select_All.Location = new System.Drawing.Point(24, 312);
            this.select_All.Name = "select_All";
            this.select_All.Size = new System.Drawing.Size(88, 24);
            this.select_All.TabIndex = 32;
            this.select_All.Text = "Select All";
            this.select_All.UseVisualStyleBackColor = false;
            this.select_All.Click += new System.EventHandler(this.select_All_Click);
            // 
            // AlreadyReconciledLabel
            // 
            this.AlreadyReconciledLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.AlreadyReconciledLabel.Location = new System.Drawing.Point(440, 152);
            this.AlreadyReconciledLabel.Name = "AlreadyReconciledLabel";
            this.AlreadyReconciledLabel.Size = new System.Drawing.Size(69, 21);
            this.AlreadyReconciledLabel.TabIndex = 34;
            this.AlreadyReconciledLabel.Text = "$000";
            this.AlreadyReconciledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Location = new System.Drawing.Point(-39, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(471, 21);
            this.label3.TabIndex = 33;
            this.label3.Text = "Starting Balance (includes already reconciled records):";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReconcileAccounts
            // 
            this.Controls.Add(this.AlreadyReconciledLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.select_All);
            this.Controls.Add(this.delete_selected);
            this.Controls.Add(this.AccountCombo);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.Cleared2Label);
            this.Controls.Add(this.Difference2Label);
            this.Controls.Add(this.ClearedLabel);
            this.Controls.Add(this.DifferenceLabel);
            this.Controls.Add(this.CashText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.EnterLabel);
            this.Controls.Add(this.ReconcileLabel);
            this.HelpIndexKeyword = "Reconcile Accounts";
            this.Name = "ReconcileAccounts";
            this.Size = new System.Drawing.Size(520, 336);
            this.Load += new System.EventHandler(this.ReconcileAccounts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		/// <summary>
		/// currentAccountId is a combo index, not an account id, so it is converted through
		/// GetAccountIdList. An index of -1, meaning no selection, yields a new empty
		/// ReconciliationData.
		/// </summary>
		private void LoadData() {
			if(currentClub == null)
				return;
			if(currentAccountId >= 0)
				reconcilationData = currentClub.GetReconciliationData((int)currentClub.GetAccountIdList()[currentAccountId], Year, false);
			else
				reconcilationData = new ReconciliationData();
			loadControlData(reconcilationData);
		}
		private void loadControlData(ReconciliationData data) {
			CashText.Text = data.EndBalance.ToString("0.00");
			AlreadyReconciledLabel.Text = data.ReconciledBalance.ToString("$0.00");
			// Sizes the virtual grid. Cell text is fetched on demand through
			// stripedGrid1_GettingCellValue.
			stripedGrid1.RowCount = data.transList.Count;
		}
		/// <summary>
		/// Difference is entered balance minus the selected amounts minus the already reconciled
		/// balance, rounded to two places. Example: statement 500.00, reconciled 300.00, selected
		/// 150.00 and 50.00, giving cleared 200.00 and difference 0.00. Done is then enabled, if it
		/// is visible and the grid has rows.
		/// </summary>
		private void Recalc() {
			int rowNum = grid1.RowsCount;
			decimal ClearedBalance = 0.0M;
			SourceGrid2.RowInfo[] rows = stripedGrid1.Grid.Selection.SelectedRows;
			ReconciliationData.Item item;
			foreach(RowInfo ri in rows) {
				if(ri.Index == 0)
					continue;
				item = (ReconciliationData.Item)reconcilationData.transList[ri.Index - 1];
				ClearedBalance += item.Amount;
			}
			Cleared2Label.Text = ClearedBalance.ToString("$0.00");
			// When the text does not parse, the difference label keeps its previous value and Done
			// is disabled.
			if(!Decimal.TryParse(CashText.Text, out startBalance)) {
				doneButton.Enabled = false;
				return;
			}
			decimal Difference = Math.Round(startBalance - ClearedBalance - (reconcilationData == null ? 0 : reconcilationData.ReconciledBalance), 2);
			Difference2Label.Text = Difference.ToString("$0.00");
			if(Difference == 0.0M && grid1.Rows.Count != 0) {
				if(doneButton.Visible) doneButton.Enabled = true;
			} else {
				if(doneButton.Visible) doneButton.Enabled = false;
			}
		}
		private void OnCbClick(object sender, PositionEventArgs e) {
			Recalc();
		}
		/// <summary>
		/// Recalc runs only when the validator accepts the text. Otherwise Done is turned off
		/// without recalculating.
		/// </summary>
		private void CashText_TextChanged(object sender, EventArgs e) {
			string s = CashText.Text;
			ValidateClass valid = new ValidateClass();
			if(valid.CheckDecimal(s, "Ending Cash Balance")) {
				Recalc();
			} else {
				doneButton.Enabled = false;
			}
		}
		private void disableControls() {
			doneButton.Enabled = false;
			grid1.Enabled = false;
			CashText.ReadOnly = true;
		}
		/// <summary>
		/// Marks the data complete and saves it. With a callback, the host is notified and the
		/// controls are frozen; without one, Close is called.
		/// </summary>
		private void doneButton_Click(object sender, EventArgs e) {
			Complete = true;
			SaveData();
			MessageBox.Show(this, "Congratulations! Your account has been reconciled, and " +
				"your club accounting records match your financial institution's statement.", "Account Reconciled");
			if(doneCallBack != null)
				doneCallBack();
			disableControls();
			if(doneCallBack == null)
				Close();
		}
		/// <summary>
		/// Cancel leaves everything unsaved. Otherwise the dialog's Adjustment choice decides
		/// whether the saved data counts as complete.
		/// </summary>
		private void saveButton_Click(object sender, EventArgs e) {
			SaveAndFinishLaterDialog dlg = new SaveAndFinishLaterDialog();
			DialogResult dr = dlg.ShowDialog(this.FindForm());
			if(dr == DialogResult.Cancel)
				return;
			if(dlg.Adjustment) {
				Complete = true;
			} else {
				Complete = false;
			}
			SaveData();
			if(doneCallBack != null)
				doneCallBack();
			disableControls();
		}
		private void ReconcileAccounts_Load(object sender, EventArgs e) {
			Recalc();
		}
		/// <summary>
		/// The selection is cleared before reloading, so row indexes selected for the old account
		/// are not applied to the new account's transList.
		/// </summary>
		private void AccountCombo_SelectedIndexChanged(object sender, EventArgs e) {
			stripedGrid1.Grid.Selection.Clear();
			LoadData();
		}
		/// <summary>
		/// Combo index rather than account id. The setter ignores values at or beyond the item
		/// count.
		/// </summary>
		private int currentAccountId {
			get {
				return AccountCombo.SelectedIndex;
			}
			set {
				if(AccountCombo.Items.Count <= value)
					return;
				AccountCombo.SelectedIndex = value;
			}
		}
		/// <summary>
		/// Deletes the transaction behind each selected row through the club. The selection is then
		/// cleared and the data reloaded, so grid rows and transList line up again.
		/// </summary>
		private void DeleteRow() {
			if(stripedGrid1.Grid.Selection.SelectedRows.Length == 0)
				return;
			SourceGrid2.RowInfo[] rows = stripedGrid1.Grid.Selection.SelectedRows;
			foreach(RowInfo ri in rows) {
				if(ri.Index == 0)
					continue;
				currentClub.DeleteTransaction(((ReconciliationData.Item)reconcilationData.transList[ri.Index - 1]).ID, true);
			}
			stripedGrid1.Grid.Selection.Clear();
			LoadData();
		}
		/// <summary>
		/// Supplies cell text on demand: short date, N-formatted amount, or description, depending
		/// on the column.
		/// </summary>
		private void stripedGrid1_GettingCellValue(object sender, CellEventArgs e) {
			ReconciliationData.Item item = (ReconciliationData.Item)reconcilationData.transList[e.Row];
			if(e.Column == colDate) e.Value = item.TransDate.ToShortDateString();
			if(e.Column == colAmount) e.Value = item.Amount.ToString("N");
			if(e.Column == colItem) e.Value = item.Description;
		}
		#region Menu functions
		/// <summary>
		/// Of the edit commands, only Delete and SelectAll act and report enabled; the others do
		/// nothing and report disabled.
		/// </summary>
		public void Undo(object sender, CommandEventArgs e) {
		}

		public void UndoStatus(object sender, CommandEventArgs e) {
			e.Enabled = false;
		}

		public void Redo(object sender, CommandEventArgs e) {
		}

		public void RedoStatus(object sender, CommandEventArgs e) {
			e.Enabled = false;
		}

		public void Cut(object sender, CommandEventArgs e) {
		}

		public void CutStatus(object sender, CommandEventArgs e) {
			e.Enabled = false;
		}

		public void Copy(object sender, CommandEventArgs e) {
		}

		public void CopyStatus(object sender, CommandEventArgs e) {
			e.Enabled = false;
		}

		public void Paste(object sender, CommandEventArgs e) {
		}

		public void PasteStatus(object sender, CommandEventArgs e) {
			e.Enabled = false;
		}

		public void Delete(object sender, CommandEventArgs e) {
			DeleteRow();
		}

		public void DeleteStatus(object sender, CommandEventArgs e) {
			e.Enabled = true;
		}

		public void SelectAll(object sender, CommandEventArgs e) {
			stripedGrid1.SelectAll();
			Recalc();
		}

		public void SelectAllStatus(object sender, CommandEventArgs e) {
			e.Enabled = true;
		}
		#endregion

		private void stripedGrid1_CellClick(object sender, CellEventArgs e) {
			Recalc();
		}

		private void stripedGrid1_CellMouseUp(object sender, CellEventArgs e) {
			Recalc();
		}
		/// <summary>
		/// Backspace deletes the selected rows. Arrow keys recalculate on both key down and key up,
		/// so the totals follow the selection as it moves.
		/// </summary>
		private void stripedGrid1_CellKeyDown(object sender, CellEventArgs e) {
			KeyEventArgs args = e.EventArgs as KeyEventArgs;
			switch(args.KeyCode) {
				case Keys.Home:
					stripedGrid1.Home();
					break;
				case Keys.End:
					stripedGrid1.End();
					break;
				case Keys.Back:
					DeleteRow();
					break;
				case Keys.Up:
				case Keys.Down:
					Recalc();
					break;
			}
		}

		private void stripedGrid1_CellKeyUp(object sender, CellEventArgs e) {
			KeyEventArgs args = e.EventArgs as KeyEventArgs;
			switch(args.KeyCode) {
				case Keys.Up:
				case Keys.Down:
					Recalc();
					break;
			}
		}

		private void select_All_Click(object sender, EventArgs e) {
			stripedGrid1.SelectAll();
			Recalc();
		}

		private void delete_selected_Click(object sender, EventArgs e) {
			DeleteRow();
		}
		/// <summary>
		/// Called with no arguments after Done or after save-and-finish-later has saved the data.
		/// </summary>
		public delegate void DoneCallback();
	}
}
