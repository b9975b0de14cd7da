/*
 * Collects a date range and a paper orientation for the complete journal/ledger report. On Preview
 * it stores the orientation with the club and fetches the journal data while a progress dialog
 * shows. It then replaces the host's content with the report control. The chosen dates sit in
 * static fields across that switch, so the next query control created reopens with them once.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using JalmeTro.ClubAccounting;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	internal class CompleteJournalLedgerQuery : ClubContentControl
	{
        private Button PreviewButton;
        private Label label4;
        private Label label3;
        private DateTimePicker EndDate;
        private DateTimePicker StartDate;
        private Label label1;
        private ComboBox PaperCombo;
        private Button PrevFullYearButton;
        private Label label5;
		
		/// <summary>
		/// These are static so they outlive this control, and each is consumed and reset to Null by
		/// the next constructor.
		/// </summary>
		static SqlDateTime _savedStartDate = SqlDateTime.Null;
		static SqlDateTime _savedEndDate = SqlDateTime.Null;
		
		public CompleteJournalLedgerQuery(Desktop.DesktopClub club) : base(club)
		{
			InitializeComponent();
			PaperCombo.SelectedIndex = 0;
			// Index 0 is set first as the default that is passed to the club's stored orientation
			// lookup.
			PaperCombo.SelectedIndex = club.GetReportOrientation(this, PaperCombo.SelectedIndex);
			DateTime now = DateTime.Now;
			this.StartDate.Value = new DateTime(now.Year, 1, 1);
			this.EndDate.Value = now;
			this.StartDate.Value = new DateTime(this.StartDate.Value.Year, this.StartDate.Value.Month, this.StartDate.Value.Day);
			// This drops the time of day from Now, so 5 March 14:30 becomes 5 March 00:00.
			this.EndDate.Value = new DateTime(this.EndDate.Value.Year, this.EndDate.Value.Month, this.EndDate.Value.Day);
			
			if (!_savedStartDate.IsNull) {
				this.StartDate.Value = _savedStartDate.Value;
				_savedStartDate = SqlDateTime.Null;
			}
			if (!_savedEndDate.IsNull) {
				this.EndDate.Value = _savedEndDate.Value;
				_savedEndDate = SqlDateTime.Null;
			}
		}

		private void InitializeComponent()
		{
            this.PreviewButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.EndDate = new System.Windows.Forms.DateTimePicker();
            this.StartDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.PaperCombo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PrevFullYearButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PreviewButton
            // 
            this.PreviewButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PreviewButton.BackColor = System.Drawing.SystemColors.Control;
            this.PreviewButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.PreviewButton.Location = new System.Drawing.Point(214, 169);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(82, 24);
            this.PreviewButton.TabIndex = 3;
            this.PreviewButton.Text = "Preview";
            this.PreviewButton.UseVisualStyleBackColor = false;
            this.PreviewButton.Click += new System.EventHandler(this.PreviewButton_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(94, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(171, 23);
            this.label4.TabIndex = 15;
            this.label4.Text = "End Date:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(132, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 23);
            this.label3.TabIndex = 14;
            this.label3.Text = "Start Date:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EndDate
            // 
            this.EndDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.EndDate.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.EndDate.Location = new System.Drawing.Point(273, 64);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new System.Drawing.Size(128, 23);
            this.EndDate.TabIndex = 1;
            // 
            // StartDate
            // 
            this.StartDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.StartDate.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.StartDate.Location = new System.Drawing.Point(273, 40);
            this.StartDate.Name = "StartDate";
            this.StartDate.Size = new System.Drawing.Size(128, 23);
            this.StartDate.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 24);
            this.label1.TabIndex = 11;
            this.label1.Text = "Create Complete Journal/Ledger Report";
            // 
            // PaperCombo
            // 
            this.PaperCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PaperCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PaperCombo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.PaperCombo.Items.AddRange(new object[] {
            "Landscape",
            "Portrait"});
            this.PaperCombo.Location = new System.Drawing.Point(273, 123);
            this.PaperCombo.Name = "PaperCombo";
            this.PaperCombo.Size = new System.Drawing.Size(128, 26);
            this.PaperCombo.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(-46, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(313, 26);
            this.label5.TabIndex = 30;
            this.label5.Text = "Printer friendly paper orientation:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PrevFullYearButton
            // 
            this.PrevFullYearButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PrevFullYearButton.BackColor = System.Drawing.SystemColors.Control;
            this.PrevFullYearButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.PrevFullYearButton.Location = new System.Drawing.Point(271, 93);
            this.PrevFullYearButton.Name = "PrevFullYearButton";
            this.PrevFullYearButton.Size = new System.Drawing.Size(130, 24);
            this.PrevFullYearButton.TabIndex = 48;
            this.PrevFullYearButton.Text = "Prev. Full Year";
            this.PrevFullYearButton.UseVisualStyleBackColor = false;
            this.PrevFullYearButton.Click += new System.EventHandler(this.PrevFullYearButton_Click);
            // 
            // CompleteJournalLedgerQuery
            // 
            this.Controls.Add(this.PrevFullYearButton);
            this.Controls.Add(this.PaperCombo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.PreviewButton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.EndDate);
            this.Controls.Add(this.StartDate);
            this.Controls.Add(this.label1);
            this.HelpIndexKeyword = "Complete Ledger Report";
            this.Name = "CompleteJournalLedgerQuery";
            this.Section = ViewSection.Transactions;
            this.Size = new System.Drawing.Size(416, 207);
            this.ResumeLayout(false);

		}
		
		private void PreviewButton_Click(object sender, EventArgs e)
		{
			Club.SetReportOrientation(this, PaperCombo.SelectedIndex);
			using (ReportProgressDialog dlg = new ReportProgressDialog())
			{
				dlg.Show();
				dlg.Progress(0.05, "Initializing Complete Journal/Ledger ...");
				_savedEndDate = EndDate.Value;
				_savedStartDate = StartDate.Value;
				// Index 1 is Portrait, so any other index asks for the landscape report.
				Host.Content = new CompleteJournalLedgerControl(new ReportsDelegate(this.Club).GetCompleteJournalData(this.StartDate.Value, this.EndDate.Value, dlg), this.Club, this.StartDate.Value, this.EndDate.Value, PaperCombo.SelectedIndex != 1);
			}
		}
		
		private void PrevFullYearButton_Click(object sender, EventArgs e)
		{
			this.StartDate.Value = new DateTime(DateTime.Now.Year - 1, 1, 1);
			this.EndDate.Value = new DateTime(DateTime.Now.Year - 1, 12, 31);
		}
	}
}
