/*
 * Read-only summary of a stock split transaction for confirmation. The constructor builds the
 * designer layout, then fills the value labels from a TransactionData, using the
 * TransactionDelegate to turn security and account indices into names. Bold captions are
 * right-aligned ending at x 256, and values start at x 264.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlTypes;

using Core=JalmeTro.ClubAccounting;
using DB=JalmeTro.ClubAccounting.Database;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class StockSplitConfirm : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label CashDep2Label;
		private System.Windows.Forms.Label CashDepLabel;
		private System.Windows.Forms.Label Remarks2Label;
		private System.Windows.Forms.Label Security2Label;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label SecuirtyLabel;
		private System.Windows.Forms.Label TotalNum2Label;
		private System.Windows.Forms.Label TotalNumLabel;
		private System.Windows.Forms.Label CashIn2Label;
		private System.Windows.Forms.Label CashInLabel;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label TransactionLabel;


		/// <summary>
		/// InitializeComponent must run first, because it creates the labels that the following
		/// lines fill in.
		/// </summary>
		public StockSplitConfirm(TransactionData data,TransactionDelegate TDelegate)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// The "d" format gives the short date pattern of the current culture.
			DateLabel.Text			= data.Date.ToString("d");
			Security2Label.Text		= TDelegate.GetSecurityName(data.SecurityIndex);
			TotalNum2Label.Text		= data.SharesAfter.ToString();
			CashIn2Label.Text		= Core.Format.Currency(data.CashInLieu);
			CashDep2Label.Text		= TDelegate.GetAccountName(data.AccountIndex);
			Remarks2Label.Text		= data.Remarks;
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.CashDep2Label = new System.Windows.Forms.Label();
			this.CashDepLabel = new System.Windows.Forms.Label();
			this.Remarks2Label = new System.Windows.Forms.Label();
			this.Security2Label = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.SecuirtyLabel = new System.Windows.Forms.Label();
			this.TotalNum2Label = new System.Windows.Forms.Label();
			this.TotalNumLabel = new System.Windows.Forms.Label();
			this.CashIn2Label = new System.Windows.Forms.Label();
			this.CashInLabel = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.TransactionLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// CashDep2Label
			// 
			this.CashDep2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CashDep2Label.Location = new System.Drawing.Point(264, 104);
			this.CashDep2Label.Name = "CashDep2Label";
			this.CashDep2Label.Size = new System.Drawing.Size(184, 16);
			this.CashDep2Label.TabIndex = 61;
			this.CashDep2Label.Text = "location";
			this.CashDep2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CashDepLabel
			// 
			this.CashDepLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CashDepLabel.Location = new System.Drawing.Point(48, 104);
			this.CashDepLabel.Name = "CashDepLabel";
			this.CashDepLabel.Size = new System.Drawing.Size(208, 16);
			this.CashDepLabel.TabIndex = 60;
			this.CashDepLabel.Text = "Cash Deposited To:";
			this.CashDepLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Remarks2Label.Location = new System.Drawing.Point(264, 128);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(184, 16);
			this.Remarks2Label.TabIndex = 57;
			this.Remarks2Label.Text = "note";
			this.Remarks2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Security2Label
			// 
			this.Security2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Security2Label.Location = new System.Drawing.Point(264, 32);
			this.Security2Label.Name = "Security2Label";
			this.Security2Label.Size = new System.Drawing.Size(184, 16);
			this.Security2Label.TabIndex = 56;
			this.Security2Label.Text = "sec";
			this.Security2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RemarksLabel.Location = new System.Drawing.Point(48, 128);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(208, 16);
			this.RemarksLabel.TabIndex = 55;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SecuirtyLabel
			// 
			this.SecuirtyLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SecuirtyLabel.Location = new System.Drawing.Point(96, 32);
			this.SecuirtyLabel.Name = "SecuirtyLabel";
			this.SecuirtyLabel.Size = new System.Drawing.Size(160, 16);
			this.SecuirtyLabel.TabIndex = 54;
			this.SecuirtyLabel.Text = "Security:";
			this.SecuirtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TotalNum2Label
			// 
			this.TotalNum2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TotalNum2Label.Location = new System.Drawing.Point(264, 56);
			this.TotalNum2Label.Name = "TotalNum2Label";
			this.TotalNum2Label.Size = new System.Drawing.Size(184, 16);
			this.TotalNum2Label.TabIndex = 65;
			this.TotalNum2Label.Text = "num";
			this.TotalNum2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TotalNumLabel
			// 
			this.TotalNumLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TotalNumLabel.Location = new System.Drawing.Point(0, 56);
			this.TotalNumLabel.Name = "TotalNumLabel";
			this.TotalNumLabel.Size = new System.Drawing.Size(256, 16);
			this.TotalNumLabel.TabIndex = 64;
			this.TotalNumLabel.Text = "Shares After the Split:";
			this.TotalNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CashIn2Label
			// 
			this.CashIn2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CashIn2Label.Location = new System.Drawing.Point(264, 80);
			this.CashIn2Label.Name = "CashIn2Label";
			this.CashIn2Label.Size = new System.Drawing.Size(136, 16);
			this.CashIn2Label.TabIndex = 67;
			this.CashIn2Label.Text = "cash";
			this.CashIn2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CashInLabel
			// 
			this.CashInLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CashInLabel.Location = new System.Drawing.Point(-72, 80);
			this.CashInLabel.Name = "CashInLabel";
			this.CashInLabel.Size = new System.Drawing.Size(336, 16);
			this.CashInLabel.TabIndex = 66;
			this.CashInLabel.Text = "Cash Payment for Fractional Share:";
			this.CashInLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DateLabel
			// 
			this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DateLabel.Location = new System.Drawing.Point(264, 8);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(168, 16);
			this.DateLabel.TabIndex = 81;
			this.DateLabel.Text = "Date";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TransactionLabel
			// 
			this.TransactionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TransactionLabel.Location = new System.Drawing.Point(40, 8);
			this.TransactionLabel.Name = "TransactionLabel";
			this.TransactionLabel.Size = new System.Drawing.Size(216, 16);
			this.TransactionLabel.TabIndex = 80;
			this.TransactionLabel.Text = "Transaction Date:";
			this.TransactionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// StockSplitConfirm
			// 
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.TransactionLabel);
			this.Controls.Add(this.CashIn2Label);
			this.Controls.Add(this.CashInLabel);
			this.Controls.Add(this.TotalNum2Label);
			this.Controls.Add(this.TotalNumLabel);
			this.Controls.Add(this.CashDep2Label);
			this.Controls.Add(this.CashDepLabel);
			this.Controls.Add(this.Remarks2Label);
			this.Controls.Add(this.Security2Label);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.SecuirtyLabel);
			this.Name = "StockSplitConfirm";
			this.Size = new System.Drawing.Size(464, 168);
			this.ResumeLayout(false);

		}
	}
}
