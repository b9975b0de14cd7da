/*
 * Shows a grid where the user enters, for each security, the qualifying part of the dividends it
 * paid in a given year, and turns those entries into fractions. LoadData(club, year) fetches the
 * dividend list from the accounting logic. When the control reloads, the edit grid's row count is
 * set from that list, and its get and set cell callbacks read from and write into the same list
 * entries by row index. GetInput then converts each entry into a ratio of qualifying to total
 * dividend, keyed by security ID. LoadData must run with a club before a reload or GetInput, since
 * both read the list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Distributions;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
    /// <summary>
    /// Summary description for EnterAdditional1099DivInfo.
    /// </summary>
    internal class EnterAdditional1099DivInfo : ClubContentControl
    {
        private CustomGridVirtual securityGrid;
        private System.Windows.Forms.Label YouMustLabel;
        private System.Windows.Forms.Label EnterLabel;
        private DesktopClub club;
        private System.Windows.Forms.Label label1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private int Year;
        private EditGrid editGrid1;
        private Column colSecurity;
        private Column colQualifying;
        private Column col;
        private System.Collections.ArrayList DistSecurities;

        public EnterAdditional1099DivInfo() : base((DesktopClub)null)
        {
            //
            // Required designer support
            //
            InitializeComponent();
        }

        public void LoadData()
        {
            // Without a club the list keeps whatever it held before, so a later reload still
            // depends on an earlier successful load.
            if (club == null)
                return;

            this.DistSecurities =
                JalmeTro.ClubAccounting.AccountingBusinessLogic.GetSecurityDividends(club, this.Year);
        }

        public void LoadData(DesktopClub club, int year)
        {
            this.club = club;
            this.Year = year;
            this.LoadData();
        }

        protected override void OnReloading(EventArgs e)
        {
            base.OnReloading(e);
            // Gives one grid row per dividend entry, so row i in the cell callbacks maps to list
            // index i.
            editGrid1.RowCount = DistSecurities.Count;
        }

        public Hashtable GetInput()
        {
            Hashtable qlfy = new Hashtable();
            for (int i=0; i < DistSecurities.Count; i++)
            {
                CDistSec ds = (CDistSec)DistSecurities[i];
                double pct = 0;
                if (ds.Dividend != 0)
                    pct = (double) ds.Qualifying/ds.Dividend;

                // If two entries share an ID, the later entry's ratio replaces the earlier one.
                qlfy[ds.ID] = pct;
            }
            return qlfy;
        }

        public bool ValidateData()
        {
            ValidateClass validate = new ValidateClass();

            for (int i=0; i < securityGrid.RowsCount; i++)
            {
            }
            return true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.securityGrid = new CustomGridVirtual();
            this.YouMustLabel = new System.Windows.Forms.Label();
            this.EnterLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.editGrid1 = new EditGrid();
            this.colSecurity = new Column();
            this.colQualifying = new Column();
            this.col = new Column();
            this.SuspendLayout();
            // 
            // securityGrid
            // 
            this.securityGrid.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.securityGrid.AutoSizeMinHeight = 10;
            this.securityGrid.AutoSizeMinWidth = 10;
            this.securityGrid.AutoStretchColumnsToFitWidth = false;
            this.securityGrid.AutoStretchRowsToFitHeight = false;
            this.securityGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.securityGrid.GridToolTipActive = true;
            this.securityGrid.Location = new System.Drawing.Point(40, 112);
            this.securityGrid.Name = "securityGrid";
            this.securityGrid.Size = new System.Drawing.Size(370, 168);
            this.securityGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default | SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.PageDownUp | SourceGrid2.GridSpecialKeys.Enter | SourceGrid2.GridSpecialKeys.Tab;
            this.securityGrid.TabIndex = 106;
            // 
            // YouMustLabel
            // 
            this.YouMustLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.YouMustLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.YouMustLabel.Location = new System.Drawing.Point(40, 24);
            this.YouMustLabel.Name = "YouMustLabel";
            this.YouMustLabel.Size = new System.Drawing.Size(392, 80);
            this.YouMustLabel.TabIndex = 105;
            this.YouMustLabel.Text = "You should have your Form 1099-DIV from your mutual fund/REIT/other security avai" +
                "lable when entering values on this screen.  Enter the amount of qualifying divid" +
                "ends (box 1b) distributed by the mutual fund/REIT/other security.";
            // 
            // EnterLabel
            // 
            this.EnterLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.EnterLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.EnterLabel.Location = new System.Drawing.Point(32, 0);
            this.EnterLabel.Name = "EnterLabel";
            this.EnterLabel.Size = new System.Drawing.Size(312, 16);
            this.EnterLabel.TabIndex = 104;
            this.EnterLabel.Text = "Enter Additional 1099-DIV Information";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.label1.Location = new System.Drawing.Point(40, 288);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(416, 48);
            this.label1.TabIndex = 109;
            this.label1.Text = "These values will be used to allocate your income and expenses for tax purposes.";
            // 
            // editGrid1
            // 
            this.editGrid1.Columns.AddRange(new Column[] {
                                                             this.colSecurity,
                                                             this.colQualifying,
                                                             this.col});
            this.editGrid1.FormHost = null;
            this.editGrid1.Grid = this.securityGrid;
            this.editGrid1.Host = this;
            this.editGrid1.ScrollToBotton = false;
            this.editGrid1.GettingCellValue += new CellEventHandler(this.editGrid1_GettingCellValue);
            this.editGrid1.SettingCellValue += new CellEventHandler(this.editGrid1_SettingCellValue);
            // 
            // colSecurity
            // 
            this.colSecurity.Editable = false;
            this.colSecurity.IsLink = false;
            this.colSecurity.IsOverflow = true;
            this.colSecurity.NotSelectable = true;
            this.colSecurity.NotVisible = false;
            this.colSecurity.RightJustify = false;
            this.colSecurity.Text = "Security";
            // 
            // colQualifying
            // 
            this.colQualifying.Editable = true;
            this.colQualifying.IsLink = false;
            this.colQualifying.IsOverflow = false;
            this.colQualifying.NotSelectable = false;
            this.colQualifying.NotVisible = false;
            this.colQualifying.RightJustify = true;
            this.colQualifying.Text = "Qualifying Dividend";
            // 
            // col
            // 
            this.col.Editable = false;
            this.col.IsLink = false;
            this.col.IsOverflow = false;
            this.col.NotSelectable = false;
            this.col.NotVisible = false;
            this.col.RightJustify = false;
            this.col.Text = "";
            // 
            // EnterAdditional1099DivInfo
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.securityGrid);
            this.Controls.Add(this.YouMustLabel);
            this.Controls.Add(this.EnterLabel);
            this.Name = "EnterAdditional1099DivInfo";
            this.Size = new System.Drawing.Size(480, 344);
            this.ResumeLayout(false);

        }
		#endregion

        private void editGrid1_GettingCellValue(object sender, CellEventArgs e)
        {
            CDistSec ds = (CDistSec) DistSecurities[e.Row];
            if (e.Column == this.col)
                e.Value = "(Total: " + ClubAccounting.Format.Currency(ds.Dividend) + ")";

            if (e.Column == colQualifying)
                e.Value = ds.Qualifying;

            if (e.Column == colSecurity)
                e.Value = ds.Name;
        }

        private void editGrid1_SettingCellValue(object sender, CellEventArgs e)
        {
            CDistSec ds = (CDistSec) DistSecurities[e.Row];
            if (e.Column == this.colQualifying)
            {
                // The edit changes the list entry itself, so GetInput sees it without a separate
                // save step; the cell value must be a decimal or this cast throws.
                ds.Qualifying = (decimal) e.Value;
            }
        }

    }
}
