/*
 * Shows the club manager's clubs in a virtual grid with name and serial-number columns, and lets
 * the user switch to, add or delete a club. The control registers as an observer of the
 * ClubManager when it is built and removes itself on dispose. Each reload sets the grid's row
 * count from the club list, and the grid then asks for each cell's text through GettingCellValue.
 * A double-click or Enter makes that row's club current and closes the control. The Delete button,
 * Backspace and the edit menu's Delete all go through deleteClub, and New Club first checks the
 * activation of every existing club.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting;
using JalmeTro.AppServices;
using JalmeTro.Util;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Summary description for ClubManagerCtrl.
	/// </summary>
	internal class ClubManagerCtrl : ContentControl, IEditMenu
	{
		/// <summary>
		/// Supplies the club list and is the observer subject, so this control must be removed from
		/// it in Dispose.
		/// </summary>
		private ClubManager clubManager;
		private Label controlLabel;
		private Label descrLabel;
		private CustomGridVirtual grid1;
		private Button button1;
		private Button button2;
		private StripedGrid stripedGrid1;
		private Column colName;
		private Column colSerial;

		public ClubManagerCtrl(ClubManager clubManager) : base()
		{
			InitializeComponent();
			this.clubManager = clubManager;
			clubManager.AddObserver(this);
		}
		
		protected override void OnReloading(EventArgs e)
		{
			base.OnReloading (e);
			// The grid is virtual and holds no data, so this count decides how many rows it will
			// request values for. It must be refreshed whenever the club list changes.
			stripedGrid1.RowCount = clubManager.Clubs.Count;
		}

		protected override void Dispose(bool disposing)
		{
			// Unregistering keeps the manager from holding on to this control after it is
			// disposed.
			if (disposing && clubManager != null)
			{
				clubManager.RemoveObserver(this);
			}

			base.Dispose (disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.controlLabel = new System.Windows.Forms.Label();
			this.descrLabel = new System.Windows.Forms.Label();
			this.grid1 = new CustomGridVirtual();
			this.stripedGrid1 = new StripedGrid();
			this.colName = new Column();
			this.colSerial = new Column();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// controlLabel
			// 
			this.controlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.controlLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.controlLabel.Location = new System.Drawing.Point(16, 8);
			this.controlLabel.Name = "controlLabel";
			this.controlLabel.Size = new System.Drawing.Size(136, 24);
			this.controlLabel.TabIndex = 0;
			this.controlLabel.Text = "Club Manager";
			// 
			// descrLabel
			// 
			this.descrLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.descrLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.descrLabel.Location = new System.Drawing.Point(16, 32);
			this.descrLabel.Name = "descrLabel";
			this.descrLabel.Size = new System.Drawing.Size(373, 74);
			this.descrLabel.TabIndex = 1;
			this.descrLabel.Text = "You can manage the books of multiple clubs in Club Accounting Software. Choose a " +
				"club to manage, or create a new club.";
			// 
			// grid1
			// 
			this.grid1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.grid1.AutoSizeMinHeight = 10;
			this.grid1.AutoSizeMinWidth = 10;
			this.grid1.AutoStretchColumnsToFitWidth = false;
			this.grid1.AutoStretchRowsToFitHeight = false;
			this.grid1.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grid1.GridToolTipActive = true;
			this.grid1.Location = new System.Drawing.Point(19, 119);
			this.grid1.Name = "grid1";
			this.grid1.Size = new System.Drawing.Size(360, 99);
			this.grid1.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.Tab) 
				| SourceGrid2.GridSpecialKeys.PageDownUp) 
				| SourceGrid2.GridSpecialKeys.Enter) 
				| SourceGrid2.GridSpecialKeys.Escape) 
				| SourceGrid2.GridSpecialKeys.Space) 
				| SourceGrid2.GridSpecialKeys.Back) 
				| SourceGrid2.GridSpecialKeys.Control) 
				| SourceGrid2.GridSpecialKeys.Shift) 
				| SourceGrid2.GridSpecialKeys.CtrlClipboardOperations)));
			this.grid1.TabIndex = 2;
			// 
			// stripedGrid1
			// 
			this.stripedGrid1.Columns.AddRange(new Column[] {
																this.colName,
																this.colSerial});
			this.stripedGrid1.FormHost = null;
			this.stripedGrid1.Grid = this.grid1;
			this.stripedGrid1.Host = this;
			this.stripedGrid1.ScrollToBotton = false;
			this.stripedGrid1.GettingCellValue += new CellEventHandler(this.stripedGrid1_GettingCellValue);
			this.stripedGrid1.CellDoubleClick += new CellEventHandler(this.stripedGrid1_CellDoubleClick);
			this.stripedGrid1.CellKeyDown += new CellEventHandler(this.stripedGrid1_CellKeyDown);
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
			this.colName.Text = "Club Name";
			// 
			// colSerial
			// 
			this.colSerial.AllowAllCharacters = false;
			this.colSerial.Editable = false;
			this.colSerial.IsLink = false;
			this.colSerial.IsOverflow = false;
			this.colSerial.NotSelectable = false;
			this.colSerial.NotVisible = false;
			this.colSerial.RightJustify = false;
			this.colSerial.Text = "Serial Number";
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Location = new System.Drawing.Point(32, 224);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 24);
			this.button1.TabIndex = 6;
			this.button1.Text = "New Club";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button2.BackColor = System.Drawing.SystemColors.Control;
			this.button2.Location = new System.Drawing.Point(288, 224);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(72, 24);
			this.button2.TabIndex = 7;
			this.button2.Text = "Delete";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// ClubManagerCtrl
			// 
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.grid1);
			this.Controls.Add(this.descrLabel);
			this.Controls.Add(this.controlLabel);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.HelpIndexKeyword = "Switch Clubs";
			this.Name = "ClubManagerCtrl";
			this.Size = new System.Drawing.Size(392, 272);
			this.ResumeLayout(false);

		}
		#endregion

		private void deleteClub()
		{
			// The guards run in order: the last remaining club cannot be removed, a multi-row
			// selection is refused with a message, and an empty selection returns silently without
			// any prompt.
			if (clubManager.Clubs.Count == 1)
			{
				MessageBox.Show ("You cannot delete the only club.");
				return;
			}
			else if (stripedGrid1.Grid.Selection.SelectedRows.Length > 1)
			{
				MessageBox.Show ("You can only delete one club at a time.");
				return;
			}
			else if (stripedGrid1.Grid.Selection.SelectedRows.Length < 1)
			{
				return;
			}

			DesktopClub club;
			if (stripedGrid1.Grid.Selection.SelectedRows[0].Index == 0 
				&& stripedGrid1.Grid.Selection.SelectedRows.Length > 1)
			{
				club = clubManager.Clubs[stripedGrid1.Grid.Selection.SelectedRows[1].Index - 1];
			}
			else
			{
				club = clubManager.Clubs[stripedGrid1.Grid.Selection.SelectedRows[0].Index - 1];
			}

			if (MessageBox.Show ("Are you sure you want to delete “" + club.Name + "”?", 
				"Confirm Club Deletion",MessageBoxButtons.YesNo) == DialogResult.Yes)
				clubManager.DeleteClub(club);
		}

		#region IEditMenu Members

		/// <summary>
		/// Undo, redo and the clipboard commands do nothing here, and their status handlers disable
		/// the matching menu items.
		/// </summary>
		public void Undo(object sender, CommandEventArgs e)
		{
		}

		public void UndoStatus(object sender, CommandEventArgs e)
		{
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
			deleteClub();
		}

		public void DeleteStatus(object sender, CommandEventArgs e)
		{
			// Enabled is only ever set to true here, so with nothing selected it keeps whatever
			// value the caller supplied.
			if (stripedGrid1.Grid.Selection.Count > 0)
			{
				e.Enabled = true;
			}
		}

		public void SelectAll(object sender, CommandEventArgs e)
		{
			e.Enabled = false;
		}

		public void SelectAllStatus(object sender, CommandEventArgs e)
		{
		}

		#endregion

		private void button1_Click(object sender, EventArgs e)
		{
			// Adding a club is blocked while any existing club lacks activation. The same
			// activation object is reused for each club with that club's serial number and name,
			// and the first unactivated club stops the loop with a message.
			ProductActivation actCheck = Navigation.CreateActivation();

			foreach (DesktopClub club in clubManager.Clubs)
			{
				actCheck.SerialNumber = club.ClubData.clubSerialNum;
				actCheck.GroupName = club.Name;
				if (!actCheck.IsActivated)
				{
					MessageBox.Show (this, "You must acquire a serial number for each club you manage with Club Accounting.\r\n\r\nPlease register or delete “" + 
						club.Name + "” before adding another club.", "Cannot Add Club");
					return;
				}
			}

			using (NewClub newClub = new NewClub(clubManager))
			{
				newClub.ShowDialog();
			}

			// Reload triggers OnReloading, which refreshes the row count so a newly created club
			// appears.
			Reload();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			deleteClub();
		}

		private void stripedGrid1_CellDoubleClick(object sender, CellEventArgs e)
		{
			// Rows map directly to indexes in the club list, the same mapping that
			// GettingCellValue uses.
			clubManager.CurrentClub = clubManager.Clubs[e.Row];
			Close();
		}

		private void stripedGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			// Called for each cell the grid needs; a column other than the two known ones leaves
			// e.Value untouched.
			DesktopClub club = clubManager.Clubs[e.Row];

			if (e.Column == colName)
				e.Value = club.Name;

			if (e.Column == colSerial)
				e.Value = club.ClubData.clubSerialNum;
		}

		private void stripedGrid1_CellKeyDown(object sender, CellEventArgs e)
		{
			KeyEventArgs k = e.EventArgs as KeyEventArgs;
			switch(k.KeyCode)
			{
				case Keys.Return:
					clubManager.CurrentClub = clubManager.Clubs[e.Row];
					Close();
					break;

				// Backspace acts like Delete, and Home and End move within the grid.
				case Keys.Back:
					deleteClub();
					break;

				case Keys.Home:
					stripedGrid1.Home();
					break;

				case Keys.End:
					stripedGrid1.End();
					break;
			}
		}
	}
}
