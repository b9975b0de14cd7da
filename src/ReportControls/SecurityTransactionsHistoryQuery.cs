/*
 * Builds the query form for the security transactions history report, with a checked list of
 * securities, a date range and a paper orientation. The constructor sets the starting dates. Each
 * reload rebuilds the security list from the club and keeps checks by security id rather than by
 * row. Preview turns the checked rows back into ids, stores the user's choices in static fields
 * and puts the report in the host. The next reload reads those values once and clears them, so the
 * form returns as the user left it.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;

	using JalmeTro.AppServices;
	using JalmeTro.ClubAccounting;
	using JalmeTro.ClubAccounting.Desktop;
	using JalmeTro.Mail;
	using JalmeTro.Util;
	
 
	/// <summary>
	/// Summary description for SecurityTransactionsHistory.
	/// </summary>
	internal class SecurityTransactionsHistoryQuery : ClubContentControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckedListBox SecurityCheckBox;
		private System.Windows.Forms.DateTimePicker StartDate;
		private System.Windows.Forms.DateTimePicker EndDate;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox ValuationsCheck;
		private System.Windows.Forms.CheckBox ShowInactivesCheck;
		
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button PreviewButton;
		private System.Windows.Forms.ComboBox PaperCombo;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// These static values outlive the instance. Preview sets them, and the next reload uses
		/// each one and then resets it to null, so they apply only once.
		/// </summary>
		static private System.Data.SqlTypes.SqlDateTime _savedStartDate = System.Data.SqlTypes.SqlDateTime.Null;
		static private System.Data.SqlTypes.SqlDateTime _savedEndDate = System.Data.SqlTypes.SqlDateTime.Null;
		static private ArrayList _savedSecurities = null;
		static private System.Data.SqlTypes.SqlBoolean _savedShowInactives = System.Data.SqlTypes.SqlBoolean.Null;
		private System.Windows.Forms.LinkLabel SelectAll;
		private System.Windows.Forms.LinkLabel DeselectAll;
		/// <summary>
		/// Holds every security id from the club, while activeSecurities holds the active subset.
		/// Each row of the checked list matches one of these two lists by index, depending on the
		/// inactive check box.
		/// </summary>
		private ArrayList securities;
		private ArrayList activeSecurities;
		private System.Windows.Forms.LinkLabel SelectInactive;
		

		public SecurityTransactionsHistoryQuery(DesktopClub club) : base(club)
		{
			InitializeComponent();

			PaperCombo.SelectedIndex = 0;

			DateTime end = DateTime.Now;

			EndDate.Value = end;
			end = end.AddYears(-1);
			// FirstSecurityTransactionDate may move the start to the first security transaction.
			// If that date falls after the end date, the start goes back to one year before the
			// end.
			AccountingBusinessLogic.FirstSecurityTransactionDate(Club, ref end);
			
			if (end > EndDate.Value)
				end = EndDate.Value.AddYears(-1);

			StartDate.Value = end;
			
			PaperCombo.SelectedIndex = club.GetReportOrientation(this, PaperCombo.SelectedIndex);

			// These are the designer positions of the two links, kept so a reload can swap the
			// links and swap them back.
			topDeselect = DeselectAll.Top;
			topSelectInactive = SelectInactive.Top;
		}

		protected override void OnReloading(EventArgs e)
		{
			base.OnReloading (e);
			

			if (!_savedEndDate.IsNull)
			{
				StartDate.Value = _savedStartDate.Value;
				_savedStartDate = System.Data.SqlTypes.SqlDateTime.Null;
			}

			if (!_savedEndDate.IsNull)
			{
				EndDate.Value = _savedEndDate.Value;
				_savedEndDate = System.Data.SqlTypes.SqlDateTime.Null;
			}

			if (!_savedShowInactives.IsNull)
			{
				ShowInactivesCheck.Checked = _savedShowInactives.IsTrue;
				_savedShowInactives = System.Data.SqlTypes.SqlBoolean.Null;
			}

			UserSelection currentSelection = new UserSelection();
			// The current checks are turned into ids before the list is cleared. On the first
			// reload the list is empty, so the still-null securities list is never read.
			foreach (int i in SecurityCheckBox.CheckedIndices)
			{
				// A row count equal to the full list means inactive securities were shown, so the
				// row index points into securities; otherwise it points into activeSecurities.
				// When every security is active, both lists hold the same ids.
				currentSelection.Add((SecurityCheckBox.Items.Count == securities.Count) ? (int) securities[i] : (int) activeSecurities[i]);
			}

			SecurityCheckBox.Items.Clear();
			securities = Club.GetSecurityIdList();
			activeSecurities = new ArrayList();
			foreach (int id in securities)
			{
				DesktopSecurity ds = Club.GetSecurityData(id);
				if (ds.active)
					activeSecurities.Add(id);
			}

			foreach (int id in ShowInactivesCheck.Checked ? securities : activeSecurities)
			{
				Security security = Club.GetSecurityData(id);
				// Inactive names get a leading asterisk, and the select-all and select-inactive
				// links pick rows by that prefix.
				SecurityCheckBox.Items.Add((security.active ? "" : "*") + security.cse_name);
				SecurityCheckBox.SetItemChecked(SecurityCheckBox.Items.Count - 1, currentSelection.Contains(id));

				// A selection saved by Preview overrides the kept checks on every row, including
				// clearing ids that were checked.
				if (_savedSecurities != null)
				{
					SecurityCheckBox.SetItemChecked(SecurityCheckBox.Items.Count - 1, _savedSecurities.Contains(id));
				}
			}
			if (_savedSecurities != null)
				_savedSecurities = null;

			// When inactive securities are shown, the select-inactive link moves into the deselect
			// link's slot under select-all, and the deselect link moves down one slot.
			if (ShowInactivesCheck.Checked)
			{
				SelectInactive.Visible = true;
				SelectAll.Text = "Select Active Securities";
				SelectInactive.Top = topDeselect;
				DeselectAll.Top = topSelectInactive;
			}
			else
			{
				SelectInactive.Visible = false;
				SelectAll.Text = "Select All Securities";
				SelectInactive.Top = topSelectInactive;
				DeselectAll.Top = topDeselect;
			}
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SecurityCheckBox = new System.Windows.Forms.CheckedListBox();
			this.StartDate = new System.Windows.Forms.DateTimePicker();
			this.EndDate = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.ValuationsCheck = new System.Windows.Forms.CheckBox();
			this.ShowInactivesCheck = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.PreviewButton = new System.Windows.Forms.Button();
			this.PaperCombo = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.SelectAll = new System.Windows.Forms.LinkLabel();
			this.DeselectAll = new System.Windows.Forms.LinkLabel();
			this.SelectInactive = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(416, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "Create Security Transactions History Report";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(19, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 24);
			this.label2.TabIndex = 1;
			this.label2.Text = "Securities:";
			// 
			// SecurityCheckBox
			// 
			this.SecurityCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.SecurityCheckBox.CheckOnClick = true;
			this.SecurityCheckBox.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.SecurityCheckBox.Location = new System.Drawing.Point(19, 48);
			this.SecurityCheckBox.Name = "SecurityCheckBox";
			this.SecurityCheckBox.Size = new System.Drawing.Size(179, 94);
			this.SecurityCheckBox.TabIndex = 0;
			// 
			// StartDate
			// 
			this.StartDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.StartDate.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.StartDate.Location = new System.Drawing.Point(502, 48);
			this.StartDate.Name = "StartDate";
			this.StartDate.Size = new System.Drawing.Size(127, 23);
			this.StartDate.TabIndex = 2;
			// 
			// EndDate
			// 
			this.EndDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.EndDate.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.EndDate.Location = new System.Drawing.Point(502, 80);
			this.EndDate.Name = "EndDate";
			this.EndDate.Size = new System.Drawing.Size(127, 23);
			this.EndDate.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label3.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(361, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(133, 23);
			this.label3.TabIndex = 5;
			this.label3.Text = "Start Date:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(337, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(157, 29);
			this.label4.TabIndex = 6;
			this.label4.Text = "End Date:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ValuationsCheck
			// 
			this.ValuationsCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.ValuationsCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValuationsCheck.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.ValuationsCheck.Location = new System.Drawing.Point(334, 112);
			this.ValuationsCheck.Name = "ValuationsCheck";
			this.ValuationsCheck.Size = new System.Drawing.Size(184, 26);
			this.ValuationsCheck.TabIndex = 4;
			this.ValuationsCheck.Text = "Include Valuations";
			this.ValuationsCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValuationsCheck.Visible = false;
			// 
			// ShowInactivesCheck
			// 
			this.ShowInactivesCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.ShowInactivesCheck.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.ShowInactivesCheck.Location = new System.Drawing.Point(19, 148);
			this.ShowInactivesCheck.Name = "ShowInactivesCheck";
			this.ShowInactivesCheck.Size = new System.Drawing.Size(260, 29);
			this.ShowInactivesCheck.TabIndex = 1;
			this.ShowInactivesCheck.Text = "Include inactive securities";
			this.ShowInactivesCheck.CheckedChanged += new System.EventHandler(this.ShowInactivesCheck_CheckedChanged);
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.button1.Location = new System.Drawing.Point(337, 200);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(64, 24);
			this.button1.TabIndex = 7;
			this.button1.Text = "Reset";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Visible = false;
			// 
			// PreviewButton
			// 
			this.PreviewButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.PreviewButton.AutoSize = true;
			this.PreviewButton.BackColor = System.Drawing.SystemColors.Control;
			this.PreviewButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.PreviewButton.Location = new System.Drawing.Point(476, 200);
			this.PreviewButton.Name = "PreviewButton";
			this.PreviewButton.Size = new System.Drawing.Size(89, 28);
			this.PreviewButton.TabIndex = 6;
			this.PreviewButton.Text = "Preview";
			this.PreviewButton.UseVisualStyleBackColor = false;
			this.PreviewButton.Click += new System.EventHandler(this.button2_Click);
			// 
			// PaperCombo
			// 
			this.PaperCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.PaperCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PaperCombo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.PaperCombo.Items.AddRange(new object[] {
															"Landscape",
															"Portrait"});
			this.PaperCombo.Location = new System.Drawing.Point(502, 144);
			this.PaperCombo.Name = "PaperCombo";
			this.PaperCombo.Size = new System.Drawing.Size(127, 26);
			this.PaperCombo.TabIndex = 5;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label5.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label5.Location = new System.Drawing.Point(238, 144);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(256, 40);
			this.label5.TabIndex = 32;
			this.label5.Text = "Printer friendly paper orientation:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// SelectAll
			// 
			this.SelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.SelectAll.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.SelectAll.Location = new System.Drawing.Point(27, 192);
			this.SelectAll.Name = "SelectAll";
			this.SelectAll.Size = new System.Drawing.Size(233, 24);
			this.SelectAll.TabIndex = 33;
			this.SelectAll.TabStop = true;
			this.SelectAll.Text = "Select All Securities";
			this.SelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectAll_LinkClicked);
			// 
			// DeselectAll
			// 
			this.DeselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.DeselectAll.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.DeselectAll.Location = new System.Drawing.Point(27, 216);
			this.DeselectAll.Name = "DeselectAll";
			this.DeselectAll.Size = new System.Drawing.Size(233, 24);
			this.DeselectAll.TabIndex = 34;
			this.DeselectAll.TabStop = true;
			this.DeselectAll.Text = "Deselect All Securities";
			this.DeselectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DeselectAll_LinkClicked);
			// 
			// SelectInactive
			// 
			this.SelectInactive.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.SelectInactive.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.SelectInactive.Location = new System.Drawing.Point(27, 240);
			this.SelectInactive.Name = "SelectInactive";
			this.SelectInactive.Size = new System.Drawing.Size(233, 24);
			this.SelectInactive.TabIndex = 35;
			this.SelectInactive.TabStop = true;
			this.SelectInactive.Text = "Select Inactive Securities";
			this.SelectInactive.Visible = false;
			this.SelectInactive.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectInactive_LinkClicked);
			// 
			// SecurityTransactionsHistoryQuery
			// 
			this.Controls.Add(this.SelectInactive);
			this.Controls.Add(this.DeselectAll);
			this.Controls.Add(this.SelectAll);
			this.Controls.Add(this.PaperCombo);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.PreviewButton);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.ShowInactivesCheck);
			this.Controls.Add(this.ValuationsCheck);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.EndDate);
			this.Controls.Add(this.StartDate);
			this.Controls.Add(this.SecurityCheckBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.HelpIndexKeyword = "Security History Report";
			this.Name = "SecurityTransactionsHistoryQuery";
			this.Section = ViewSection.Securities;
			this.Size = new System.Drawing.Size(659, 296);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		private void ShowInactivesCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			Reload();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			ArrayList securityIds = new ArrayList();
			foreach (int i in SecurityCheckBox.CheckedIndices)
			{
				// Row indexes map to ids through the same list that filled the rows, chosen by the
				// inactive check box.
				securityIds.Add((ShowInactivesCheck.Checked ? securities : activeSecurities)[i]);
			}


			bool portrait = true;
			if (PaperCombo.SelectedIndex == 1) 
				portrait = false;

			Club.SetReportOrientation(this, PaperCombo.SelectedIndex);

			using (ReportProgressDialog dlg = new ReportProgressDialog())
			{
				dlg.Show();
				dlg.Progress(0.05, "Initializing Security Dividends Report ...");

				// The selection is saved before the content is replaced, so coming back to this
				// form restores it on reload.
				_savedSecurities = securityIds;
				_savedEndDate = EndDate.Value;
				_savedStartDate = StartDate.Value;
				_savedShowInactives = ShowInactivesCheck.Checked;

				Host.Content = new SecurityTransactionsHistoryControl(Club, (new ReportsDelegate(Club)).GetSecurityTransactionsHistoryData(securityIds,StartDate.Value, EndDate.Value, ValuationsCheck.Checked, dlg), StartDate.Value, EndDate.Value, portrait);
			}
		}
		private void SelectAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			for (int i = 0; i < SecurityCheckBox.Items.Count; i++)
			{
				// Without inactive securities every row is active and gets checked. With them,
				// rows marked with an asterisk keep their current state.
				if (!ShowInactivesCheck.Checked)
					SecurityCheckBox.SetItemChecked(i, true);
				else
				{
					if (!SecurityCheckBox.Items[i].ToString().StartsWith("*"))
						SecurityCheckBox.SetItemChecked(i, true);
				}
			}
		}

		private void DeselectAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			for (int i = 0; i < SecurityCheckBox.Items.Count; i++)
			{
				SecurityCheckBox.SetItemChecked(i, false);
			}
		}

		private void SelectInactive_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			for (int i = 0; i < SecurityCheckBox.Items.Count; i++)
			{
				if (SecurityCheckBox.Items[i].ToString().StartsWith("*"))
					SecurityCheckBox.SetItemChecked(i, true);
			}
		}
		int topDeselect;
		int topSelectInactive;
	}
}
