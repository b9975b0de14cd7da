using System;
using System.Collections;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.JALVEFEN;

namespace JalmeTro.ClubAccounting.Desktop.Controls
{
	/// <summary>
	/// The year-end wizard's "Check Totals With 1099s" page: the year's dividends, interest and
	/// other distributions of each security, as the club's records hold them, to compare with the
	/// 1099 forms of the brokers and funds before the year is allocated.
	/// </summary>
	internal class CheckTotalsWith1099 : UserControl
	{
		private Label TitleLabel;
		private Label CompareLabel;
		private Label CorrectLabel;
		private CustomGridVirtual totalsGrid;
		private StripedGrid stripedGrid1;
		private Column colSecurity;
		private Column colDividends;
		private Column colInterest;
		private Column colOther;

		/// <summary>
		/// One row per security that paid anything in the year: its name, then its dividends,
		/// interest and other distributions (capital gains, return of capital).
		/// </summary>
		private ArrayList totals = new ArrayList();

		public CheckTotalsWith1099()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adds up, per security, the dividends and distributions of the year (received in cash or
		/// reinvested) and shows them.
		/// </summary>
		public void LoadData(DesktopClub club, int year)
		{
			Hashtable rows = new Hashtable();
			totals = new ArrayList();
			ArrayList securityIds = club.GetSecurityIdList();
			foreach (TransactionData t in club.GetTransactionList(new ArrayList(), securityIds,
				new DateTime(year, 1, 1), new DateTime(year, 12, 31), true))
			{
				if (t.SecurityIndex <= 0 || t.ICA_Dis_Type <= 0)
					continue;
				object[] row = (object[])rows[t.SecurityIndex];
				if (row == null)
				{
					row = new object[] { club.GetSecurityData(t.SecurityIndex).cse_name, 0m, 0m, 0m };
					rows[t.SecurityIndex] = row;
					totals.Add(row);
				}
				int column = 3;
				if (t.ICA_Dis_Type == TAccount.DIST_DIVIDEND)
					column = 1;
				else if (t.ICA_Dis_Type == TAccount.DIST_INTEREST || t.ICA_Dis_Type == TAccount.DIST_TAX_FREE_INTEREST)
					column = 2;
				row[column] = (decimal)row[column] + t.Amount;
			}
			TitleLabel.Text = "Check Totals With 1099s for " + year;
			if (totals.Count == 0)
				totals.Add(new object[] { "No dividends, interest or distributions were entered for " + year + ".", null, null, null });
			if (Created)
				stripedGrid1.RowCount = totals.Count;
		}

		/// <summary>
		/// Shows the totals loaded before the page was first shown (the grid takes its columns
		/// when the control loads).
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			stripedGrid1.RowCount = totals.Count;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.TitleLabel = new System.Windows.Forms.Label();
			this.CompareLabel = new System.Windows.Forms.Label();
			this.CorrectLabel = new System.Windows.Forms.Label();
			this.totalsGrid = new CustomGridVirtual();
			this.stripedGrid1 = new StripedGrid();
			this.colSecurity = new Column();
			this.colDividends = new Column();
			this.colInterest = new Column();
			this.colOther = new Column();
			this.SuspendLayout();
			// 
			// TitleLabel
			// 
			this.TitleLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.TitleLabel.Location = new System.Drawing.Point(8, 0);
			this.TitleLabel.Name = "TitleLabel";
			this.TitleLabel.Size = new System.Drawing.Size(528, 20);
			this.TitleLabel.TabIndex = 0;
			this.TitleLabel.Text = "Check Totals With 1099s";
			// 
			// CompareLabel
			// 
			this.CompareLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.CompareLabel.Location = new System.Drawing.Point(8, 28);
			this.CompareLabel.Name = "CompareLabel";
			this.CompareLabel.Size = new System.Drawing.Size(528, 60);
			this.CompareLabel.TabIndex = 1;
			this.CompareLabel.Text = "Compare these totals with the Forms 1099-DIV and 1099-INT that your brokers, mutual funds and other securities sent you for the year.";
			// 
			// totalsGrid
			// 
			this.totalsGrid.AutoSizeMinHeight = 10;
			this.totalsGrid.AutoSizeMinWidth = 10;
			this.totalsGrid.AutoStretchColumnsToFitWidth = false;
			this.totalsGrid.AutoStretchRowsToFitHeight = false;
			this.totalsGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.totalsGrid.Location = new System.Drawing.Point(8, 92);
			this.totalsGrid.Name = "totalsGrid";
			this.totalsGrid.Size = new System.Drawing.Size(528, 180);
			this.totalsGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.totalsGrid.TabIndex = 2;
			// 
			// CorrectLabel
			// 
			this.CorrectLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.CorrectLabel.Location = new System.Drawing.Point(8, 280);
			this.CorrectLabel.Name = "CorrectLabel";
			this.CorrectLabel.Size = new System.Drawing.Size(528, 60);
			this.CorrectLabel.TabIndex = 3;
			this.CorrectLabel.Text = "If a total differs from the form, correct or add the transactions in the Transactions section before you continue.";
			// 
			// stripedGrid1
			// 
			this.stripedGrid1.Columns.AddRange(new Column[] {
				this.colSecurity,
				this.colDividends,
				this.colInterest,
				this.colOther});
			this.stripedGrid1.Grid = this.totalsGrid;
			this.stripedGrid1.Host = this;
			this.stripedGrid1.ScrollToBotton = false;
			this.stripedGrid1.GettingCellValue += new CellEventHandler(this.stripedGrid1_GettingCellValue);
			// 
			// colSecurity
			// 
			this.colSecurity.IsOverflow = true;
			this.colSecurity.Text = "Security";
			// 
			// colDividends
			// 
			this.colDividends.RightJustify = true;
			this.colDividends.Text = "Dividends";
			// 
			// colInterest
			// 
			this.colInterest.RightJustify = true;
			this.colInterest.Text = "Interest";
			// 
			// colOther
			// 
			this.colOther.RightJustify = true;
			this.colOther.Text = "Other Distributions";
			// 
			// CheckTotalsWith1099
			// 
			this.Controls.Add(this.CorrectLabel);
			this.Controls.Add(this.totalsGrid);
			this.Controls.Add(this.CompareLabel);
			this.Controls.Add(this.TitleLabel);
			this.Name = "CheckTotalsWith1099";
			this.Size = new System.Drawing.Size(550, 350);
			this.ResumeLayout(false);
		}
		#endregion

		private void stripedGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			object[] row = (object[])totals[e.Row];
			int column = stripedGrid1.Columns.IndexOf(e.Column);
			e.Value = column == 0 || row[column] == null ? row[column] : Format.Currency((decimal)row[column]);
		}
	}
}
