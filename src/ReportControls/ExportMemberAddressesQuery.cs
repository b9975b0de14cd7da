/*
 * Lets the user check members in a list and export their address data as a CSV file to a folder
 * chosen with Browse. The constructor loads every member id and a filtered list of active ones,
 * and the list box is always filled from one of those two lists, picked by the Show Inactive box.
 * Export maps checked positions back to ids through the same pick, fetches lines from the reports
 * delegate under a progress dialog, and writes them to a file name that does not already exist.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using JalmeTro.Util;
using JalmeTro.ClubAccounting.Desktop;


namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Lets the user pick members and export their addresses to a CSV file.
	/// </summary>
	class ExportMemberAddressesQuery:ClubContentControl
	{
		private System.Windows.Forms.Button PreviewButton;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckedListBox MemberList;
		private System.Collections.ArrayList allMembers;
		private System.Collections.ArrayList activeMembers;
		private System.Windows.Forms.LinkLabel SelectAllLink;
		private System.Windows.Forms.CheckBox ShowInactiveCheck;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox FolderText;
		private void InitializeComponent()
		{
			this.PreviewButton = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.MemberList = new System.Windows.Forms.CheckedListBox();
			this.SelectAllLink = new System.Windows.Forms.LinkLabel();
			this.ShowInactiveCheck = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.FolderText = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// PreviewButton
			// 
			this.PreviewButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.PreviewButton.BackColor = System.Drawing.SystemColors.Control;
			this.PreviewButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.PreviewButton.Location = new System.Drawing.Point(360, 120);
			this.PreviewButton.Name = "PreviewButton";
			this.PreviewButton.Size = new System.Drawing.Size(80, 24);
			this.PreviewButton.TabIndex = 4;
			this.PreviewButton.Text = "Export";
			this.PreviewButton.UseVisualStyleBackColor = false;
			this.PreviewButton.Click += new System.EventHandler(this.PreviewButton_Click);
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.button1.Location = new System.Drawing.Point(376, 160);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(64, 24);
			this.button1.TabIndex = 5;
			this.button1.Text = "Reset";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Visible = false;
			// 	
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label3.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(20, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(168, 21);
			this.label3.TabIndex = 19;
			this.label3.Text = "Select members:";
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 24);
			this.label1.TabIndex = 18;
			this.label1.Text = "Export Member Addresses";
			// 
			// MemberList
			// 
			this.MemberList.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.MemberList.CheckOnClick = true;
			this.MemberList.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.MemberList.Location = new System.Drawing.Point(23, 48);
			this.MemberList.Name = "MemberList";
			this.MemberList.Size = new System.Drawing.Size(144, 130);
			this.MemberList.TabIndex = 0;
			// 
			// SelectAllLink
			// 
			this.SelectAllLink.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.SelectAllLink.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.SelectAllLink.Location = new System.Drawing.Point(20, 211);
			this.SelectAllLink.Name = "SelectAllLink";
			this.SelectAllLink.Size = new System.Drawing.Size(235, 24);
			this.SelectAllLink.TabIndex = 2;
			this.SelectAllLink.TabStop = true;
			this.SelectAllLink.Text = "Select All Members";
			this.SelectAllLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectAllLink_LinkClicked);
			// 
			// ShowInactiveCheck
			// 
			this.ShowInactiveCheck.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.ShowInactiveCheck.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.ShowInactiveCheck.Location = new System.Drawing.Point(23, 184);
			this.ShowInactiveCheck.Name = "ShowInactiveCheck";
			this.ShowInactiveCheck.Size = new System.Drawing.Size(258, 24);
			this.ShowInactiveCheck.TabIndex = 1;
			this.ShowInactiveCheck.Text = "Show Inactive Members";
			this.ShowInactiveCheck.CheckedChanged += new System.EventHandler(this.ShowInactiveCheck_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(220, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(220, 32);
			this.label2.TabIndex = 20;
			this.label2.Text = "Export Directory:";
			// 
			// FolderText
			// 
			this.FolderText.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.FolderText.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.FolderText.Location = new System.Drawing.Point(220, 64);
			this.FolderText.Name = "FolderText";
			this.FolderText.ReadOnly = true;
			this.FolderText.Size = new System.Drawing.Size(256, 23);
			this.FolderText.TabIndex = 21;
			// 
			// button2
			// 
			this.button2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button2.BackColor = System.Drawing.SystemColors.Control;
			this.button2.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.button2.Location = new System.Drawing.Point(484, 64);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(81, 23);
			this.button2.TabIndex = 3;
			this.button2.Text = "Browse";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// ExportMemberAddressesQuery
			// 
			this.Controls.Add(this.button2);
			this.Controls.Add(this.FolderText);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ShowInactiveCheck);
			this.Controls.Add(this.SelectAllLink);
			this.Controls.Add(this.MemberList);
			this.Controls.Add(this.PreviewButton);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.HelpIndexKeyword = "Export Addresses";
			this.Name = "ExportMemberAddressesQuery";
			this.Size = new System.Drawing.Size(577, 256);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void SetupMemberList()
		{
			
			// Clearing also drops every check mark, so toggling Show Inactive loses the current
			// selection.
			MemberList.Items.Clear(); 
			foreach (int id in (ShowInactiveCheck.Checked ? allMembers : activeMembers))
			{
				
				// Inactive members get a leading asterisk; they only appear when the full list is
				// shown.
				MemberList.Items.Add((((Member)Club.GetMemberData(id)).IsActive?"":"*")+((Member)Club.GetMemberData(id)).Name);
			}
			
		}
		public ExportMemberAddressesQuery(DesktopClub club) : base(club)
		{
			
			InitializeComponent();
			
			// Get all the members of this club
			allMembers = Club.GetMemberIdList();
			activeMembers = new ArrayList();
			foreach (int id in allMembers)
			{
				if (((Member)Club.GetMemberData(id)).IsActive)
				{
					activeMembers.Add(id);
				}
			}
		
			SetupMemberList();
		}

		private void ShowInactiveCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			SetupMemberList();
		}

		private void SelectAllLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			for (int i = 0 ; i< (MemberList.Items.Count); i++)
			{
				MemberList.SetItemChecked(i, true);
			}
		}

		private void PreviewButton_Click(object sender, System.EventArgs e)
		{
			//user validation
			if (FolderText.Text == "") 
			{
				MessageBox.Show("Please choose a folder");
				return;
			}

			// make a list of what people they have chosen to see
			ArrayList memberIdsPicked = new ArrayList();
			CheckedListBox.CheckedIndexCollection memberIndices = MemberList.CheckedIndices;
			foreach (int i in memberIndices)
			{
				// CheckedIndices are positions in the list box, which SetupMemberList built from
				// the list chosen by this same checkbox test, so position i maps to the member id
				// at index i of that list.
				memberIdsPicked.Add((ShowInactiveCheck.Checked ? allMembers : activeMembers)[i]);
			}

			if (memberIdsPicked.Count == 0)
			{
				MessageBox.Show(this, "You must select at least one member");
				return;
			}

			// Save as a CSV text file
			string csvFile = FolderText.Text + "\\MemberAddresses.csv";

			using (ReportProgressDialog dialog = new ReportProgressDialog())
			{
				dialog.Show();
				dialog.Progress(0.05, "Initializing Member Addresses export ...");

				ArrayList exportdata = new ReportsDelegate(Club).GetExportMemberAddressesReportData(memberIdsPicked, dialog);

				// Numbered names start at 1: if MemberAddresses.csv and MemberAddresses1.csv both
				// exist, the loop settles on MemberAddresses2.csv.
				int num = 1;
				// use a number in the file name so we can avoid file name conflicts
				while (File.Exists(csvFile))
				{
					csvFile = FolderText.Text + "\\MemberAddresses" + (num++) + ".csv";
				}

				dialog.Progress(0.2, "Saving member addresses to " + csvFile);
				
				// Each string from the delegate is written as one line, so any CSV quoting must
				// already be in the data.
				using (StreamWriter writer = new StreamWriter(csvFile))
				{
					foreach(string data in exportdata)
					{
						writer.WriteLine(data);
					}
				}
			}

			// Shown after the using block has disposed the progress dialog.
			MessageBox.Show(FindForm(), "Addresses exported to: " + csvFile);
			Close();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog folderDlg= new FolderBrowserDialog();
			DialogResult result= folderDlg.ShowDialog(this.FindForm());
			// On cancel the folder text is left as it was; the read-only box can only be filled
			// here.
			if(result== DialogResult.OK)
			{
				FolderText.Text=folderDlg.SelectedPath;
			}
			folderDlg.Dispose();
		}
	}
}
