/*
 * Lists stored valuations in a virtual striped grid and lets the user delete or open them. Each
 * reload fetches the list through Club.GetValuationList and sets the row count. The grid then
 * pulls every cell's text from GettingCellValue by row index. The button, the Delete and Backspace
 * keys, and the edit-menu Delete all run one confirmed delete that reloads the club and refetches
 * the list. A double click or Return replaces the host content with the entry screen for that
 * valuation's date.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using JalmeTro.AppServices;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using SourceGrid2;
using SourceLibrary.Forms;
using JalmeTro.ClubAccounting.Reports.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class ViewDeleteValuationsGrid : ClubContentControl, IEditMenu
	{
		#region class data

		/// <summary>
		/// Query handed to Club.GetValuationList on every reload.
		/// </summary>
		private ValuationQuery vq;
		private ProductMaintenance _maintenance;

		#endregion
		#region Control Declarations

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button DeleteButton;
		private CustomGridVirtual gridVirtual1;
		private StripedGrid stripedGrid1;
		private Column colDate;
		private Column colSecurity;
		private Column colPrice;
		private Column colValue;
		/// <summary>
		/// ValuationData items from the last SetupGrid; it stays null until the first reload, which
		/// the SizeChanged handler checks.
		/// </summary>
		private System.Collections.ArrayList list;
		#endregion

		#region constructors and destructor

		public ViewDeleteValuationsGrid(DesktopClub club, ValuationQuery vq, ProductMaintenance maintenance) : base(club)
		{
			InitializeComponent();
			this.vq = vq;
			this._maintenance = maintenance;
		}

		#endregion
		#region methods

		protected override void OnReloading(EventArgs e)
		{
			base.OnReloading (e);
			SetupGrid();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.DeleteButton = new System.Windows.Forms.Button();
			this.gridVirtual1 = new CustomGridVirtual();
			this.stripedGrid1 = new StripedGrid();
			this.colDate = new Column();
			this.colSecurity = new Column();
			this.colPrice = new Column();
			this.colValue = new Column();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.label1.Font = new Font("Trebuchet MS", 10F, FontStyle.Bold);
			this.label1.ImageAlign = ContentAlignment.TopCenter;
			this.label1.Location = new Point(0, 8);
			this.label1.Name = "label1";
			this.label1.Size = new Size(632, 24);
			this.label1.TabIndex = 101;
			this.label1.Text = "View Valuations";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// DeleteButton
			// 
			this.DeleteButton.Anchor = AnchorStyles.Bottom;
			this.DeleteButton.BackColor = SystemColors.Control;
			this.DeleteButton.Location = new Point(232, 456);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new Size(180, 24);
			this.DeleteButton.TabIndex = 109;
			this.DeleteButton.Text = "Delete Selected Valuations";
			this.DeleteButton.Click += new EventHandler(this.DeleteButton_Click);
			// 
			// gridVirtual1
			// 
			this.gridVirtual1.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			this.gridVirtual1.AutoSizeMinHeight = 10;
			this.gridVirtual1.AutoSizeMinWidth = 10;
			this.gridVirtual1.AutoStretchColumnsToFitWidth = false;
			this.gridVirtual1.AutoStretchRowsToFitHeight = false;
			this.gridVirtual1.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.gridVirtual1.GridToolTipActive = true;
			this.gridVirtual1.Location = new Point(32, 32);
			this.gridVirtual1.Name = "gridVirtual1";
			this.gridVirtual1.Size = new Size(560, 392);
			this.gridVirtual1.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.gridVirtual1.TabIndex = 110;
			this.gridVirtual1.SizeChanged += new EventHandler(this.gridVirtual1_SizeChanged);
			// 
			// stripedGrid1
			// 
			this.stripedGrid1.Columns.AddRange(new Column[] {
																												this.colDate,
																												this.colSecurity,
																												this.colPrice,
																												this.colValue});
			this.stripedGrid1.FormHost = null;
			this.stripedGrid1.Grid = this.gridVirtual1;
			this.stripedGrid1.Host = this;
			this.stripedGrid1.ScrollToBotton = true;
			this.stripedGrid1.CellDoubleClick += new CellEventHandler(stripedGrid1_CellDoubleClick);
			this.stripedGrid1.GettingCellValue += new CellEventHandler(this.stripedGrid1_GettingCellValue);
			this.stripedGrid1.CellKeyDown += new CellEventHandler(this.stripedGrid1_CellKeyDown);

			// 
			// colDate
			// 
			this.colDate.Editable = false;
			this.colDate.IsLink = false;
			this.colDate.IsOverflow = false;
			this.colDate.NotSelectable = false;
			this.colDate.NotVisible = false;
			this.colDate.RightJustify = false;
			this.colDate.Text = "Date";
			// 
			// colSecurity
			// 
			this.colSecurity.Editable = false;
			this.colSecurity.IsLink = false;
			this.colSecurity.IsOverflow = true;
			this.colSecurity.NotSelectable = false;
			this.colSecurity.NotVisible = false;
			this.colSecurity.RightJustify = false;
			this.colSecurity.Text = "Security";
			// 
			// colPrice
			// 
			this.colPrice.Editable = false;
			this.colPrice.IsLink = false;
			this.colPrice.IsOverflow = false;
			this.colPrice.NotSelectable = false;
			this.colPrice.NotVisible = false;
			this.colPrice.RightJustify = true;
			this.colPrice.Text = "Price/Share";
			// 
			// colValue
			// 
			this.colValue.Editable = false;
			this.colValue.IsLink = false;
			this.colValue.IsOverflow = false;
			this.colValue.NotSelectable = false;
			this.colValue.NotVisible = false;
			this.colValue.RightJustify = true;
			this.colValue.Text = "Value";
			// 
			// ViewDeleteValuationsGrid
			// 
			this.Controls.Add(this.gridVirtual1);
			this.Controls.Add(this.DeleteButton);
			this.Controls.Add(this.label1);
			this.HelpIndexKeyword = "View Valuations";
			this.Name = "ViewDeleteValuationsGrid";
			this.Section = ViewSection.Valuations;
			this.Size = new Size(632, 488);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// RowCount follows the list size, which sets how many rows the grid asks GettingCellValue
		/// for.
		/// </summary>
		private void SetupGrid()
		{
			list = Club.GetValuationList(vq);
			this.stripedGrid1.RowCount = list.Count;
		}
		
		private void DeleteValuations()
		{
			// Cancel returns before any valuation is touched.
			if (DialogResult.Cancel == MessageBox.Show("Click OK to confirm the deletion of the selected valuations.\nOtherwise, click Cancel to return to the list of transactions."
				,"Confirm Deleted Transactions", MessageBoxButtons.OKCancel))
				return;
			
			foreach(RowInfo r in stripedGrid1.Grid.Selection.SelectedRows)
			{
				// Row 0 is skipped, and row r is read from list[r-1]; each deletion is requested
				// by the valuation's date alone.
				if (r.Index != 0)
				{
					ValuationData val = (ValuationData)list[r.Index-1];
					Club.DeleteValuation(val.date);
				}
			}
			// The club is reloaded before the list is refetched, so the grid shows the data after
			// the deletions.
			Club.Load();
			SetupGrid();
		}

		private void DeleteButton_Click(object sender, System.EventArgs e)
		{
			DeleteValuations();
		}

		private void stripedGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			
			// With an empty list no cell receives a value.
			if (list.Count > 0)
			{
				// Here the row index is used as the list index directly.
				ValuationData val = (ValuationData)list[e.Row];
				
				if (e.Column == colDate)
				{
					// "d" gives the current culture's short date, and "N" below gives its grouped
					// number format.
					e.Value = val.date.ToString("d");
				}

				if (e.Column == colSecurity)
				{
					// The security's name is looked up for every cell from the valuation's
					// securityId.
					e.Value = ((Security)Club.GetSecurityData(val.securityId)).cse_name;
				}

				if (e.Column == colPrice)
				{
					e.Value = val.pricePerShare.ToString("N");
				}

				if (e.Column == colValue)
				{
					e.Value = val.Value.ToString("N");
				}
			}
		}

		#endregion
		#region IEditMenu Members

		public void Undo(object sender, CommandEventArgs e)
		{
		}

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
			DeleteValuations();
		}

		public void DeleteStatus(object sender, CommandEventArgs e)
		{
			// Delete is enabled only while the grid has a selection.
			if (stripedGrid1.Grid.Selection.Count > 0)
				e.Enabled = true;
			else
				e.Enabled = false;
		}

		public void SelectAll(object sender, CommandEventArgs e)
		{
			stripedGrid1.SelectAll();
		}

		public void SelectAllStatus(object sender, CommandEventArgs e)
		{
		}

		private void gridVirtual1_SizeChanged(object sender, System.EventArgs e)
		{
			// Reapplies the row count on resize once the list has been loaded.
			if (list != null)
				stripedGrid1.RowCount = list.Count;
		}

		private void stripedGrid1_CellKeyDown(object sender, CellEventArgs e)
		{
			KeyEventArgs ke = e.EventArgs as KeyEventArgs;
			// Backspace and Delete both delete the selection, Return opens the row as a double
			// click does, and Home and End move to the ends of the grid.
			switch (ke.KeyCode) 
			{
				case Keys.Back:
				case Keys.Delete:
					DeleteValuations();
					break;
				case Keys.Return :
				{
					stripedGrid1_CellDoubleClick(sender, e);
					break;
				}
				case Keys.Home:
					stripedGrid1.Home();
					break;
				case Keys.End:
					stripedGrid1.End();
					break;
				default:
					break;
			}	
		}


		private void stripedGrid1_CellDoubleClick(object sender, CellEventArgs e)
		{
			// Opens the valuation entry screen for this row's date, with the same maintenance
			// object, in place of this control.
			ValuationData val = (ValuationData)list[e.Row];
			EnterDownloadSecurityValuations edsv = new EnterDownloadSecurityValuations(Club, _maintenance, val.date);
			Host.Content = edsv;
		}
		

		
		#endregion
	}
}
