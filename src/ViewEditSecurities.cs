/*
 * Lists the club's securities in a virtual grid, optionally including inactive ones.
 * SetupSecuritiesList runs on load and reload, keeps the ids that are active (or all of them when
 * Show Inactives is ticked) and sets the row count. The grid then asks for each cell by row index,
 * and inactive entries get a "*" prefix. A double-click or Return opens the row's security in
 * AddEditSecurity inside the host. The show-inactive command flips the checkbox, whose change
 * triggers Reload.
 */
using System;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class ViewEditSecurities : ClubContentControl, IShowInactive  
	{
		public ViewEditSecurities(DesktopClub club) : base(club)
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			SetupSecuritiesList();
		}

		protected override void OnReloading(EventArgs e)
		{
			SetupSecuritiesList();
		}

		#region IShowInactive Members

		void IShowInactive.ShowInactive(object sender, CommandEventArgs e)
		{
			// Changing Checked raises CheckedChanged, which reloads and refilters the list.
			ShowCheck.Checked = !ShowCheck.Checked;
		}

		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs e)
		{
			e.Checked = ShowCheck.Checked;
		}

		#endregion

		#region Designer//Set to 432 Height
		private System.Windows.Forms.Label ViewEditLabel;
		private System.Windows.Forms.CheckBox ShowCheck;
		private CustomGridVirtual gridVirtual1;
		private StripedGrid stripedGrid1;
		private Column colTicker;
		private Column colSecurity;

		private void InitializeComponent()
		{
			this.ViewEditLabel = new System.Windows.Forms.Label();
			this.ShowCheck = new System.Windows.Forms.CheckBox();
			this.gridVirtual1 = new JalmeTro.ClubAccounting.JALVEFEN.CustomGridVirtual();
			this.stripedGrid1 = new JalmeTro.ClubAccounting.JALVEFEN.StripedGrid();
			this.colTicker = new Column();
			this.colSecurity = new Column();
			this.SuspendLayout();
			// 
			// ViewEditLabel
			// 
			this.ViewEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.ViewEditLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.ViewEditLabel.Location = new System.Drawing.Point(21, 0);
			this.ViewEditLabel.Name = "ViewEditLabel";
			this.ViewEditLabel.Size = new System.Drawing.Size(487, 21);
			this.ViewEditLabel.TabIndex = 2;
			this.ViewEditLabel.Text = "Edit Securities";
			this.ViewEditLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ShowCheck
			// 
			this.ShowCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.ShowCheck.Location = new System.Drawing.Point(248, 398);
			this.ShowCheck.Name = "ShowCheck";
			this.ShowCheck.Size = new System.Drawing.Size(215, 31);
			this.ShowCheck.TabIndex = 1;
			this.ShowCheck.Text = "Show Inactives";
			this.ShowCheck.CheckedChanged += new System.EventHandler(this.ShowCheck_CheckedChanged);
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
			this.gridVirtual1.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(((((((((((SourceGrid2.GridSpecialKeys.Ctrl_C | SourceGrid2.GridSpecialKeys.Ctrl_V) 
				| SourceGrid2.GridSpecialKeys.Ctrl_X) 
				| SourceGrid2.GridSpecialKeys.Delete) 
				| SourceGrid2.GridSpecialKeys.Arrows) 
				| SourceGrid2.GridSpecialKeys.Tab) 
				| SourceGrid2.GridSpecialKeys.PageDownUp) 
				| SourceGrid2.GridSpecialKeys.Enter) 
				| SourceGrid2.GridSpecialKeys.Escape) 
				| SourceGrid2.GridSpecialKeys.Control) 
				| SourceGrid2.GridSpecialKeys.Shift)));
			this.gridVirtual1.TabIndex = 23;
			this.gridVirtual1.SizeChanged += new System.EventHandler(this.gridVirtual1_SizeChanged_1);
			// 
			// stripedGrid1
			// 
			this.stripedGrid1.Columns.AddRange(new Column[] {
																							this.colTicker,
																							this.colSecurity});
			this.stripedGrid1.FormHost = null;
			this.stripedGrid1.Grid = this.gridVirtual1;
			this.stripedGrid1.Host = this;
			this.stripedGrid1.ScrollToBotton = false;
			this.stripedGrid1.GettingCellValue += new CellEventHandler(this.stripedGrid1_GettingCellValue);
			this.stripedGrid1.CellDoubleClick += new CellEventHandler(this.stripedGrid1_CellDoubleClick);
			this.stripedGrid1.CellKeyDown += new CellEventHandler(this.stripedGrid1_CellKeyDown);
			// 
			// colTicker
			// 
			this.colTicker.AllowAllCharacters = false;
			this.colTicker.Editable = false;
			this.colTicker.IsLink = false;
			this.colTicker.IsOverflow = false;
			this.colTicker.NotSelectable = false;
			this.colTicker.NotVisible = false;
			this.colTicker.RightJustify = false;
			this.colTicker.Text = "Ticker";
			// 
			// colSecurity
			// 
			this.colSecurity.AllowAllCharacters = false;
			this.colSecurity.Editable = false;
			this.colSecurity.IsLink = false;
			this.colSecurity.IsOverflow = true;
			this.colSecurity.NotSelectable = false;
			this.colSecurity.NotVisible = false;
			this.colSecurity.RightJustify = false;
			this.colSecurity.Text = "Security";
			// 
			// ViewEditSecurities
			// 
			this.Controls.Add(this.gridVirtual1);
			this.Controls.Add(this.ShowCheck);
			this.Controls.Add(this.ViewEditLabel);
			this.HelpIndexKeyword = "Edit Securities";
			this.Name = "ViewEditSecurities";
			this.Section = ViewSection.Securities;
			this.Size = new System.Drawing.Size(536, 432);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// securities holds every id. activeSecurities holds the ids shown, which include inactive
		/// ones when the box is ticked.
		/// </summary>
		private System.Collections.ArrayList securities;
		private System.Collections.ArrayList activeSecurities;

		private void SetupSecuritiesList()
		{
			securities = Club.GetSecurityIdList();

			activeSecurities = new System.Collections.ArrayList();

			foreach (int id in securities)
			{
				DesktopSecurity s = Club.GetSecurityData(id);
				if (ShowCheck.Checked || s.active)
				{
					activeSecurities.Add(id);
				}
			}

			stripedGrid1.RowCount = activeSecurities.Count;
		}

		private void ShowCheck_CheckedChanged(object sender, EventArgs e)
		{
			Reload();
		}

		private void stripedGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			Security s = Club.GetSecurityData((int)activeSecurities[e.Row]);
			if (e.Column == colSecurity)
			{
				e.Value = (s.active ? "" : "*") + s.cse_name;
			}

			if (e.Column == colTicker)
			{
				e.Value = (s.active ? "" : "*") + s.cse_symbol;
			}
		}

		private void stripedGrid1_CellDoubleClick(object sender, CellEventArgs e)
		{
			// When the box is ticked, both lists hold the same ids in the same order, so either
			// list maps the row to the same id.
			int i = (int)(ShowCheck.Checked ? securities : activeSecurities)[e.Row];
			AddEditSecurity s = new AddEditSecurity(Club, true);

			s.LoadData(i);

			Host.Content = s;
		}

		private void gridVirtual1_SizeChanged_1(object sender, EventArgs e)
		{
			// Null until SetupSecuritiesList first runs; SizeChanged can fire earlier, during
			// layout.
			if (activeSecurities != null)
			{
				stripedGrid1.RowCount = activeSecurities.Count;
			}
		}

		private void stripedGrid1_CellKeyDown(object sender, CellEventArgs e)
		{
			KeyEventArgs k = e.EventArgs as KeyEventArgs;

			switch(k.KeyCode)
			{
				case Keys.Return:
					// Return is handled the same way as a double-click on the row.
					if (e != null) stripedGrid1_CellDoubleClick(sender, e);
					break;
				case Keys.Home:
					if (e != null) stripedGrid1.Home();
					break;
				case Keys.End:
					if (e != null) stripedGrid1.End();
					break;
			}
		}
	}
}
