/*
 * Builds the query form for the valuation statement report, with a report date taken from the
 * club's valuation dates, a start date for return calculations and a paper orientation. The
 * constructor fills both date lists and restores the previous choices. It warns when no valuation
 * exists or when the latest one is 31 or more days old. Preview checks the dates, saves the combo
 * indices and texts in static fields, fetches the data and puts the statement in the host. The two
 * date properties parse the combo text back into dates, with defaults when nothing usable is
 * selected.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;

	using JalmeTro.AppServices;
	using JalmeTro.ClubAccounting;
	using JalmeTro.ClubAccounting.Desktop;
	using JalmeTro.Mail;
	

	internal class ValuationStatementQuery : ClubContentControl
	{
		private System.Windows.Forms.ComboBox PaperCombo;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button PreviewButton;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox ValuationCombo;
		private System.Windows.Forms.ComboBox StartDateCombo;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// This date is filled by FirstTransactionDate, and the first start-date row shows it.
		/// </summary>
		private System.DateTime first_transaction_date;
		/// <summary>
		/// These are static so they outlive the form. Each index is kept with its text so
		/// SelectSaved can find the date again if the list has shifted.
		/// </summary>
		static private System.Data.SqlTypes.SqlInt32 _savedReportDate = System.Data.SqlTypes.SqlInt32.Null;
		static private System.Data.SqlTypes.SqlInt32 _savedStartDate = System.Data.SqlTypes.SqlInt32.Null;
		static private string _savedReportDateText = null;
		static private string _savedStartDateText = null;

		public ValuationStatementQuery(DesktopClub club) : base(club)
		{
			InitializeComponent();

			// Display the EndDates to selectable objects
			ArrayList dates = ValuationDate.GetValuationDates(club);
			foreach (DateTime d in dates)
				ValuationCombo.Items.Add(d.ToString("d"));

			if (ValuationCombo.Items.Count > 0)
				ValuationCombo.SelectedIndex = 0;

			first_transaction_date = DateTime.Now;
			AccountingBusinessLogic.FirstTransactionDate(club, ref first_transaction_date);
			
			// The first start date stands for the first transaction date; StartDate subtracts one day from it so the gain includes that day's amount.
			StartDateCombo.Items.Add(first_transaction_date.ToString("d"));
			// Valuation dates are added in reverse. With dates[0] as the latest, the start list
			// runs from oldest to newest after the first-transaction row.
			for (int i = dates.Count - 1; i >= 0; i--)
			{			
				DateTime d = (DateTime) dates[i];
				StartDateCombo.Items.Add( d.ToString("d") );
			}

			StartDateCombo.SelectedIndex = 0;

			PaperCombo.SelectedIndex = 0;
			PaperCombo.SelectedIndex = club.GetReportOrientation( this, PaperCombo.SelectedIndex);

			if (dates.Count == 0)
			{
				MessageBox.Show("You don't have any valuations entered.  Please "
					+ "make sure to run a valuation every month.");
			}
			else
			{
				DateTime lastValuation = (DateTime) dates[0];
				TimeSpan span = DateTime.Now - lastValuation;
				
				// For example, a last valuation 40 days ago gives 40 ≥ 31, so the reminder shows.
				// The reminder is skipped when returning from a preview, because _savedStartDate
				// is then set.
				if (Math.Abs(span.Days) >= 31 && _savedStartDate.IsNull)
				{
					MessageBox.Show("Before you run a valuation statement, please note that your last valuation\n" + 
						"was on " + lastValuation.ToShortDateString() +
						". Please make sure to run a valuation every month.");
				}
			}

			// Hiding the start combo leaves index 0 selected, so StartDate falls back to the day
			// before the first transaction.
			label4.Visible = StartDateCombo.Visible = club.AppOptions.ShowCompoundAnnualReturn;
			
			if (!_savedStartDate.IsNull)
			{
				SelectSaved(StartDateCombo, _savedStartDate.Value, _savedStartDateText);
				_savedStartDate = System.Data.SqlTypes.SqlInt32.Null;
			}

			if (!_savedReportDate.IsNull)
			{
				SelectSaved(ValuationCombo, _savedReportDate.Value, _savedReportDateText);
				_savedReportDate = System.Data.SqlTypes.SqlInt32.Null;
			}
		}

		/// <summary>
		/// Selects the saved index while it still shows the saved date (the valuation list is
		/// unchanged since the preview); otherwise the saved date text is looked up instead.
		/// </summary>
		private static void SelectSaved(ComboBox combo, int index, string text)
		{
			// For example, if saved index 2 now shows a different text, it is replaced by the
			// index of the exact match. If the text is gone (-1), the combo keeps its current
			// selection.
			if (index < 0 || index >= combo.Items.Count || (string) combo.Items[index] != text)
				index = combo.FindStringExact(text);
			if (index >= 0)
				combo.SelectedIndex = index;
		}

		private void InitializeComponent()
		{
			this.PaperCombo = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.PreviewButton = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ValuationCombo = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.StartDateCombo = new System.Windows.Forms.ComboBox();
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
			this.PaperCombo.Location = new System.Drawing.Point(310, 136);
			this.PaperCombo.Name = "PaperCombo";
			this.PaperCombo.Size = new System.Drawing.Size(121, 26);
			this.PaperCombo.TabIndex = 3;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label5.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label5.Location = new System.Drawing.Point(0, 136);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(302, 26);
			this.label5.TabIndex = 41;
			this.label5.Text = "Printer friendly paper orientation:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// PreviewButton
			// 
			this.PreviewButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.PreviewButton.BackColor = System.Drawing.SystemColors.Control;
			this.PreviewButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.PreviewButton.Location = new System.Drawing.Point(270, 176);
			this.PreviewButton.Name = "PreviewButton";
			this.PreviewButton.Size = new System.Drawing.Size(90, 24);
			this.PreviewButton.TabIndex = 4;
			this.PreviewButton.Text = "Preview";
			this.PreviewButton.UseVisualStyleBackColor = false;
			this.PreviewButton.Click += new System.EventHandler(this.PreviewButton_Click);
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.button1.Location = new System.Drawing.Point(366, 200);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(64, 24);
			this.button1.TabIndex = 5;
			this.button1.Text = "Reset";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Visible = false;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(94, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(208, 16);
			this.label4.TabIndex = 37;
			this.label4.Text = "Start Return Calculations From:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label3.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(206, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 23);
			this.label3.TabIndex = 36;
			this.label3.Text = "Report Date:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.label3.Visible = false;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(60, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(325, 38);
			this.label1.TabIndex = 33;
			this.label1.Text = "Create Valuation Statement Report";
			// 
			// ValuationCombo
			// 
			this.ValuationCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.ValuationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ValuationCombo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.ValuationCombo.Location = new System.Drawing.Point(310, 72);
			this.ValuationCombo.Name = "ValuationCombo";
			this.ValuationCombo.Size = new System.Drawing.Size(121, 26);
			this.ValuationCombo.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(110, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(192, 26);
			this.label2.TabIndex = 43;
			this.label2.Text = "Report Date:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// StartDateCombo
			// 
			this.StartDateCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.StartDateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StartDateCombo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.StartDateCombo.Location = new System.Drawing.Point(310, 104);
			this.StartDateCombo.Name = "StartDateCombo";
			this.StartDateCombo.Size = new System.Drawing.Size(121, 26);
			this.StartDateCombo.TabIndex = 44;
			// 
			// ValuationStatementQuery
			// 
			this.Controls.Add(this.StartDateCombo);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ValuationCombo);
			this.Controls.Add(this.PaperCombo);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.PreviewButton);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.HelpIndexKeyword = "Valuation Statement Report";
			this.Name = "ValuationStatementQuery";
			this.Section = ViewSection.Valuations;
			this.Size = new System.Drawing.Size(524, 298);
			this.ResumeLayout(false);

		}

		private void PreviewButton_Click(object sender, System.EventArgs e)
		{
			if (ValuationCombo.Items.Count == 0)
			{
				MessageBox.Show(this, "Your club's data currently contains no information to display this page.");
				return;
			}

			// The parsed dates are compared, so a start date after the report date is refused
			// before any data is fetched.
			if (StartDate > ReportDate)
			{
				MessageBox.Show("Start Return Calculations From date must be before the Report date");
				return;
			}


			Club.SetReportOrientation(this, PaperCombo.SelectedIndex);
					

			using (ReportProgressDialog dlg = new ReportProgressDialog())
			{
				dlg.Show();
				dlg.Progress(0.05, "Initializing Valuation Statement Report ...");

				_savedReportDate = ValuationCombo.SelectedIndex;
				_savedStartDate = StartDateCombo.SelectedIndex;
				_savedReportDateText = (string) ValuationCombo.SelectedItem;
				_savedStartDateText = (string) StartDateCombo.SelectedItem;

				ReportsDelegate reports = new ReportsDelegate(Club);
				DataSet data = reports.GetValuationStatementData(ReportDate, StartDate, dlg);

				Host.Content = new ValuationStatementControl(data, Club, PaperCombo.SelectedIndex == 0);
			}
		}
		
		private DateTime ReportDate
		{
			get
			{
				if (ValuationCombo.SelectedIndex >= 0)
				{
					// Items were written with the "d" pattern in the current culture, so parsing
					// with the same pattern and culture reads them back.
					return DateTime.ParseExact( (string) ValuationCombo.SelectedItem, "d", System.Globalization.CultureInfo.CurrentCulture);
				}
				else
				{
					return DateTime.Now;
				}
			}
		}
		
		private DateTime StartDate
		{
			get
			{
				// Index 0 is the first-transaction row and -1 means no choice. Both return
				// first_transaction_date minus one day, so 3/15 becomes 3/14.
				if (StartDateCombo.SelectedIndex > 0)
				{
					return DateTime.ParseExact( (string) StartDateCombo.SelectedItem, "d", System.Globalization.CultureInfo.CurrentCulture);
				} 
				else
				{
					return first_transaction_date.AddDays(-1);
				}
			}
		}

	}
}
