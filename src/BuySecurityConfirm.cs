/*
 * Shows a security purchase read-only as bold captions on the left and values on the right. The
 * constructor sets every value label once from the TransactionData, and from the
 * TransactionDelegate for the account and security names. Nothing refreshes the labels later, so
 * showing a changed purchase needs a new instance.
 */
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Read-only summary of a security purchase, shown in FormConfirm before it is saved; the
	/// labels are filled once, at construction.
	/// </summary>
	internal class BuySecurityConfirm : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Most fields pair a caption (e.g. SharesLabel) with a value ending in 2 (Shares2Label).
		/// The account differs: label2 is its caption and AccountLabel holds the name, and
		/// DateLabel holds the date under TransactionLabel.
		/// </summary>
		private System.Windows.Forms.Label TransactionLabel;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label AccountLabel;
		private System.Windows.Forms.Label SecurityLabel;
		private System.Windows.Forms.Label Security2Label;
		private System.Windows.Forms.Label SharesLabel;
		private System.Windows.Forms.Label Shares2Label;
		private System.Windows.Forms.Label PriceLabel;
		private System.Windows.Forms.Label Price2Label;
		private System.Windows.Forms.Label NetTotalLabel;
		private System.Windows.Forms.Label NetTotal2Label;
		private System.Windows.Forms.Label CommissionLabel;
		private System.Windows.Forms.Label Commission2Label;
		private System.Windows.Forms.Label ServiceLabel;
		private System.Windows.Forms.Label Service2Label;
		private System.Windows.Forms.Label TotalLabel;
		private System.Windows.Forms.Label Total2Label;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label Remarks2Label;

		/// <param name="data">the purchase to show</param>
		/// <param name="TDelegate">for the security name and the account name</param>
		public BuySecurityConfirm(TransactionData data, TransactionDelegate TDelegate)
		{
			InitializeComponent();

			// "d" is the current culture's short date. Names are looked up by index, money fields
			// go through Format.Currency, and the share count uses plain ToString.
			this.DateLabel.Text = data.Date.ToString("d");
			this.AccountLabel.Text = TDelegate.GetAccountName(data.AccountIndex);
			this.Security2Label.Text = TDelegate.GetSecurityName(data.SecurityIndex);
			this.Shares2Label.Text = data.NumShares.ToString();
			this.Price2Label.Text = Format.Currency(data.PricePerShare);
			this.NetTotal2Label.Text = Format.Currency(data.NetTotal);
			this.Commission2Label.Text = Format.Currency(data.Commission);
			this.Service2Label.Text = Format.Currency(data.ServiceCharge);
			this.Total2Label.Text = Format.Currency(data.Total);
			this.Remarks2Label.Text = data.Remarks;
		}

		/// <summary>
		/// Value labels have UseMnemonic off, so an "&amp;" in a name or remark shows as written
		/// and does not become an access key.
		/// </summary>
		private void InitializeComponent()
		{
			this.TransactionLabel = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.AccountLabel = new System.Windows.Forms.Label();
			this.SecurityLabel = new System.Windows.Forms.Label();
			this.Security2Label = new System.Windows.Forms.Label();
			this.SharesLabel = new System.Windows.Forms.Label();
			this.Shares2Label = new System.Windows.Forms.Label();
			this.PriceLabel = new System.Windows.Forms.Label();
			this.Price2Label = new System.Windows.Forms.Label();
			this.NetTotalLabel = new System.Windows.Forms.Label();
			this.NetTotal2Label = new System.Windows.Forms.Label();
			this.CommissionLabel = new System.Windows.Forms.Label();
			this.Commission2Label = new System.Windows.Forms.Label();
			this.ServiceLabel = new System.Windows.Forms.Label();
			this.Service2Label = new System.Windows.Forms.Label();
			this.TotalLabel = new System.Windows.Forms.Label();
			this.Total2Label = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.Remarks2Label = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// TransactionLabel
			// 
			this.TransactionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.TransactionLabel.Location = new System.Drawing.Point(0, 8);
			this.TransactionLabel.Name = "TransactionLabel";
			this.TransactionLabel.Size = new System.Drawing.Size(168, 16);
			this.TransactionLabel.TabIndex = 0;
			this.TransactionLabel.Text = "Transaction Date:";
			this.TransactionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DateLabel
			// 
			this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.DateLabel.Location = new System.Drawing.Point(176, 8);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(160, 16);
			this.DateLabel.TabIndex = 1;
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DateLabel.UseMnemonic = false;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(0, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(168, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Account:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AccountLabel
			// 
			this.AccountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AccountLabel.Location = new System.Drawing.Point(176, 32);
			this.AccountLabel.Name = "AccountLabel";
			this.AccountLabel.Size = new System.Drawing.Size(160, 16);
			this.AccountLabel.TabIndex = 3;
			this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AccountLabel.UseMnemonic = false;
			// 
			// SecurityLabel
			// 
			this.SecurityLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.SecurityLabel.Location = new System.Drawing.Point(0, 56);
			this.SecurityLabel.Name = "SecurityLabel";
			this.SecurityLabel.Size = new System.Drawing.Size(168, 16);
			this.SecurityLabel.TabIndex = 4;
			this.SecurityLabel.Text = "Security:";
			this.SecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Security2Label
			// 
			this.Security2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Security2Label.Location = new System.Drawing.Point(176, 56);
			this.Security2Label.Name = "Security2Label";
			this.Security2Label.Size = new System.Drawing.Size(160, 16);
			this.Security2Label.TabIndex = 5;
			this.Security2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Security2Label.UseMnemonic = false;
			// 
			// SharesLabel
			// 
			this.SharesLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.SharesLabel.Location = new System.Drawing.Point(0, 80);
			this.SharesLabel.Name = "SharesLabel";
			this.SharesLabel.Size = new System.Drawing.Size(168, 16);
			this.SharesLabel.TabIndex = 6;
			this.SharesLabel.Text = "Shares Bought:";
			this.SharesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Shares2Label
			// 
			this.Shares2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Shares2Label.Location = new System.Drawing.Point(176, 80);
			this.Shares2Label.Name = "Shares2Label";
			this.Shares2Label.Size = new System.Drawing.Size(160, 16);
			this.Shares2Label.TabIndex = 7;
			this.Shares2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Shares2Label.UseMnemonic = false;
			// 
			// PriceLabel
			// 
			this.PriceLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.PriceLabel.Location = new System.Drawing.Point(0, 104);
			this.PriceLabel.Name = "PriceLabel";
			this.PriceLabel.Size = new System.Drawing.Size(168, 16);
			this.PriceLabel.TabIndex = 8;
			this.PriceLabel.Text = "Price per Share:";
			this.PriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Price2Label
			// 
			this.Price2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Price2Label.Location = new System.Drawing.Point(176, 104);
			this.Price2Label.Name = "Price2Label";
			this.Price2Label.Size = new System.Drawing.Size(160, 16);
			this.Price2Label.TabIndex = 9;
			this.Price2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Price2Label.UseMnemonic = false;
			// 
			// NetTotalLabel
			// 
			this.NetTotalLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.NetTotalLabel.Location = new System.Drawing.Point(0, 128);
			this.NetTotalLabel.Name = "NetTotalLabel";
			this.NetTotalLabel.Size = new System.Drawing.Size(168, 16);
			this.NetTotalLabel.TabIndex = 10;
			this.NetTotalLabel.Text = "Net Total of Purchase:";
			this.NetTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NetTotal2Label
			// 
			this.NetTotal2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.NetTotal2Label.Location = new System.Drawing.Point(176, 128);
			this.NetTotal2Label.Name = "NetTotal2Label";
			this.NetTotal2Label.Size = new System.Drawing.Size(160, 16);
			this.NetTotal2Label.TabIndex = 11;
			this.NetTotal2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.NetTotal2Label.UseMnemonic = false;
			// 
			// CommissionLabel
			// 
			this.CommissionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.CommissionLabel.Location = new System.Drawing.Point(0, 152);
			this.CommissionLabel.Name = "CommissionLabel";
			this.CommissionLabel.Size = new System.Drawing.Size(168, 16);
			this.CommissionLabel.TabIndex = 12;
			this.CommissionLabel.Text = "Commission:";
			this.CommissionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Commission2Label
			// 
			this.Commission2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Commission2Label.Location = new System.Drawing.Point(176, 152);
			this.Commission2Label.Name = "Commission2Label";
			this.Commission2Label.Size = new System.Drawing.Size(160, 16);
			this.Commission2Label.TabIndex = 13;
			this.Commission2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Commission2Label.UseMnemonic = false;
			// 
			// ServiceLabel
			// 
			this.ServiceLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.ServiceLabel.Location = new System.Drawing.Point(0, 176);
			this.ServiceLabel.Name = "ServiceLabel";
			this.ServiceLabel.Size = new System.Drawing.Size(168, 16);
			this.ServiceLabel.TabIndex = 14;
			this.ServiceLabel.Text = "Service Charge:";
			this.ServiceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Service2Label
			// 
			this.Service2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Service2Label.Location = new System.Drawing.Point(176, 176);
			this.Service2Label.Name = "Service2Label";
			this.Service2Label.Size = new System.Drawing.Size(160, 16);
			this.Service2Label.TabIndex = 15;
			this.Service2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Service2Label.UseMnemonic = false;
			// 
			// TotalLabel
			// 
			this.TotalLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.TotalLabel.Location = new System.Drawing.Point(0, 200);
			this.TotalLabel.Name = "TotalLabel";
			this.TotalLabel.Size = new System.Drawing.Size(168, 16);
			this.TotalLabel.TabIndex = 16;
			this.TotalLabel.Text = "Total of Purchase:";
			this.TotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Total2Label
			// 
			this.Total2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Total2Label.Location = new System.Drawing.Point(176, 200);
			this.Total2Label.Name = "Total2Label";
			this.Total2Label.Size = new System.Drawing.Size(160, 16);
			this.Total2Label.TabIndex = 17;
			this.Total2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Total2Label.UseMnemonic = false;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.RemarksLabel.Location = new System.Drawing.Point(0, 224);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(168, 16);
			this.RemarksLabel.TabIndex = 18;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Remarks2Label.Location = new System.Drawing.Point(176, 224);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(160, 16);
			this.Remarks2Label.TabIndex = 19;
			this.Remarks2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Remarks2Label.UseMnemonic = false;
			// 
			// BuySecurityConfirm
			// 
			this.Controls.Add(this.TransactionLabel);
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.AccountLabel);
			this.Controls.Add(this.SecurityLabel);
			this.Controls.Add(this.Security2Label);
			this.Controls.Add(this.SharesLabel);
			this.Controls.Add(this.Shares2Label);
			this.Controls.Add(this.PriceLabel);
			this.Controls.Add(this.Price2Label);
			this.Controls.Add(this.NetTotalLabel);
			this.Controls.Add(this.NetTotal2Label);
			this.Controls.Add(this.CommissionLabel);
			this.Controls.Add(this.Commission2Label);
			this.Controls.Add(this.ServiceLabel);
			this.Controls.Add(this.Service2Label);
			this.Controls.Add(this.TotalLabel);
			this.Controls.Add(this.Total2Label);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.Remarks2Label);
			this.Name = "BuySecurityConfirm";
			this.Size = new System.Drawing.Size(352, 248);
			this.ResumeLayout(false);
		}
	}
}
