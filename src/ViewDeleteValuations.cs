/*
 * Search form for valuations: the user picks one security or all of them, a date range, and
 * whether inactive securities are listed, and OK replaces the host's content with a valuations
 * grid driven by a ValuationQuery. The constructor loads every security id from the club and
 * copies the active ones into a second list. SetupSecuritiesList fills the combo from one of those
 * two lists after an "All Securities" entry, and OKButton_Click maps the selected index back into
 * the same list, so the combo must be rebuilt whenever the checkbox changes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using JalmeTro;
using JalmeTro.Util;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

using SourceGrid2;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Summary description for ViewDeleteValuations.
	/// </summary>
	class ViewDeleteValuations : ClubContentControl, IShowInactive
	{
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Button CancelButton;
		private Button OKButton;

		private ArrayList securities;
		/// <summary>
		/// Active ids only, in the same order as securities; combo positions map into it while
		/// inactives are hidden.
		/// </summary>
		private ArrayList activeSecurities;
		/// <summary>
		/// reference to product maintenance
		/// </summary>
		private AppServices.ProductMaintenance _maintenance;

		private DesktopClub club;

		private System.Windows.Forms.CheckBox ShowInactivesCheck;
		private System.Windows.Forms.ComboBox SelectSecurityCombo;
		private System.Windows.Forms.DateTimePicker StartDateTime;
		private System.Windows.Forms.DateTimePicker EndDateTime;

		private System.ComponentModel.Container components;

		public ViewDeleteValuations(DesktopClub club,  bool showButtons, AppServices.ProductMaintenance maintenance) : base(club)
		{
			InitializeComponent();

			this.club = club;
			_maintenance = maintenance;

			// showButtons both shows and enables OK and Cancel, overriding the hidden, disabled
			// designer defaults.
			OKButton.Visible = showButtons;
			OKButton.Enabled = showButtons;
			CancelButton.Visible = showButtons;
			CancelButton.Enabled = showButtons;

			// Default range runs from one year ago up to now.
			StartDateTime.Value = DateTime.Now.AddYears(-1);
			EndDateTime.Value = DateTime.Now;

			securities = club.GetSecurityIdList();
			activeSecurities = new ArrayList();
			foreach(int id in securities)
			{
				DesktopSecurity sec = club.GetSecurityData(id);
				if(sec.active)
				{
					activeSecurities.Add(id);
				}
			}

			SetupSecuritiesList();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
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
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			StartDateTime = new DateTimePicker();
			EndDateTime = new DateTimePicker();
			SelectSecurityCombo = new ComboBox();
			ShowInactivesCheck = new CheckBox();
			CancelButton = new Button();
			OKButton = new Button();
			SuspendLayout();
			// 
			// label1
			// 
			label1.Anchor = AnchorStyles.Top;
			label1.AutoSize = true;
			label1.Font = new Font("Trebuchet MS", 10F, FontStyle.Bold,
				GraphicsUnit.Point, 0);
			label1.Location = new Point(168, 0);
			label1.Name = "label1";
			label1.Size = new Size(122, 18);
			label1.TabIndex = 0;
			label1.Text = "Search Valuations";
			// 
			// label2
			// 
			label2.Anchor = AnchorStyles.Top;
			label2.AutoSize = true;
			label2.Font = new Font("Trebuchet MS", 10F);
			label2.Location = new Point(35, 32);
			label2.Name = "label2";
			label2.Size = new Size(108, 18);
			label2.TabIndex = 1;
			label2.Text = "Select Security:";
			label2.TextAlign =
				ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			label3.Anchor = AnchorStyles.Top;
			label3.AutoSize = true;
			label3.Font = new Font("Trebuchet MS", 10F);
			label3.Location = new Point(72, 120);
			label3.Name = "label3";
			label3.Size = new Size(71, 18);
			label3.TabIndex = 2;
			label3.Text = "End Date:";
			label3.TextAlign =
				ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			label4.Anchor = AnchorStyles.Top;
			label4.AutoSize = true;
			label4.Font = new Font("Trebuchet MS", 10F);
			label4.Location = new Point(64, 88);
			label4.Name = "label4";
			label4.Size = new Size(78, 18);
			label4.TabIndex = 3;
			label4.Text = "Start Date:";
			label4.TextAlign =
				ContentAlignment.MiddleRight;
			// 
			// StartDateTime
			// 
			StartDateTime.Anchor = AnchorStyles.Top;
			StartDateTime.Font = new Font("Trebuchet MS", 10F);
			StartDateTime.Format = DateTimePickerFormat.Short;
			StartDateTime.Location = new Point(144, 88);
			StartDateTime.Name = "StartDateTime";
			StartDateTime.Size = new Size(240, 23);
			StartDateTime.TabIndex = 2;
			// 
			// EndDateTime
			// 
			EndDateTime.Anchor = AnchorStyles.Top;
			EndDateTime.Font = new Font("Trebuchet MS", 10F);
			EndDateTime.Format = DateTimePickerFormat.Short;
			EndDateTime.Location = new Point(144, 120);
			EndDateTime.Name = "EndDateTime";
			EndDateTime.Size = new Size(240, 23);
			EndDateTime.TabIndex = 3;
			// 
			// SelectSecurityCombo
			// 
			SelectSecurityCombo.Anchor = AnchorStyles.Top;
			SelectSecurityCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			SelectSecurityCombo.Font = new Font("Trebuchet MS", 10F);
			SelectSecurityCombo.Location = new Point(144, 32);
			SelectSecurityCombo.Name = "SelectSecurityCombo";
			SelectSecurityCombo.Size = new Size(240, 26);
			SelectSecurityCombo.TabIndex = 0;
			// 
			// ShowInactivesCheck
			// 
			ShowInactivesCheck.Anchor = AnchorStyles.Top;
			ShowInactivesCheck.Font = new Font("Trebuchet MS", 10F);
			ShowInactivesCheck.Location = new Point(144, 64);
			ShowInactivesCheck.Name = "ShowInactivesCheck";
			ShowInactivesCheck.Size = new Size(164, 18);
			ShowInactivesCheck.TabIndex = 1;
			ShowInactivesCheck.Text = "Show Inactives";
			ShowInactivesCheck.CheckedChanged += new EventHandler(ShowInactivesCheck_CheckedChanged);
			// 
			// CancelButton
			// 
			CancelButton.Anchor = AnchorStyles.Top;
			CancelButton.BackColor = SystemColors.Control;
			CancelButton.Enabled = false;
			CancelButton.Font = new Font("Trebuchet MS", 10F);
			CancelButton.Location = new Point(264, 160);
			CancelButton.Name = "CancelButton";
			CancelButton.Size = new Size(72, 24);
			CancelButton.TabIndex = 5;
			CancelButton.Text = "Cancel";
			CancelButton.UseVisualStyleBackColor = false;
			CancelButton.Visible = false;
			CancelButton.Click += new EventHandler(CancelButton_Click);
			// 
			// OKButton
			// 
			OKButton.Anchor = AnchorStyles.Top;
			OKButton.BackColor = SystemColors.Control;
			OKButton.Enabled = false;
			OKButton.Font = new Font("Trebuchet MS", 10F);
			OKButton.Location = new Point(184, 160);
			OKButton.Name = "OKButton";
			OKButton.Size = new Size(72, 24);
			OKButton.TabIndex = 4;
			OKButton.Text = "OK";
			OKButton.UseVisualStyleBackColor = false;
			OKButton.Visible = false;
			OKButton.Click += new EventHandler(OKButton_Click);
			// 
			// ViewDeleteValuations
			// 
			Controls.Add(CancelButton);
			Controls.Add(OKButton);
			Controls.Add(ShowInactivesCheck);
			Controls.Add(SelectSecurityCombo);
			Controls.Add(EndDateTime);
			Controls.Add(StartDateTime);
			Controls.Add(label4);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(label1);
			HelpIndexKeyword = "Search Valuations";
			Name = "ViewDeleteValuations";
			Section = ViewSection.Valuations;
			Size = new Size(440, 200);
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion

		/// <summary>
		/// Combo item i+1 is securities[i] or activeSecurities[i], so items must be added in list
		/// order; inactive names get a "*" prefix.
		/// </summary>
		private void SetupSecuritiesList()
		{
			SelectSecurityCombo.Items.Clear();
			SelectSecurityCombo.Items.Add("All Securities");

			if(ShowInactivesCheck.Checked)
			{
				foreach(int id in securities)
				{
					DesktopSecurity sec = club.GetSecurityData(id);
					SelectSecurityCombo.Items.Add((sec.active?"":"*") + sec.cse_name);
				}
			}
			else
			{
				foreach(int id in activeSecurities)
				{
					DesktopSecurity sec = club.GetSecurityData(id);
					SelectSecurityCombo.Items.Add(sec.cse_name);
				}
			}

			// Always true because "All Securities" was just added, so each rebuild resets the
			// selection to it.
			if(SelectSecurityCombo.Items.Count > 0)
			{
				SelectSecurityCombo.SelectedIndex = 0;
			}
		}

		private void ShowInactivesCheck_CheckedChanged(object sender, EventArgs e)
		{
			SetupSecuritiesList();
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			ValuationQuery query = new ValuationQuery();

			query.startDate = StartDateTime.Value;
			query.endDate = EndDateTime.Value;

			// Subtracting one skips "All Securities": index 3 gives list index 2, while index 0
			// gives -1.
			int index = checked(SelectSecurityCombo.SelectedIndex - 1);

			if(index >= 0)
			{
				if(ShowInactivesCheck.Checked)
				{
					query.securityId = (int)securities[index];
				}
				else
				{
					query.securityId = (int)activeSecurities[index];
				}
			}
			else
			{
				// The first entry, or no selection at all, sends -1 as the security id.
				query.securityId = -1;
			}

			Host.Content = new ViewDeleteValuationsGrid(Club, query, _maintenance);
			this.Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region IShowInactive Members

		public void ShowInactive(object sender, CommandEventArgs e)
		{
			// Flipping the box raises CheckedChanged, which rebuilds the combo.
			ShowInactivesCheck.Checked = !ShowInactivesCheck.Checked;
		}

		public void ShowInactiveStatus(object sender, CommandEventArgs e)
		{
			e.Checked = ShowInactivesCheck.Checked;
		}

		#endregion
	}
}
