/*
 * Fills its labels once in the constructor from the transaction data the delegate returns, and
 * fills the grid on demand. OnLoad sets the row count, after which the striped grid raises
 * GettingCellValue to ask for values, and the handler reads the matching MergerList entry. The
 * delegate and the data stay in fields so the handler can reach them after construction. Nothing
 * here edits the transaction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Read-only review of a spinoff: the parent security and its price per share after the
	/// spinoff, one grid row per security received, the cash received and where it went.
	/// </summary>
	internal class SpinoffConfirm : System.Windows.Forms.UserControl
	{
		private CustomGridVirtual securityGrid;
		private StripedGrid stripedGrid1;
		private Column colNewSec;
		private Column colReceived;
		private Column colPrice;
		private System.Windows.Forms.Label SecurityLabel;
		private System.Windows.Forms.Label Security2Label;
		private System.Windows.Forms.Label OldPriceLabel;
		private System.Windows.Forms.Label OldPrice2Label;
		private System.Windows.Forms.Label CashRecLabel;
		private System.Windows.Forms.Label CashRec2Label;
		private System.Windows.Forms.Label CashDepLabel;
		private System.Windows.Forms.Label CashDep2Label;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label Remarks2Label;

		/// <summary>
		/// Kept past the constructor so the cell handler can read MergerList and turn security
		/// indexes into names.
		/// </summary>
		private TransactionData data;
		private TransactionDelegate tDelegate;

		/// <summary>
		/// Every name is looked up through the delegate; the data is read once here.
		/// </summary>
		public SpinoffConfirm(TransactionDelegate TDelegate)
		{
			InitializeComponent();

			tDelegate = TDelegate;
			data = TDelegate.GetData();

			// The data holds indexes, not names; each index is turned into a name through the
			// delegate.
			Security2Label.Text = TDelegate.GetSecurityName(data.SecurityIndex);
			OldPrice2Label.Text = Format.Currency(data.PricePerShare);
			CashRec2Label.Text = Format.Currency(data.Amount);
			CashDep2Label.Text = TDelegate.GetAccountName(data.AccountIndex);
			Remarks2Label.Text = data.Remarks;
		}

		/// <summary>
		/// The grid manager sets up its columns on Load; the rows are asked for after that.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The count is read once, so the grid shows MergerList as it stood when the control
			// loaded.
			stripedGrid1.RowCount = data.MergerList.Count;
		}

		private void InitializeComponent()
		{
			this.securityGrid = new JalmeTro.ClubAccounting.JALVEFEN.CustomGridVirtual();
			this.stripedGrid1 = new JalmeTro.ClubAccounting.JALVEFEN.StripedGrid();
			this.colNewSec = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.colReceived = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.colPrice = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.SecurityLabel = new System.Windows.Forms.Label();
			this.Security2Label = new System.Windows.Forms.Label();
			this.OldPriceLabel = new System.Windows.Forms.Label();
			this.OldPrice2Label = new System.Windows.Forms.Label();
			this.CashRecLabel = new System.Windows.Forms.Label();
			this.CashRec2Label = new System.Windows.Forms.Label();
			this.CashDepLabel = new System.Windows.Forms.Label();
			this.CashDep2Label = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.Remarks2Label = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// SecurityLabel
			// 
			this.SecurityLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.SecurityLabel.Location = new System.Drawing.Point(8, 8);
			this.SecurityLabel.Name = "SecurityLabel";
			this.SecurityLabel.Size = new System.Drawing.Size(136, 16);
			this.SecurityLabel.TabIndex = 1;
			this.SecurityLabel.Text = "Old Security:";
			// 
			// Security2Label
			// 
			this.Security2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Security2Label.Location = new System.Drawing.Point(152, 8);
			this.Security2Label.Name = "Security2Label";
			this.Security2Label.Size = new System.Drawing.Size(216, 16);
			this.Security2Label.TabIndex = 2;
			// 
			// securityGrid
			// 
			this.securityGrid.AutoSizeMinHeight = 10;
			this.securityGrid.AutoSizeMinWidth = 10;
			this.securityGrid.AutoStretchColumnsToFitWidth = false;
			this.securityGrid.AutoStretchRowsToFitHeight = false;
			this.securityGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.securityGrid.GridToolTipActive = true;
			this.securityGrid.Location = new System.Drawing.Point(8, 32);
			this.securityGrid.Name = "securityGrid";
			this.securityGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.securityGrid.Size = new System.Drawing.Size(360, 120);
			this.securityGrid.TabIndex = 3;
			// 
			// stripedGrid1
			// 
			this.stripedGrid1.Columns.AddRange(new JalmeTro.ClubAccounting.JALVEFEN.Column[] {
																								this.colNewSec,
																								this.colReceived,
																								this.colPrice});
			this.stripedGrid1.FormHost = null;
			this.stripedGrid1.Grid = this.securityGrid;
			this.stripedGrid1.Host = this;
			this.stripedGrid1.ScrollToBotton = false;
			this.stripedGrid1.GettingCellValue += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.stripedGrid1_GettingCellValue);
			// 
			// colNewSec
			// 
			this.colNewSec.Editable = false;
			this.colNewSec.IsLink = false;
			this.colNewSec.IsOverflow = true;
			this.colNewSec.NotSelectable = true;
			this.colNewSec.NotVisible = false;
			this.colNewSec.RightJustify = false;
			this.colNewSec.Text = "New Security";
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
			// OldPriceLabel
			// 
			this.OldPriceLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.OldPriceLabel.Location = new System.Drawing.Point(8, 160);
			this.OldPriceLabel.Name = "OldPriceLabel";
			this.OldPriceLabel.Size = new System.Drawing.Size(136, 16);
			this.OldPriceLabel.TabIndex = 4;
			this.OldPriceLabel.Text = "Old Price/Share:";
			// 
			// OldPrice2Label
			// 
			this.OldPrice2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.OldPrice2Label.Location = new System.Drawing.Point(152, 160);
			this.OldPrice2Label.Name = "OldPrice2Label";
			this.OldPrice2Label.Size = new System.Drawing.Size(216, 16);
			this.OldPrice2Label.TabIndex = 5;
			// 
			// CashRecLabel
			// 
			this.CashRecLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.CashRecLabel.Location = new System.Drawing.Point(8, 184);
			this.CashRecLabel.Name = "CashRecLabel";
			this.CashRecLabel.Size = new System.Drawing.Size(136, 16);
			this.CashRecLabel.TabIndex = 6;
			this.CashRecLabel.Text = "Cash Received:";
			// 
			// CashRec2Label
			// 
			this.CashRec2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.CashRec2Label.Location = new System.Drawing.Point(152, 184);
			this.CashRec2Label.Name = "CashRec2Label";
			this.CashRec2Label.Size = new System.Drawing.Size(216, 16);
			this.CashRec2Label.TabIndex = 7;
			// 
			// CashDepLabel
			// 
			this.CashDepLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.CashDepLabel.Location = new System.Drawing.Point(8, 208);
			this.CashDepLabel.Name = "CashDepLabel";
			this.CashDepLabel.Size = new System.Drawing.Size(136, 16);
			this.CashDepLabel.TabIndex = 8;
			this.CashDepLabel.Text = "Cash Deposited To:";
			// 
			// CashDep2Label
			// 
			this.CashDep2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.CashDep2Label.Location = new System.Drawing.Point(152, 208);
			this.CashDep2Label.Name = "CashDep2Label";
			this.CashDep2Label.Size = new System.Drawing.Size(216, 16);
			this.CashDep2Label.TabIndex = 9;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.RemarksLabel.Location = new System.Drawing.Point(8, 232);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(136, 16);
			this.RemarksLabel.TabIndex = 10;
			this.RemarksLabel.Text = "Remarks:";
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Remarks2Label.Location = new System.Drawing.Point(152, 232);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(216, 16);
			this.Remarks2Label.TabIndex = 11;
			// 
			// SpinoffConfirm
			// 
			this.Controls.Add(this.securityGrid);
			this.Controls.Add(this.SecurityLabel);
			this.Controls.Add(this.Security2Label);
			this.Controls.Add(this.OldPriceLabel);
			this.Controls.Add(this.OldPrice2Label);
			this.Controls.Add(this.CashRecLabel);
			this.Controls.Add(this.CashRec2Label);
			this.Controls.Add(this.CashDepLabel);
			this.Controls.Add(this.CashDep2Label);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.Remarks2Label);
			this.Name = "SpinoffConfirm";
			this.Size = new System.Drawing.Size(384, 256);
			this.ResumeLayout(false);
		}

		private void stripedGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			// e.Row indexes MergerList directly; cells are matched to columns by reference.
			TransactionData.MergerStruct mStruct = (TransactionData.MergerStruct)data.MergerList[e.Row];

			// These are separate ifs matched by column reference; a column other than these three
			// leaves e.Value unchanged. Shares received are shown with plain ToString, while the
			// price goes through Format.Currency.
			if (e.Column == colNewSec)
				e.Value = tDelegate.GetSecurityName(mStruct.securityId);

			if (e.Column == colReceived)
				e.Value = mStruct.sharesReceived.ToString();

			if (e.Column == colPrice)
				e.Value = Format.Currency(mStruct.pricePerShare);
		}
	}
}
