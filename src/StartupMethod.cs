/*
 * Shows a page explaining the two ways to start a club's books, with one radio button for each;
 * callers read the choice through IsSwitchover.
 */
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class StartupMethod : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label PrintLabel;
		private System.Windows.Forms.Label SelectLabel;
		private System.Windows.Forms.Label SecondLabel;
		private System.Windows.Forms.Label FirstLabel;
		private System.Windows.Forms.RadioButton NewRadio;
		private System.Windows.Forms.RadioButton SwitchoverRadio;

		public StartupMethod()
		{


			InitializeComponent();
			

		}

		
		/// <summary>
		/// This is false both when the new-club option is chosen and when neither radio is checked,
		/// because no default is set.
		/// </summary>
		public bool IsSwitchover
		{
			get
			{
				return this.SwitchoverRadio.Checked;
			}
		}

		private void InitializeComponent()
		{
			this.PrintLabel = new System.Windows.Forms.Label();
			this.SelectLabel = new System.Windows.Forms.Label();
			this.SecondLabel = new System.Windows.Forms.Label();
			this.FirstLabel = new System.Windows.Forms.Label();
			this.NewRadio = new System.Windows.Forms.RadioButton();
			this.SwitchoverRadio = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// PrintLabel
			// 
			this.PrintLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.PrintLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.PrintLabel.Location = new System.Drawing.Point(0, 0);
			this.PrintLabel.Name = "PrintLabel";
			this.PrintLabel.Size = new System.Drawing.Size(288, 16);
			this.PrintLabel.TabIndex = 30;
			this.PrintLabel.Text = "Choose Startup Method";
			// 
			// SelectLabel
			// 
			this.SelectLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.SelectLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.SelectLabel.Location = new System.Drawing.Point(8, 264);
			this.SelectLabel.Name = "SelectLabel";
			this.SelectLabel.Size = new System.Drawing.Size(360, 16);
			this.SelectLabel.TabIndex = 34;
			this.SelectLabel.Text = "Select one of the following options, then click \"Next.\"";
			// 
			// SecondLabel
			// 
			this.SecondLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.SecondLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.SecondLabel.Location = new System.Drawing.Point(8, 96);
			this.SecondLabel.Name = "SecondLabel";
			this.SecondLabel.Size = new System.Drawing.Size(456, 152);
			this.SecondLabel.TabIndex = 33;
			this.SecondLabel.Text = @"If you are the treasurer of a club that has existed for several years, then you may have several years of data on paper or in a spreadsheet, and you may choose not to enter all the historical data into Club Accounting.  In this case, you may choose to use the Switchover Method instead.  The Switchover Method allows you to enter historical data from a specific starting point, such as transactions as they occur in your club.  Note that the Switchover Method will not allow for the calulation of correct return values for your portfolio and members.  However, you can later choose to enter more historical data and allow the program to generate accurate return figures.";
			// 
			// FirstLabel
			// 
			this.FirstLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.FirstLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.FirstLabel.Location = new System.Drawing.Point(8, 32);
			this.FirstLabel.Name = "FirstLabel";
			this.FirstLabel.Size = new System.Drawing.Size(440, 48);
			this.FirstLabel.TabIndex = 32;
			this.FirstLabel.Text = "If you are the treasurer of a club that is brand new (or only a few months old), t" +
				"hen you should enter all of your club\'s transactions into the software.";
			// 
			// NewRadio
			// 
			this.NewRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.NewRadio.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.NewRadio.Location = new System.Drawing.Point(48, 288);
			this.NewRadio.Name = "NewRadio";
			this.NewRadio.Size = new System.Drawing.Size(408, 32);
			this.NewRadio.TabIndex = 35;
			this.NewRadio.Text = "Our club is new, or I will enter all historical data into the software.";
			// 
			// SwitchoverRadio
			// 
			this.SwitchoverRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.SwitchoverRadio.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.SwitchoverRadio.Location = new System.Drawing.Point(48, 328);
			this.SwitchoverRadio.Name = "SwitchoverRadio";
			this.SwitchoverRadio.Size = new System.Drawing.Size(392, 32);
			this.SwitchoverRadio.TabIndex = 36;
			this.SwitchoverRadio.Text = "I will use the Switchover Method to enter beginning balances and partial historica" +
				"l data.";
			// 
			// StartupMethod
			// 
			this.Controls.Add(this.SwitchoverRadio);
			this.Controls.Add(this.NewRadio);
			this.Controls.Add(this.SelectLabel);
			this.Controls.Add(this.SecondLabel);
			this.Controls.Add(this.FirstLabel);
			this.Controls.Add(this.PrintLabel);
			this.Name = "StartupMethod";
			this.Size = new System.Drawing.Size(472, 376);
			this.ResumeLayout(false);

		}
	}
}
