/*
 * Lists the club's members in a virtual striped grid and opens them for editing or emailing.
 * OnReloading builds the filtered id list and sets the row count, and the grid then asks
 * GettingCellValue for each cell by row index into that list. Double-clicking a row, pressing
 * Enter or using the add button opens the member edit dialog. The email button collects valid
 * addresses from the selected rows, or from every member, and passes them to an email service.
 * Toggling the inactive check box, directly or through the show-inactive command, calls Reload.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using JalmeTro.Util;
using JalmeTro.Mail;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class MemberList : ClubContentControl, IEditMenu, IShowInactive
	{
		#region Members
		/// <summary>
		/// MemberIdList holds every id the club returns, while Members holds only the ids currently
		/// shown, in row order, so grid row r displays Members[r].
		/// </summary>
		ArrayList MemberIdList;
		ArrayList Members;
		private CustomGridVirtual memberGrid;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox ShowInactiveCheck;
		private StripedGrid stripedGrid1;
		private Column colName;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private Column colRole;
		#endregion

		#region Constructor
		public MemberList(DesktopClub club) : base(club)
		{
			InitializeComponent();
		}
		#endregion

		#region Overrides
		protected override void OnReloading(EventArgs e) 
		{
			base.OnReloading(e);
			
			MemberIdList = this.Club.GetMemberIdList();
			Members = new ArrayList();
			DesktopMember m;
			foreach(int id in MemberIdList) 
			{
				m = this.Club.GetMemberData(id);
				// Inactive members are dropped unless the check box is ticked.
				if (this.ShowInactiveCheck.Checked || m.IsActive) 
				{
					Members.Add(id);
				}
			}
			// The row count must match Members, because cell lookups index Members by row.
			this.stripedGrid1.RowCount = Members.Count;
		}
		#endregion

		#region Event Handlers
		private void InitializeComponent() 
		{
			this.memberGrid = new JalmeTro.ClubAccounting.JALVEFEN.CustomGridVirtual();
			this.label4 = new System.Windows.Forms.Label();
			this.ShowInactiveCheck = new System.Windows.Forms.CheckBox();
			this.stripedGrid1 = new JalmeTro.ClubAccounting.JALVEFEN.StripedGrid();
			this.colName = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.colRole = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// memberGrid
			// 
			this.memberGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.memberGrid.AutoSizeMinHeight = 10;
			this.memberGrid.AutoSizeMinWidth = 10;
			this.memberGrid.AutoStretchColumnsToFitWidth = false;
			this.memberGrid.AutoStretchRowsToFitHeight = false;
			this.memberGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.memberGrid.GridToolTipActive = true;
			this.memberGrid.Location = new System.Drawing.Point(16, 24);
			this.memberGrid.Name = "memberGrid";
			this.memberGrid.Size = new System.Drawing.Size(600, 376);
			this.memberGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.memberGrid.TabIndex = 1;
			this.memberGrid.SizeChanged += new System.EventHandler(this.memberGrid_SizeChanged);
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(176, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(296, 24);
			this.label4.TabIndex = 13;
			this.label4.Text = "Edit Members";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ShowInactiveCheck
			// 
			this.ShowInactiveCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.ShowInactiveCheck.Location = new System.Drawing.Point(248, 416);
			this.ShowInactiveCheck.Name = "ShowInactiveCheck";
			this.ShowInactiveCheck.Size = new System.Drawing.Size(184, 24);
			this.ShowInactiveCheck.TabIndex = 3;
			this.ShowInactiveCheck.Text = "Show Inactives";
			this.ShowInactiveCheck.CheckedChanged += new System.EventHandler(this.ShowInactiveCheck_CheckedChanged);
			// 
			// stripedGrid1
			// 
			this.stripedGrid1.Columns.AddRange(new JalmeTro.ClubAccounting.JALVEFEN.Column[] {
				this.colName,
				this.colRole});
			this.stripedGrid1.FormHost = null;
			this.stripedGrid1.Grid = this.memberGrid;
			this.stripedGrid1.Host = this;
			this.stripedGrid1.ScrollToBotton = false;
			this.stripedGrid1.GettingCellValue += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.stripedGrid1_GettingCellValue);
			this.stripedGrid1.CellDoubleClick += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.stripedGrid1_CellDoubleClick);
			this.stripedGrid1.CellKeyDown += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.stripedGrid1_CellKeyDown);
			// 
			// colName
			// 
			this.colName.AllowAllCharacters = false;
			this.colName.Editable = false;
			this.colName.IsLink = false;
			this.colName.IsOverflow = true;
			this.colName.NotSelectable = false;
			this.colName.NotVisible = false;
			this.colName.RightJustify = false;
			this.colName.Text = "Name";
			// 
			// colRole
			// 
			this.colRole.AllowAllCharacters = false;
			this.colRole.Editable = false;
			this.colRole.IsLink = false;
			this.colRole.IsOverflow = true;
			this.colRole.NotSelectable = false;
			this.colRole.NotVisible = false;
			this.colRole.RightJustify = false;
			this.colRole.Text = "Club Role";
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.button1.AutoSize = true;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(480, 413);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(128, 27);
			this.button1.TabIndex = 14;
			this.button1.Text = "Email Members";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.button2.AutoSize = true;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(24, 413);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(136, 27);
			this.button2.TabIndex = 15;
			this.button2.Text = "Add a Member...";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// MemberList
			// 
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.ShowInactiveCheck);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.memberGrid);
			this.HelpIndexKeyword = "Edit Member";
			this.Name = "MemberList";
			this.Section = JalmeTro.ClubAccounting.JALVEFEN.ViewSection.Members;
			this.Size = new System.Drawing.Size(632, 464);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void ShowInactiveCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.Reload();
		}

		private void stripedGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			// Each cell fetches the member afresh instead of caching it, so the row index must
			// still be valid in Members.
			DesktopMember m = this.Club.GetMemberData((int)Members[e.Row]);
			if (e.Column == this.colName) 
			{
				string name = m.GetDisplayName();
				if (!m.IsActive) 
				{
					// An inactive member's name is marked with a leading asterisk, so "A" is shown
					// as "*A".
					name = "*" + name;
				}
				e.Value = name;
			}
			if (e.Column == this.colRole) 
			{
				e.Value = m.Role;
			}
		}

		#region IEditMenu Members

		public void Undo(object sender, CommandEventArgs e)
		{
		}

		public void UndoStatus(object sender, CommandEventArgs e)
		{
			// Every edit command except select all is reported disabled, and its handler does
			// nothing.
			e.Enabled = false;
		}

		public void Redo(object sender, CommandEventArgs e)
		{
		}

		public void RedoStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Cut(object sender, CommandEventArgs e)
		{		
		}

		public void CutStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Copy(object sender, CommandEventArgs e)
		{
		}

		public void CopyStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;	
		}

		public void Paste(object sender, CommandEventArgs e)
		{
		}

		public void PasteStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void Delete(object sender, CommandEventArgs e)
		{
		}

		public void DeleteStatus(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void SelectAll(object sender, CommandEventArgs e)
		{
			this.stripedGrid1.SelectAll();
		}

		public void SelectAllStatus(object sender, CommandEventArgs e)
		{
		}
		#endregion

		#region IShowInactive Members

		void IShowInactive.ShowInactive(object sender, CommandEventArgs e)
		{
			// Setting Checked raises CheckedChanged, which reloads the list, so this command needs
			// no reload of its own.
			this.ShowInactiveCheck.Checked = !this.ShowInactiveCheck.Checked;
		}

		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs e)
		{
			e.Checked = this.ShowInactiveCheck.Checked;
		}

		#endregion

		#endregion

		private void stripedGrid1_CellDoubleClick(object sender, CellEventArgs e)
		{
			using (AddEditMemberDataForm form = new AddEditMemberDataForm(this.Club, (int)Members[e.Row]))
			{
				form.ShowDialog(this);
			}
		}

		private void memberGrid_SizeChanged(object sender, System.EventArgs e)
		{
			// Members is null until the first reload, so a resize before then leaves the row count
			// untouched.
			if (this.Members != null) 
			{
				this.stripedGrid1.RowCount = this.Members.Count;
			}
		}

		private void stripedGrid1_CellKeyDown(object sender, CellEventArgs e)
		{
			KeyEventArgs k = e.EventArgs as KeyEventArgs;
			switch (k.KeyCode) 
			{
				case Keys.Home:
					this.stripedGrid1.Home();
					break;
				case Keys.End:
					this.stripedGrid1.End();
					break;
				case Keys.Enter:
					using (AddEditMemberDataForm form = new AddEditMemberDataForm(this.Club, (int)Members[e.Row]))
					{
						form.ShowDialog(this);
					}
					break;
			}
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// Passing -1 instead of a member id opens the dialog without an existing member.
			using (AddEditMemberDataForm form = new AddEditMemberDataForm(this.Club, -1))
			{
				form.ShowDialog(this);
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			EmailCollection emails = new EmailCollection();
			ArrayList members;
			if (this.stripedGrid1.Grid.Selection.Count > 0)
			{
				members = new ArrayList();

				foreach(SourceGrid2.RowInfo item in this.stripedGrid1.Grid.Selection.SelectedRows)
				{
					// Grid row 0 is skipped, and the other rows are offset by one, so a selected
					// grid row 3 maps to Members[2].
					if (item.Index != 0)
					{
						members.Add((int)Members[item.Index - 1]);
					}
				}
			}
			else
			{
				// With nothing selected, the full unfiltered id list is used, and the active check
				// below applies the filter again.
				members = this.MemberIdList;
			}
			

			DesktopMember data;
			Email e1;
			EmailService emailService;
			foreach(int id in members)
			{
				data = this.Club.GetMemberData(id);
				if (this.ShowInactiveCheck.Checked || data.IsActive)
				{
					// Members with an empty address are skipped, and only addresses that
					// ParseAddressSpec accepts are added.
					if (Str.ConvertEmptyToNull(data.Email) != null)
					{
						e1 = new Email();
						if (e1.ParseAddressSpec(data.Email))
						{
							emails.Add(e1);
						}
					}
				}
			}

			emailService = new EmailService();
			emailService.ComposeAndSend(emails);
		}
	}
}
