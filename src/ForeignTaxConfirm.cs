/*
 * Shows a read-only summary of a foreign tax transaction. The constructor copies the date, the
 * security name looked up through the delegate, the tax amount as currency, the dividend and the
 * remarks into the value labels. The other labels are fixed captions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class ForeignTaxConfirm : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label Remarks2Label;
		private System.Windows.Forms.Label Security2Label;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label SecuirtyLabel;
		private System.Windows.Forms.Label DividendLabel;
		private System.Windows.Forms.Label Dividend2Label;
		private System.Windows.Forms.Label TaxLabel;
		private System.Windows.Forms.Label Tax2Label;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label label4;

		public ForeignTaxConfirm(TransactionData data, TransactionDelegate TDelegate)
		{
			InitializeComponent();

			// "d" is the current culture's short date pattern.
			DateLabel.Text = data.Date.ToString("d");
			Security2Label.Text = TDelegate.GetSecurityName(data.SecurityIndex);
			Tax2Label.Text = Format.Currency(data.Amount);
			Dividend2Label.Text = data.Dividend.ToString();
			Remarks2Label.Text = data.Remarks;
		}



		private void InitializeComponent()
		{
			this.Remarks2Label = new System.Windows.Forms.Label();
			this.Security2Label = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.SecuirtyLabel = new System.Windows.Forms.Label();
			this.DividendLabel = new System.Windows.Forms.Label();
			this.Dividend2Label = new System.Windows.Forms.Label();
			this.TaxLabel = new System.Windows.Forms.Label();
			this.Tax2Label = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Remarks2Label.Location = new System.Drawing.Point(128, 104);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(184, 16);
			this.Remarks2Label.TabIndex = 48;
			this.Remarks2Label.Text = "note";
			// 
			// Security2Label
			// 
			this.Security2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Security2Label.Location = new System.Drawing.Point(128, 32);
			this.Security2Label.Name = "Security2Label";
			this.Security2Label.Size = new System.Drawing.Size(184, 16);
			this.Security2Label.TabIndex = 47;
			this.Security2Label.Text = "sec";
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RemarksLabel.Location = new System.Drawing.Point(24, 104);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(96, 16);
			this.RemarksLabel.TabIndex = 46;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SecuirtyLabel
			// 
			this.SecuirtyLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SecuirtyLabel.Location = new System.Drawing.Point(8, 32);
			this.SecuirtyLabel.Name = "SecuirtyLabel";
			this.SecuirtyLabel.Size = new System.Drawing.Size(112, 16);
			this.SecuirtyLabel.TabIndex = 45;
			this.SecuirtyLabel.Text = "Security:";
			this.SecuirtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DividendLabel
			// 
			this.DividendLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DividendLabel.Location = new System.Drawing.Point(16, 80);
			this.DividendLabel.Name = "DividendLabel";
			this.DividendLabel.Size = new System.Drawing.Size(104, 16);
			this.DividendLabel.TabIndex = 128;
			this.DividendLabel.Text = "Dividend:";
			this.DividendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Dividend2Label
			// 
			this.Dividend2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Dividend2Label.Location = new System.Drawing.Point(128, 80);
			this.Dividend2Label.Name = "Dividend2Label";
			this.Dividend2Label.Size = new System.Drawing.Size(184, 16);
			this.Dividend2Label.TabIndex = 130;
			this.Dividend2Label.Text = "dividend amount";
			// 
			// TaxLabel
			// 
			this.TaxLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TaxLabel.Location = new System.Drawing.Point(16, 56);
			this.TaxLabel.Name = "TaxLabel";
			this.TaxLabel.Size = new System.Drawing.Size(104, 16);
			this.TaxLabel.TabIndex = 129;
			this.TaxLabel.Text = "Tax Paid:";
			this.TaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Tax2Label
			// 
			this.Tax2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Tax2Label.Location = new System.Drawing.Point(128, 56);
			this.Tax2Label.Name = "Tax2Label";
			this.Tax2Label.Size = new System.Drawing.Size(184, 16);
			this.Tax2Label.TabIndex = 131;
			this.Tax2Label.Text = "tax paid";
			// 
			// DateLabel
			// 
			this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.DateLabel.Location = new System.Drawing.Point(128, 8);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(168, 16);
			this.DateLabel.TabIndex = 135;
			this.DateLabel.Text = "date";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(-16, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(136, 16);
			this.label4.TabIndex = 134;
			this.label4.Text = "Trans. Date:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ForeignTaxConfirm
			// 
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.Tax2Label);
			this.Controls.Add(this.Dividend2Label);
			this.Controls.Add(this.TaxLabel);
			this.Controls.Add(this.DividendLabel);
			this.Controls.Add(this.Remarks2Label);
			this.Controls.Add(this.Security2Label);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.SecuirtyLabel);
			this.Name = "ForeignTaxConfirm";
			this.Size = new System.Drawing.Size(320, 168);
			this.ResumeLayout(false);

		}
	}
}
