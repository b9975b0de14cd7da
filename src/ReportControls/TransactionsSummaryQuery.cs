/*
 * Query page that collects a date range, a subtotal choice and a paper orientation, then replaces
 * itself in the host with the summary report. Static fields carry the last inputs over to the next
 * instance. Preview stores them just before the report is built, and the next constructor restores
 * each one once and then clears it. The two shortcut buttons fill in either the previous calendar
 * year or the current year to date, and both turn subtotals on.
 */
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// QueryControl for displaying a transactions summary report.
	/// </summary>
	internal class TransactionsSummaryQuery : ClubContentControl
	{
		#region Saved State

		/// <summary>
		/// SqlDateTime.Null and SqlBoolean.Null mean nothing is saved, so the constructor keeps its
		/// defaults.
		/// </summary>
		static SqlDateTime _savedStartDate  = SqlDateTime.Null;
		static SqlDateTime _savedEndDate    = SqlDateTime.Null;
		static SqlBoolean  _savedShowSubtotals    = SqlBoolean.Null;

		#endregion


		private ComboBox PaperCombo;
		private Label label6;
		private DateTimePicker EndDate;
		private DateTimePicker StartDate;
		private Label label3;
		private Label label2;
		private Button PreviewButton;
		private Label label1;
		private Button PrevFullYearButton;
		private Button YearToDateButton;
		private CheckBox SubtotalCheck;


		public TransactionsSummaryQuery( DesktopClub club )
			: base( club )
		{
			InitializeComponent();

			// The date starts as now and is passed by ref to ValuationDate.MostRecent, which may
			// replace it. The default range ends at that date and starts 42 days earlier.
			DateTime date = DateTime.Now;
			ValuationDate.MostRecent( Club, ref date );
			StartDate.Value  = date.AddDays( -42 );
			EndDate.Value    = date;
			SubtotalCheck.Checked   = false;
			// The index is set to 0 (Landscape) first, so GetReportOrientation receives 0 as the
			// current index.
			PaperCombo.SelectedIndex = 0;
			PaperCombo.SelectedIndex = club.GetReportOrientation( this, PaperCombo.SelectedIndex );

			// If we have visited this page before, set the values to where the user left them.
			if ( !_savedStartDate.IsNull )
			{
				StartDate.Value = _savedStartDate.Value;				
				// Clearing the saved value means it is applied only to the next visit.
				_savedStartDate = SqlDateTime.Null;
			}

			if ( !_savedEndDate.IsNull )
			{
				EndDate.Value = _savedEndDate.Value;
				_savedEndDate = SqlDateTime.Null;
			}

			if ( !_savedShowSubtotals.IsNull )
			{
				SubtotalCheck.Checked = _savedShowSubtotals.IsTrue;
				_savedShowSubtotals = SqlBoolean.Null;
			}
		}

		private void InitializeComponent()
		{
			this.PaperCombo = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.EndDate = new System.Windows.Forms.DateTimePicker();
			this.StartDate = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.PreviewButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SubtotalCheck = new System.Windows.Forms.CheckBox();
			this.PrevFullYearButton = new System.Windows.Forms.Button();
			this.YearToDateButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// PaperCombo
			// 
			this.PaperCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.PaperCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PaperCombo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.PaperCombo.Items.AddRange(new object[] {
															"Landscape",
															"Portrait"});
			this.PaperCombo.Location = new System.Drawing.Point(240, 149);
			this.PaperCombo.Name = "PaperCombo";
			this.PaperCombo.Size = new System.Drawing.Size(120, 26);
			this.PaperCombo.TabIndex = 3;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label6.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label6.Location = new System.Drawing.Point(-37, 144);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(271, 35);
			this.label6.TabIndex = 45;
			this.label6.Text = "Printer friendly paper orientation:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EndDate
			// 
			this.EndDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.EndDate.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.EndDate.Location = new System.Drawing.Point(240, 56);
			this.EndDate.Name = "EndDate";
			this.EndDate.Size = new System.Drawing.Size(120, 23);
			this.EndDate.TabIndex = 1;
			this.EndDate.Value = new System.DateTime(2005, 2, 3, 0, 0, 0, 0);
			// 
			// StartDate
			// 
			this.StartDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.StartDate.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.StartDate.Location = new System.Drawing.Point(240, 32);
			this.StartDate.Name = "StartDate";
			this.StartDate.Size = new System.Drawing.Size(120, 23);
			this.StartDate.TabIndex = 0;
			this.StartDate.Value = new System.DateTime(2005, 2, 3, 0, 0, 0, 0);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label3.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(32, 61);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(200, 16);
			this.label3.TabIndex = 44;
			this.label3.Text = "End Date:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(32, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 16);
			this.label2.TabIndex = 43;
			this.label2.Text = "Start Date:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// PreviewButton
			// 
			this.PreviewButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.PreviewButton.BackColor = System.Drawing.SystemColors.Control;
			this.PreviewButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.PreviewButton.Location = new System.Drawing.Point(207, 192);
			this.PreviewButton.Name = "PreviewButton";
			this.PreviewButton.Size = new System.Drawing.Size(76, 24);
			this.PreviewButton.TabIndex = 4;
			this.PreviewButton.Text = "Preview";
			this.PreviewButton.UseVisualStyleBackColor = false;
			this.PreviewButton.Click += new System.EventHandler(this.PreviewButton_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 24);
			this.label1.TabIndex = 2;
			this.label1.Text = "Create Transactions Summary Report";
			// 
			// SubtotalCheck
			// 
			this.SubtotalCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.SubtotalCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.SubtotalCheck.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.SubtotalCheck.Location = new System.Drawing.Point(16, 119);
			this.SubtotalCheck.Name = "SubtotalCheck";
			this.SubtotalCheck.Size = new System.Drawing.Size(238, 24);
			this.SubtotalCheck.TabIndex = 2;
			this.SubtotalCheck.Text = "Subtotal Tax Allocations:";
			this.SubtotalCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PrevFullYearButton
			// 
			this.PrevFullYearButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.PrevFullYearButton.BackColor = System.Drawing.SystemColors.Control;
			this.PrevFullYearButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.PrevFullYearButton.Location = new System.Drawing.Point(99, 89);
			this.PrevFullYearButton.Name = "PrevFullYearButton";
			this.PrevFullYearButton.Size = new System.Drawing.Size(133, 24);
			this.PrevFullYearButton.TabIndex = 46;
			this.PrevFullYearButton.Text = "Prev. Full Year";
			this.PrevFullYearButton.UseVisualStyleBackColor = false;
			this.PrevFullYearButton.Click += new System.EventHandler(this.PrevFullYearButton_Click);
			// 
			// YearToDateButton
			// 
			this.YearToDateButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.YearToDateButton.BackColor = System.Drawing.SystemColors.Control;
			this.YearToDateButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.YearToDateButton.Location = new System.Drawing.Point(240, 89);
			this.YearToDateButton.Name = "YearToDateButton";
			this.YearToDateButton.Size = new System.Drawing.Size(122, 24);
			this.YearToDateButton.TabIndex = 47;
			this.YearToDateButton.Text = "Year To Date";
			this.YearToDateButton.UseVisualStyleBackColor = false;
			this.YearToDateButton.Click += new System.EventHandler(this.YearToDateButton_Click);
			// 
			// TransactionsSummaryQuery
			// 
			this.Controls.Add(this.YearToDateButton);
			this.Controls.Add(this.PrevFullYearButton);
			this.Controls.Add(this.SubtotalCheck);
			this.Controls.Add(this.PaperCombo);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.EndDate);
			this.Controls.Add(this.StartDate);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.PreviewButton);
			this.Controls.Add(this.label1);
			this.HelpIndexKeyword = "Transaction Summary Report";
			this.Name = "TransactionsSummaryQuery";
			this.Section = ViewSection.Transactions;
			this.Size = new System.Drawing.Size(448, 254);
			this.ResumeLayout(false);

		}


		private void PreviewButton_Click(	object sender, 
												System.EventArgs e )
		{
			// Get the selected orientation.
			bool landscape = true;
			// The index follows the Items order: 0 is Landscape and 1 is Portrait.
			if ( PaperCombo.SelectedIndex == 1 )
			{
				landscape = false;
			}

			// Reset the time to the earliest possible time for the range
			StartDate.Value = new DateTime( StartDate.Value.Year, StartDate.Value.Month, StartDate.Value.Day ); 
			// YearToDate fills EndDate with the current time, so trimming it here turns, for
			// example, 14:30 on a day into midnight of that same day.
			EndDate.Value   = new DateTime( EndDate.Value.Year, EndDate.Value.Month, EndDate.Value.Day );

			// The orientation is stored before the query runs, so it is kept even if building the
			// report throws.
			Club.SetReportOrientation( this, PaperCombo.SelectedIndex );

			// Query and display the report.
			ReportProgressDialog progressDialog = null;
			try
			{
				progressDialog = new ReportProgressDialog();
				progressDialog.Show();
				progressDialog.Progress( 0.05, "Initializing Transactions Summary Report ..." );
				_savedEndDate             = EndDate.Value;
				_savedStartDate           = StartDate.Value;
				_savedShowSubtotals       = SubtotalCheck.Checked;
				// Assigning Host.Content swaps this page out for the report view. The progress
				// dialog is passed into the query so the query can report its progress.
				Host.Content = new TransactionsSummaryControl
					(
					Club, 
					new ReportsDelegate( Club ).GetTransactionsSummary
						( 
						StartDate.Value, 
						EndDate.Value, 
						SubtotalCheck.Checked, 
						progressDialog 
						),
					landscape
					);
			}
			finally
			{
				// The dialog is disposed whether the query succeeds or throws. The null check
				// covers a failure in the dialog's constructor.
				if ( progressDialog != null )
					progressDialog.Dispose();
			}
		}

		private void PrevFullYearButton_Click( object sender, EventArgs e )
		{
			// Covers the whole previous calendar year, so a click in 2024 gives 1 January to 31
			// December 2023.
			StartDate.Value = new DateTime( DateTime.Now.Year - 1, 1, 1 );
			EndDate.Value   = new DateTime( DateTime.Now.Year - 1, 12, 31 );
			SubtotalCheck.Checked = true;
		}

		private void YearToDateButton_Click( object sender, EventArgs e )
		{
			StartDate.Value = new DateTime( DateTime.Now.Year, 1, 1 );
			EndDate.Value   = DateTime.Now;
			SubtotalCheck.Checked = true;
		}
	}
}
