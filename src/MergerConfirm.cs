/*
 * Displays a read-only confirmation of a merger transaction. The constructor reads the
 * TransactionData from the TransactionDelegate once and fills the labels for the old security, the
 * receiving account, the cash amount and the remarks. The resulting securities in data.MergerList
 * are shown through stripedGrid1 over securityGrid: OnReloading sets the row count, and the grid
 * asks for each cell's text through stripedGrid1_GettingCellValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SourceGrid2;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	class MergerConfirm : ClubContentControl
	{
		private CustomGridVirtual securityGrid;
		private System.Windows.Forms.Label Remarks2Label; 
		private System.Windows.Forms.Label Security2Label;
		private System.Windows.Forms.Label RemarksLabel; 
		private System.Windows.Forms.Label SecuirtyLabel;
		private System.Windows.Forms.Label CashRec2Label;
		private System.Windows.Forms.Label CashRecLabel;
		private System.Windows.Forms.Label CashDep2Label;

		private TransactionData data;
		private TransactionDelegate tDelegate;
		private StripedGrid stripedGrid1;
		private Column colnewSec;
		private Column colReceived;
		private Column colPrice;
		private System.Windows.Forms.Label CashDepLabel;

		public MergerConfirm(TransactionDelegate TDelegate) : base (null)
		{
			InitializeComponent();

			// Store the data source
			tDelegate = TDelegate;

			// Store the transaction data
			data = TDelegate.GetData();

			// Security Name
			Security2Label.Text = TDelegate.GetSecurityName(data.SecurityIndex);

			// Cash Deposited to
			CashDep2Label.Text = TDelegate.GetAccountName(data.AccountIndex);
			
			// Cash Received
			CashRec2Label.Text = Format.Currency( data.Amount );

			// Remarks
			Remarks2Label.Text = data.Remarks;
		}

		/// <summary>
		/// The row count is reset on each reload so it matches the current length of MergerList;
		/// cell values are not stored but fetched on demand.
		/// </summary>
		protected override void OnReloading(EventArgs e)
		{
			base.OnReloading (e);

			// Load the number of rows in the grid
			stripedGrid1.RowCount = data.MergerList.Count;
		}

		private void InitializeComponent()
		{
			this.Remarks2Label = new System.Windows.Forms.Label();
			this.Security2Label = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.SecuirtyLabel = new System.Windows.Forms.Label();
			this.CashRec2Label = new System.Windows.Forms.Label();
			this.CashRecLabel = new System.Windows.Forms.Label();
			this.CashDep2Label = new System.Windows.Forms.Label();
			this.CashDepLabel = new System.Windows.Forms.Label();
			this.securityGrid = new JalmeTro.ClubAccounting.JALVEFEN.CustomGridVirtual();
			this.stripedGrid1 = new JalmeTro.ClubAccounting.JALVEFEN.StripedGrid();
			this.colnewSec = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.colReceived = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.colPrice = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.SuspendLayout();
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Remarks2Label.Location = new System.Drawing.Point(128, 240);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(144, 16);
			this.Remarks2Label.TabIndex = 48;
			this.Remarks2Label.Text = "note";
			// 
			// Security2Label
			// 
			this.Security2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Security2Label.Location = new System.Drawing.Point(128, 8);
			this.Security2Label.Name = "Security2Label";
			this.Security2Label.Size = new System.Drawing.Size(170, 16);
			this.Security2Label.TabIndex = 47;
			this.Security2Label.Text = "sec";
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.RemarksLabel.Location = new System.Drawing.Point(8, 240);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(112, 16);
			this.RemarksLabel.TabIndex = 46;
			this.RemarksLabel.Text = "Remarks:";
			// 
			// SecuirtyLabel
			// 
			this.SecuirtyLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.SecuirtyLabel.Location = new System.Drawing.Point(8, 8);
			this.SecuirtyLabel.Name = "SecuirtyLabel";
			this.SecuirtyLabel.Size = new System.Drawing.Size(112, 16);
			this.SecuirtyLabel.TabIndex = 45;
			this.SecuirtyLabel.Text = "Old Security:";
			// 
			// CashRec2Label
			// 
			this.CashRec2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.CashRec2Label.Location = new System.Drawing.Point(128, 192);
			this.CashRec2Label.Name = "CashRec2Label";
			this.CashRec2Label.Size = new System.Drawing.Size(144, 16);
			this.CashRec2Label.TabIndex = 50;
			this.CashRec2Label.Text = "num";
			// 
			// CashRecLabel
			// 
			this.CashRecLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.CashRecLabel.Location = new System.Drawing.Point(8, 192);
			this.CashRecLabel.Name = "CashRecLabel";
			this.CashRecLabel.Size = new System.Drawing.Size(112, 16);
			this.CashRecLabel.TabIndex = 49;
			this.CashRecLabel.Text = "Cash Received:";
			// 
			// CashDep2Label
			// 
			this.CashDep2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.CashDep2Label.Location = new System.Drawing.Point(128, 216);
			this.CashDep2Label.Name = "CashDep2Label";
			this.CashDep2Label.Size = new System.Drawing.Size(144, 16);
			this.CashDep2Label.TabIndex = 52;
			this.CashDep2Label.Text = "location";
			// 
			// CashDepLabel
			// 
			this.CashDepLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.CashDepLabel.Location = new System.Drawing.Point(8, 220);
			this.CashDepLabel.Name = "CashDepLabel";
			this.CashDepLabel.Size = new System.Drawing.Size(130, 16);
			this.CashDepLabel.TabIndex = 51;
			this.CashDepLabel.Text = "Cash Deposited To:";
			// 
			// securityGrid
			// 
			this.securityGrid.AutoSizeMinHeight = 10;
			this.securityGrid.AutoSizeMinWidth = 10;
			this.securityGrid.AutoStretchColumnsToFitWidth = false;
			this.securityGrid.AutoStretchRowsToFitHeight = false;
			this.securityGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.securityGrid.GridToolTipActive = true;
			this.securityGrid.Location = new System.Drawing.Point(8, 24);
			this.securityGrid.Name = "securityGrid";
			this.securityGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.securityGrid.Size = new System.Drawing.Size(360, 168);
			this.securityGrid.TabIndex = 103;
			// 
			// stripedGrid1
			// 
			this.stripedGrid1.Columns.AddRange(new JalmeTro.ClubAccounting.JALVEFEN.Column[] {
																								this.colnewSec,
																								this.colReceived,
																								this.colPrice});
			this.stripedGrid1.FormHost = null;
			this.stripedGrid1.Grid = this.securityGrid;
			this.stripedGrid1.Host = this;
			this.stripedGrid1.ScrollToBotton = false;
			this.stripedGrid1.GettingCellValue += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.stripedGrid1_GettingCellValue);
			// 
			// colnewSec
			// 
			this.colnewSec.Editable = false;
			this.colnewSec.IsLink = false;
			this.colnewSec.IsOverflow = true;
			this.colnewSec.NotSelectable = true;
			this.colnewSec.NotVisible = false;
			this.colnewSec.RightJustify = false;
			this.colnewSec.Text = "New Security";
			// 
			// colReceived
			// 
			this.colReceived.Editable = false;
			this.colReceived.IsLink = false;
			this.colReceived.IsOverflow = false;
			this.colReceived.NotSelectable = true;
			this.colReceived.NotVisible = false;
			this.colReceived.RightJustify = true;
			this.colReceived.Text = "Shares Received";
			// 
			// colPrice
			// 
			this.colPrice.Editable = false;
			this.colPrice.IsLink = false;
			this.colPrice.IsOverflow = false;
			this.colPrice.NotSelectable = true;
			this.colPrice.NotVisible = false;
			this.colPrice.RightJustify = true;
			this.colPrice.Text = "Price/Share";
			// 
			// MergerConfirm
			// 
			this.Controls.Add(this.securityGrid);
			this.Controls.Add(this.CashDep2Label);
			this.Controls.Add(this.CashDepLabel);
			this.Controls.Add(this.CashRec2Label);
			this.Controls.Add(this.CashRecLabel);
			this.Controls.Add(this.Remarks2Label);
			this.Controls.Add(this.Security2Label);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.SecuirtyLabel);
			this.Name = "MergerConfirm";
			this.Size = new System.Drawing.Size(384, 256);
			this.ResumeLayout(false);
		}

		private void stripedGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			// e.Row indexes straight into MergerList, so a row is valid only while RowCount equals
			// the list length. A column other than the three defined leaves e.Value unchanged.
			TransactionData.MergerStruct mStruct = (TransactionData.MergerStruct)data.MergerList[e.Row];

			// Security Name
			if( e.Column == colnewSec )
				e.Value = tDelegate.GetSecurityName(mStruct.securityId);

			// Price per share
			if( e.Column == colPrice )
				e.Value = Format.Currency(mStruct.pricePerShare);

			// Shares Received
			if( e.Column == colReceived )
				e.Value = mStruct.sharesReceived.ToString();
		}
	}
}
