/*
 * Lists cash accounts in a virtual striped grid that asks for each cell's value when it needs it.
 * OnReloading rebuilds shownAccounts, which maps grid rows to account ids and leaves out inactive
 * accounts unless ShowCheck is checked. The IShowInactive command toggles that box, and its change
 * event reloads the list. Rows open FormAddEditFinancialInstitution by id, and the add button
 * passes -1.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// The club's cash accounts (Cash Accounts command). "Add Account" opens the financial
	/// institution dialog for a new account; a double click or Return on a row opens it for that
	/// account.
	/// </summary>
	internal class CashAccountList : ClubContentControl, IShowInactive
	{
		/// <summary>The ids of the accounts shown, in row order.</summary>
		private ArrayList shownAccounts;

		public CashAccountList(DesktopClub club) : base(club)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Raised when the control is first shown and whenever the club changes, so an account
		/// added or edited in the dialog shows at once.
		/// </summary>
		protected override void OnReloading(EventArgs e)
		{
			base.OnReloading(e);

			// Row i of the grid is account shownAccounts[i]. For example, ids 3, 5 and 8 with 5
			// inactive and the box clear give row 0 for 3 and row 1 for 8. RowCount is set only
			// after the list is complete.
			shownAccounts = new ArrayList();
			foreach (int id in Club.GetAccountIdList())
			{
				if (ShowCheck.Checked || Club.GetAccountData(id).Active)
				{
					shownAccounts.Add(id);
				}
			}
			stripedGrid1.RowCount = shownAccounts.Count;
		}

		#region IShowInactive Members

		void IShowInactive.ShowInactive(object sender, CommandEventArgs e)
		{
			// Flipping the box raises CheckedChanged, which reloads. The status handler reads the
			// same box, so the command's check mark follows it.
			ShowCheck.Checked = !ShowCheck.Checked;
		}

		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs e)
		{
			e.Checked = ShowCheck.Checked;
		}

		#endregion

		#region Designer
		private System.Windows.Forms.Label TitleLabel;
		private System.Windows.Forms.CheckBox ShowCheck;
		private System.Windows.Forms.Button AddButton;
		private CustomGridVirtual gridVirtual1;
		private StripedGrid stripedGrid1;
		private Column colAccount;
		private Column colInstitution;
		private Column colPettyCash;

		private void InitializeComponent()
		{
			this.TitleLabel = new System.Windows.Forms.Label();
			this.ShowCheck = new System.Windows.Forms.CheckBox();
			this.AddButton = new System.Windows.Forms.Button();
			this.gridVirtual1 = new JalmeTro.ClubAccounting.JALVEFEN.CustomGridVirtual();
			this.stripedGrid1 = new JalmeTro.ClubAccounting.JALVEFEN.StripedGrid();
			this.colAccount = new Column();
			this.colInstitution = new Column();
			this.colPettyCash = new Column();
			this.SuspendLayout();
			// 
			// TitleLabel
			// 
			this.TitleLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.TitleLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.TitleLabel.Location = new System.Drawing.Point(24, 0);
			this.TitleLabel.Name = "TitleLabel";
			this.TitleLabel.Size = new System.Drawing.Size(480, 21);
			this.TitleLabel.TabIndex = 0;
			this.TitleLabel.Text = "Cash Accounts";
			this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// gridVirtual1
			// 
			this.gridVirtual1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.gridVirtual1.AutoSizeMinHeight = 10;
			this.gridVirtual1.AutoSizeMinWidth = 10;
			this.gridVirtual1.AutoStretchColumnsToFitWidth = false;
			this.gridVirtual1.AutoStretchRowsToFitHeight = false;
			this.gridVirtual1.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.gridVirtual1.GridToolTipActive = true;
			this.gridVirtual1.Location = new System.Drawing.Point(24, 24);
			this.gridVirtual1.Name = "gridVirtual1";
			this.gridVirtual1.Size = new System.Drawing.Size(480, 368);
			this.gridVirtual1.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.gridVirtual1.TabIndex = 1;
			this.gridVirtual1.SizeChanged += new System.EventHandler(this.gridVirtual1_SizeChanged);
			// 
			// stripedGrid1
			// 
			this.stripedGrid1.Columns.AddRange(new Column[] {
																this.colAccount,
																this.colInstitution,
																this.colPettyCash});
			this.stripedGrid1.FormHost = null;
			this.stripedGrid1.Grid = this.gridVirtual1;
			this.stripedGrid1.Host = this;
			this.stripedGrid1.ScrollToBotton = false;
			this.stripedGrid1.GettingCellValue += new CellEventHandler(this.stripedGrid1_GettingCellValue);
			this.stripedGrid1.CellDoubleClick += new CellEventHandler(this.stripedGrid1_CellDoubleClick);
			this.stripedGrid1.CellKeyDown += new CellEventHandler(this.stripedGrid1_CellKeyDown);
			// 
			// colAccount
			// 
			this.colAccount.Editable = false;
			this.colAccount.IsLink = false;
			this.colAccount.IsOverflow = false;
			this.colAccount.NotSelectable = false;
			this.colAccount.NotVisible = false;
			this.colAccount.RightJustify = false;
			this.colAccount.Text = "Account";
			// 
			// colInstitution
			// 
			this.colInstitution.Editable = false;
			this.colInstitution.IsLink = false;
			this.colInstitution.IsOverflow = true;
			this.colInstitution.NotSelectable = false;
			this.colInstitution.NotVisible = false;
			this.colInstitution.RightJustify = false;
			this.colInstitution.Text = "Financial Institution";
			// 
			// colPettyCash
			// 
			this.colPettyCash.Editable = false;
			this.colPettyCash.IsLink = false;
			this.colPettyCash.IsOverflow = false;
			this.colPettyCash.NotSelectable = false;
			this.colPettyCash.NotVisible = false;
			this.colPettyCash.RightJustify = false;
			this.colPettyCash.Text = "Petty Cash";
			// 
			// ShowCheck
			// 
			this.ShowCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.ShowCheck.Location = new System.Drawing.Point(24, 398);
			this.ShowCheck.Name = "ShowCheck";
			this.ShowCheck.Size = new System.Drawing.Size(215, 31);
			this.ShowCheck.TabIndex = 2;
			this.ShowCheck.Text = "Show Inactives";
			this.ShowCheck.CheckedChanged += new System.EventHandler(this.ShowCheck_CheckedChanged);
			// 
			// AddButton
			// 
			this.AddButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.AddButton.BackColor = System.Drawing.SystemColors.Control;
			this.AddButton.Location = new System.Drawing.Point(376, 400);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(128, 27);
			this.AddButton.TabIndex = 3;
			this.AddButton.Text = "Add Account";
			this.AddButton.UseVisualStyleBackColor = false;
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// CashAccountList
			// 
			this.Controls.Add(this.gridVirtual1);
			this.Controls.Add(this.ShowCheck);
			this.Controls.Add(this.AddButton);
			this.Controls.Add(this.TitleLabel);
			this.HelpIndexKeyword = "Cash Accounts";
			this.Name = "CashAccountList";
			this.Section = ViewSection.Transactions;
			this.Size = new System.Drawing.Size(536, 432);
			this.ResumeLayout(false);
		}
		#endregion

		private void ShowCheck_CheckedChanged(object sender, EventArgs e)
		{
			Reload();
		}

		private void stripedGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			// e.Row indexes shownAccounts, not the club's own id list, so the two differ whenever
			// inactive accounts are hidden.
			CAccount a = Club.GetAccountData((int)shownAccounts[e.Row]);
			// Inactive accounts are shown with a leading "*".
			if (e.Column == colAccount)
				e.Value = (a.Active ? "" : "*") + a.cca_brief_name;
			if (e.Column == colInstitution)
				e.Value = a.cca_full_name;
			if (e.Column == colPettyCash)
				e.Value = a.cca_is_petty_cash ? "Yes" : "No";
		}

		/// <summary>
		/// Opens the dialog for one account (an id) or, with -1, for a new one.
		/// </summary>
		private void EditAccount(int accountId)
		{
			// The dialog is modal and is disposed when it returns; nothing here reloads the list
			// afterwards.
			using (FormAddEditFinancialInstitution f = new FormAddEditFinancialInstitution(Club, accountId))
			{
				f.ShowDialog(FindForm());
			}
		}

		private void AddButton_Click(object sender, EventArgs e)
		{
			EditAccount(-1);
		}

		private void stripedGrid1_CellDoubleClick(object sender, CellEventArgs e)
		{
			EditAccount((int)shownAccounts[e.Row]);
		}

		private void stripedGrid1_CellKeyDown(object sender, CellEventArgs e)
		{
			KeyEventArgs k = e.EventArgs as KeyEventArgs;
			// Return on a cell acts like a double click on its row.
			if (k.KeyCode == Keys.Return)
				stripedGrid1_CellDoubleClick(sender, e);
		}

		private void gridVirtual1_SizeChanged(object sender, EventArgs e)
		{
			// SizeChanged can fire before the first OnReloading has built shownAccounts, hence the
			// null check.
			if (shownAccounts != null)
			{
				stripedGrid1.RowCount = shownAccounts.Count;
			}
		}
	}
}
