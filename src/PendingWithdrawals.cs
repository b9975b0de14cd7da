/*
 * Lists a club's pending withdrawals in a virtual striped grid. Double-clicking a row replaces the
 * host's content with a WithdrawMemberComplete view for that member. OnReloading refills the
 * SortedList from the club and sets the row count. The grid then pulls each row's text through
 * GettingCellValue, by row index into that list.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN {
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using SourceGrid2;
	using JalmeTro.ClubAccounting.Desktop;

	/// <summary>
	/// Summary description for PendingWithdrawals.
	/// </summary>
	internal class PendingWithdrawals : JalmeTro.ClubAccounting.JALVEFEN.ClubContentControl {
		private SortedList pendingWithdrawals ;
		private CustomGridVirtual memberGrid;
		private System.Windows.Forms.Label label4;
		private JalmeTro.ClubAccounting.JALVEFEN.StripedGrid stripedGrid1;
		private JalmeTro.ClubAccounting.JALVEFEN.Column colName;
		private System.Windows.Forms.Label label1;
		public PendingWithdrawals(DesktopClub club)
			: base (club) {

			InitializeComponent();
		}
		protected override void OnReloading(System.EventArgs e) {
			base.OnReloading(e);
			pendingWithdrawals = Club.GetPendingWithdrawals();

			// An empty list gets one placeholder row keyed 0 so the grid can show the message. The
			// double-click handler treats key 0 as no member and does nothing.
			if (pendingWithdrawals.Count == 0) {
				pendingWithdrawals.Add(0,"There are no withdrawals to complete.");
			}
			stripedGrid1.RowCount = pendingWithdrawals.Count;
		}



		private void InitializeComponent() {
			this.memberGrid = new JalmeTro.ClubAccounting.JALVEFEN.CustomGridVirtual();
			this.label4 = new System.Windows.Forms.Label();
			this.stripedGrid1 = new JalmeTro.ClubAccounting.JALVEFEN.StripedGrid();
			this.colName = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// memberGrid
			// 
			this.memberGrid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | 
			AnchorStyles.Left | 
			AnchorStyles.Right;
			this.memberGrid.AutoSizeMinHeight = 10;
			this.memberGrid.AutoSizeMinWidth = 10;
			this.memberGrid.AutoStretchColumnsToFitWidth = false;
			this.memberGrid.AutoStretchRowsToFitHeight = false;
			this.memberGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.memberGrid.GridToolTipActive = true;
			this.memberGrid.Location = new System.Drawing.Point(16, 24);
			this.memberGrid.Name = "memberGrid";
			this.memberGrid.Size = new System.Drawing.Size(666, 373);
			this.memberGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.memberGrid.TabIndex = 1;
			this.memberGrid.SizeChanged += new System.EventHandler(this.memberGrid_SizeChanged);
			// 
			// label4
			// 
			this.label4.Anchor = AnchorStyles.Top;

			this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(209, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(296, 24);
			this.label4.TabIndex = 13;
			this.label4.Text = "Complete Pending Withdrawal";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// stripedGrid1
			// 
			this.stripedGrid1.Columns.AddRange(new JalmeTro.ClubAccounting.JALVEFEN.Column[] {
																								 this.colName});
			this.stripedGrid1.FormHost = null;
			this.stripedGrid1.Grid = this.memberGrid;
			this.stripedGrid1.Host = this;
			this.stripedGrid1.ScrollToBotton = false;
			this.stripedGrid1.GettingCellValue += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.stripedGrid1_GettingCellValue);
			this.stripedGrid1.CellKeyDown += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.stripedGrid1_CellKeyDown);
			this.stripedGrid1.CellDoubleClick += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.stripedGrid1_CellDoubleClick);
			// 
			// colName
			// 
			this.colName.AllowAllCharacters = false;
			this.colName.Editable = false;
			this.colName.IsLink = false;
			this.colName.IsOverflow = true;
			this.colName.NotSelectable = false;
			this.colName.NotVisible = false;
			this.colName.RightJustify = false;
			this.colName.Text = " ";
			// 
			// label1
			// 
			this.label1.Anchor = AnchorStyles.Bottom; 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(94, 414);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(525, 24);
			this.label1.TabIndex = 16;
			this.label1.Text = "Double-click on the withdrawal you would like to complete.";
			// 
			// PendingWithdrawals
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.memberGrid);
			this.HelpIndexKeyword = "Complete withdrawal";
			this.Name = "PendingWithdrawals";
			this.Section = ViewSection.Members;
			this.Size = new System.Drawing.Size(698, 461);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private void stripedGrid1_GettingCellValue(object sender, JalmeTro.ClubAccounting.JALVEFEN.CellEventArgs e) {
			string s = pendingWithdrawals.GetByIndex(e.Row).ToString();

			if (e.Column == colName)
				e.Value = s;

		}

		private void stripedGrid1_CellDoubleClick(object sender, JalmeTro.ClubAccounting.JALVEFEN.CellEventArgs e) {
			// The cast requires the list's keys to be ints. Row order follows the SortedList's
			// sorted key order.
			int memberId = (int) pendingWithdrawals.GetKeyList()[e.Row];

			if (memberId == 0)
				return;
			Host.Content = new JalmeTro.ClubAccounting.JALVEFEN.WithdrawMemberComplete(this.Club, memberId);
		}

		private void memberGrid_SizeChanged(object sender, System.EventArgs e) {
			// This handler can fire before the first reload, while the list is still null.
			if (pendingWithdrawals != null) {
				stripedGrid1.RowCount = pendingWithdrawals.Count;
			}
		}

		private void stripedGrid1_CellKeyDown(object sender, JalmeTro.ClubAccounting.JALVEFEN.CellEventArgs e) {
			KeyEventArgs keyEvent = e.EventArgs as KeyEventArgs;
			switch (keyEvent.KeyCode) {
			case Keys.Home:
				stripedGrid1.Home();
				break;
			case Keys.End:
				stripedGrid1.End();
				break;
			case Keys.Return:
				break;
			}
			return;
		}

	}
}
