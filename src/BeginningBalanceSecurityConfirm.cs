/*
 * Shows one beginning-balance security transaction as read-only text, with bold captions on the
 * left and value labels on the right, filled once from a TransactionData and a delegate that
 * resolves the security name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class BeginningBalanceSecurityConfirm : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label TransactionLabel;
		private System.Windows.Forms.Label SecuirtyLabel;
		private System.Windows.Forms.Label SharesLabel;
		private System.Windows.Forms.Label SaleLabel;
		private System.Windows.Forms.Label ProceedsLabel;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label Remarks2Label;
		private System.Windows.Forms.Label Proceeds2Label;
		private System.Windows.Forms.Label Sale2Label;
		private System.Windows.Forms.Label Shares2Label;
		private System.Windows.Forms.Label Security2Label;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label AcqDateLabel;
		private System.Windows.Forms.Label label2;

		/// <summary>
		/// InitializeComponent must run first because the value labels are null until it creates
		/// them; the placeholder texts are then overwritten.
		/// </summary>
		public BeginningBalanceSecurityConfirm(TransactionData data, TransactionDelegate TDelegate)
		{
			InitializeComponent();

			DateLabel.Text = data.Date.ToString("d");
			// The Acquisition Date row shows ExDivDate, in the current culture's short date
			// pattern ("d").
			AcqDateLabel.Text = data.ExDivDate.ToString("d");
			Remarks2Label.Text = data.Remarks;
			Security2Label.Text = TDelegate.GetSecurityName(data.SecurityIndex);
			Sale2Label.Text = Format.Currency(data.PricePerShare);
			Proceeds2Label.Text = Format.Currency(data.Total);
			Shares2Label.Text = data.NumShares.ToString();
		}

		/// <summary>
		/// Every caption's right edge is at x=144 (for example -8 + 152), values start at x=160,
		/// and rows are 24 pixels apart.
		/// </summary>
		private void InitializeComponent()
		{
			this.TransactionLabel = new System.Windows.Forms.Label();
			this.SecuirtyLabel = new System.Windows.Forms.Label();
			this.SharesLabel = new System.Windows.Forms.Label();
			this.SaleLabel = new System.Windows.Forms.Label();
			this.ProceedsLabel = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.Remarks2Label = new System.Windows.Forms.Label();
			this.Proceeds2Label = new System.Windows.Forms.Label();
			this.Sale2Label = new System.Windows.Forms.Label();
			this.Shares2Label = new System.Windows.Forms.Label();
			this.Security2Label = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.AcqDateLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// TransactionLabel
			// 
			this.TransactionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.TransactionLabel.Location = new System.Drawing.Point(0, 8);
			this.TransactionLabel.Name = "TransactionLabel";
			this.TransactionLabel.Size = new System.Drawing.Size(144, 16);
			this.TransactionLabel.TabIndex = 0;
			this.TransactionLabel.Text = "Transaction Date:";
			this.TransactionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SecuirtyLabel
			// 
			this.SecuirtyLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.SecuirtyLabel.Location = new System.Drawing.Point(8, 56);
			this.SecuirtyLabel.Name = "SecuirtyLabel";
			this.SecuirtyLabel.Size = new System.Drawing.Size(136, 16);
			this.SecuirtyLabel.TabIndex = 1;
			this.SecuirtyLabel.Text = "Security:";
			this.SecuirtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SharesLabel
			// 
			this.SharesLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.SharesLabel.Location = new System.Drawing.Point(32, 80);
			this.SharesLabel.Name = "SharesLabel";
			this.SharesLabel.Size = new System.Drawing.Size(112, 16);
			this.SharesLabel.TabIndex = 2;
			this.SharesLabel.Text = "Shares:";
			this.SharesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SaleLabel
			// 
			this.SaleLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.SaleLabel.Location = new System.Drawing.Point(0, 104);
			this.SaleLabel.Name = "SaleLabel";
			this.SaleLabel.Size = new System.Drawing.Size(144, 16);
			this.SaleLabel.TabIndex = 3;
			this.SaleLabel.Text = "Price per share:";
			this.SaleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ProceedsLabel
			// 
			this.ProceedsLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.ProceedsLabel.Location = new System.Drawing.Point(-8, 128);
			this.ProceedsLabel.Name = "ProceedsLabel";
			this.ProceedsLabel.Size = new System.Drawing.Size(152, 16);
			this.ProceedsLabel.TabIndex = 5;
			this.ProceedsLabel.Text = "Total of Purchase:";
			this.ProceedsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.RemarksLabel.Location = new System.Drawing.Point(32, 152);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(112, 16);
			this.RemarksLabel.TabIndex = 7;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Remarks2Label.Location = new System.Drawing.Point(160, 152);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(144, 16);
			this.Remarks2Label.TabIndex = 15;
			this.Remarks2Label.Text = "note";
			this.Remarks2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Proceeds2Label
			// 
			this.Proceeds2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Proceeds2Label.Location = new System.Drawing.Point(160, 128);
			this.Proceeds2Label.Name = "Proceeds2Label";
			this.Proceeds2Label.Size = new System.Drawing.Size(144, 16);
			this.Proceeds2Label.TabIndex = 13;
			this.Proceeds2Label.Text = "proceeds";
			this.Proceeds2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Sale2Label
			// 
			this.Sale2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Sale2Label.Location = new System.Drawing.Point(160, 104);
			this.Sale2Label.Name = "Sale2Label";
			this.Sale2Label.Size = new System.Drawing.Size(144, 16);
			this.Sale2Label.TabIndex = 11;
			this.Sale2Label.Text = "price";
			this.Sale2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Shares2Label
			// 
			this.Shares2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Shares2Label.Location = new System.Drawing.Point(160, 80);
			this.Shares2Label.Name = "Shares2Label";
			this.Shares2Label.Size = new System.Drawing.Size(144, 16);
			this.Shares2Label.TabIndex = 10;
			this.Shares2Label.Text = "num";
			this.Shares2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Security2Label
			// 
			this.Security2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Security2Label.Location = new System.Drawing.Point(160, 56);
			this.Security2Label.Name = "Security2Label";
			this.Security2Label.Size = new System.Drawing.Size(144, 16);
			this.Security2Label.TabIndex = 9;
			this.Security2Label.Text = "sec";
			this.Security2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DateLabel
			// 
			this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.DateLabel.Location = new System.Drawing.Point(160, 8);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(144, 16);
			this.DateLabel.TabIndex = 8;
			this.DateLabel.Text = "Date";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AcqDateLabel
			// 
			this.AcqDateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AcqDateLabel.Location = new System.Drawing.Point(160, 32);
			this.AcqDateLabel.Name = "AcqDateLabel";
			this.AcqDateLabel.Size = new System.Drawing.Size(144, 16);
			this.AcqDateLabel.TabIndex = 17;
			this.AcqDateLabel.Text = "Date";
			this.AcqDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(0, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(144, 16);
			this.label2.TabIndex = 16;
			this.label2.Text = "Acquisition Date:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BeginningBalanceSecurityConfirm
			// 
			this.Controls.Add(this.AcqDateLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Remarks2Label);
			this.Controls.Add(this.Proceeds2Label);
			this.Controls.Add(this.Sale2Label);
			this.Controls.Add(this.Shares2Label);
			this.Controls.Add(this.Security2Label);
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.ProceedsLabel);
			this.Controls.Add(this.SaleLabel);
			this.Controls.Add(this.SharesLabel);
			this.Controls.Add(this.SecuirtyLabel);
			this.Controls.Add(this.TransactionLabel);
			this.Name = "BeginningBalanceSecurityConfirm";
			this.Size = new System.Drawing.Size(320, 232);
			this.ResumeLayout(false);
		}
	}
}
