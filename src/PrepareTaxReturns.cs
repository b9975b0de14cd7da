/*
 * Lists each club security beside a drop-down of tax categories and writes the chosen categories
 * back. Init adds one label and one combo box per security id to the scrolling panel, turning the
 * stored type and subtype into a list index. Save reads the id back from each SecType_ combo box
 * name, reverses that mapping and stores the result through Club.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using JalmeTro;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class PrepareTaxReturns : ClubContentControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PrepareTaxReturns() : base( null )
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Call this only once Club is available. Rows are placed 30 pixels apart by security id,
		/// so id 2 puts its label at y 64 and its combo box at y 70.
		/// </summary>
		public void Init()
		{
			this.SuspendLayout();
			foreach( int sec_id in base.Club.GetSecurityIdList() )
			{
				DesktopSecurity sec = base.Club.GetSecurityData( sec_id );
				Label lbl = new Label();
				lbl.Text = sec.cse_name;
				lbl.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
				lbl.Location = new System.Drawing.Point( 5, 4+(sec_id*30));
				lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				lbl.Name = "SecName_"+sec_id;
				lbl.Size = new System.Drawing.Size( 240, 32 );
				ComboBox cb = new ComboBox();
				cb.Items.AddRange(new object[] {
													   "Common Stock",
													   "REIT",
													   "Other Publicly Traded",
													   "Mutual Fund",
													   "Fixed Cash Investment"});
				cb.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
				cb.Location = new System.Drawing.Point(265, 10+(sec_id*30));
				cb.Name = "SecType_"+sec_id;
				cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				cb.Size = new System.Drawing.Size(160, 25);
				//set value
				if( sec.cse_type == 1 )
				{
					// Type 1 covers the first three entries: subtype 1 to 3 maps to index 0 to 2.
					cb.SelectedIndex = sec.cse_subtype-1;
				}
				else
				{
					// Other types shift up by one, so type 2 selects index 3 (Mutual Fund) and
					// type 3 selects index 4.
					cb.SelectedIndex = sec.cse_type+1;
				}
				this.panel1.Controls.Add(lbl);
				this.panel1.Controls.Add(cb);
			}
			this.ResumeLayout();
		}
		public void Save()
		{
			foreach( Control cb in this.panel1.Controls )
			{
				if( cb.Name.StartsWith("SecType") )
				{
					// The id comes from the name suffix set in Init; for example, SecType_7 gives
					// 7.
					int sec_id = int.Parse( cb.Name.Split('_')[1] );
					DesktopSecurity sec = base.Club.GetSecurityData( sec_id );
					ComboBox typeCB = (ComboBox)cb;
					// This reverses Init: index 0 to 2 gives type 1 with subtype index+1, while
					// index 4 gives type 3 with subtype 1.
					sec.cse_type = typeCB.SelectedIndex < 3 ? 1 : typeCB.SelectedIndex-1;
					sec.cse_subtype = typeCB.SelectedIndex < 3 ? typeCB.SelectedIndex+1 : 1;
					base.Club.SetSecurityData( sec_id, sec );
				}
				base.Club.Load();
			}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(464, 48);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please review your securities below, making sure that each security is of the corr" +
				"ect type.";
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Location = new System.Drawing.Point(16, 56);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(448, 184);
			this.panel1.TabIndex = 1;
			// 
			// PrepareTaxReturns
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label1);
			this.Name = "PrepareTaxReturns";
			this.Size = new System.Drawing.Size(480, 256);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
