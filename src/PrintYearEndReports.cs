using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.Desktop.Controls
{
	/// <summary>
	/// The year-end wizard's "Print Year-End Reports" page: it tells which reports to print for the
	/// closed year (the wizard prints nothing itself), as the meeting wizard's print page does.
	/// </summary>
	internal class PrintYearEndReports : UserControl
	{
		private Label PrintLabel;

		public PrintYearEndReports()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.PrintLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// PrintLabel
			// 
			this.PrintLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.PrintLabel.Location = new System.Drawing.Point(48, 24);
			this.PrintLabel.Name = "PrintLabel";
			this.PrintLabel.Size = new System.Drawing.Size(376, 200);
			this.PrintLabel.TabIndex = 0;
			this.PrintLabel.Text = "You're ready to print the year-end reports for your club's records and tax return:\n\n"
				+ " -Allocation of Income and Expenses\n -Club Capital Gains\n -Security Dividends\n"
				+ " -Club Expenses\n -Valuation Statement";
			// 
			// PrintYearEndReports
			// 
			this.Controls.Add(this.PrintLabel);
			this.Name = "PrintYearEndReports";
			this.Size = new System.Drawing.Size(424, 224);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
