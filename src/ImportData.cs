/*
 * A panel that imports a club data file chosen by the user. It reads the file's first six
 * characters to pick one of two import routines on the club object, shows a progress bar while the
 * import runs, and reports the outcome in a message box. The panel also serves as the progress
 * handler for the import call, so the import reports back into the same bar. Init must be called
 * before Process, or Process returns false without any message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting;
using System.IO;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class ImportData : UserControl, IProgressHandler
	{
		/// <summary>
		/// Set only by Init; Process refuses to run while it is null.
		/// </summary>
		private DesktopClub club;

		public ImportData()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void Init (DesktopClub club)
		{
			this.club = club;
		}
		#region Accessor methods for display-able fields
		/// <summary>
		/// FileText is read-only in the designer, so the path reaches it only through this property
		/// or the Browse dialog.
		/// </summary>
		public string Filename
		{
			get { return this.FileText.Text; }
			set { this.FileText.Text = value; }
		}
		#endregion

		public bool ValidateData()
		{
			ValidateClass v = new ValidateClass();

			// Process stops here, before any file is opened, when this check fails.
			if (!v.CheckEmptyText(this.FileText.Text, "File Name"))
			{ return false; }

			return true;
		}

		public bool Process()
		{
      if (club == null) { return false; }

      // validate
			if (!ValidateData() ) { return false; }

      // try to import data
      BinaryReader reader = new BinaryReader(new FileStream(FileText.Text, FileMode.Open, FileAccess.Read));
      // The first six characters of the file act as its format tag and are compared with the
      // literal headers below.
      char[] buffer = new char[6];
      reader.Read(buffer, 0, 6);
      reader.Close();

      bool success = false;
      string error = "";

      // The old routine is also chosen whenever the path ends in this name, compared in lower
      // case, whatever the header says.
      if ((new string(buffer) == "assets") || (FileText.Text.ToLower().EndsWith("ncadata.dat")))
      {
        // old style
        ImportProgressBar.Visible  = true;
        ImportProgressBar.Value = 5;
        // This control goes in as the progress handler, and any error text comes back through the
        // out parameter, which the message choice below uses.
        success = club.ImportDataJALVEFEN2(FileText.Text, Application.StartupPath, this, out error);
      } 
      else if (new string(buffer) == "club a" || new string(buffer) == "<?xml ")
      {
        // new style
        ImportProgressBar.Visible = true;
        ImportProgressBar.Value = 5;
        success = club.ImportData(FileText.Text, this);
        // The new routine's result alone does not fill the bar, so it is set to full here; the old
        // path leaves it to the handler.
        ImportProgressBar.Value = 100;
      } 
      else 
      {
        MessageBox.Show(this, "The dataset you're trying to import is in unknown format.", "Data Import");
        return false;
      }

      if (success) 
      {
        MessageBox.Show(this, "Your data was successfully imported.", "Data Imported");
        return true;
      }
      else if (error == "")
      {
        // An empty error string means the import failed without giving a reason, so only a generic
        // message is shown.
        MessageBox.Show(this, "There was a problem importing data.", "Data Import");
        return false;
      }
      else 
      {
        MessageBox.Show(this, "The file you attempted to upload was either of the wrong format \nor was somehow corrupted. \n\n"+ error +"\n\nPlease run an audit on your data, export it once again, and \ntry re-importing it again.", "Data Import");
        return false;
      }
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      this.SecondLabel = new System.Windows.Forms.Label();
      this.FirstLabel = new System.Windows.Forms.Label();
      this.FileText = new System.Windows.Forms.TextBox();
      this.BrowseButton = new System.Windows.Forms.Button();
      this.WarningLabel = new System.Windows.Forms.Label();
      this.ThirdLabel = new System.Windows.Forms.Label();
      this.ImportProgressBar = new System.Windows.Forms.ProgressBar();
      this.SuspendLayout();
      // 
      // SecondLabel
      // 
      this.SecondLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.SecondLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
      this.SecondLabel.Location = new System.Drawing.Point(8, 80);
      this.SecondLabel.Name = "SecondLabel";
      this.SecondLabel.Size = new System.Drawing.Size(384, 48);
      this.SecondLabel.TabIndex = 22;
      this.SecondLabel.Text = "Click the \"Browse\" button below and specify the location of your .DAT, .ICD, or" +
          " .ICF file on your computer, CD-ROM or floppy disk.";
      // 
      // FirstLabel
      // 
      this.FirstLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.FirstLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
      this.FirstLabel.Location = new System.Drawing.Point(8, 0);
      this.FirstLabel.Name = "FirstLabel";
      this.FirstLabel.Size = new System.Drawing.Size(384, 64);
      this.FirstLabel.TabIndex = 21;
      this.FirstLabel.Text = "If you are taking over as the new or assistant treasurer of your club, or are rei" +
          "nstalling the software on a new computer, and have a valid Club Accounting data" +
          " file with your current records, you may import it now.";
      // 
      // FileText
      // 
      this.FileText.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.FileText.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.FileText.Location = new System.Drawing.Point(48, 136);
      this.FileText.Name = "FileText";
      this.FileText.Size = new System.Drawing.Size(248, 23);
      this.FileText.TabIndex = 23;
      this.FileText.Text = "";
      this.FileText.ReadOnly = true;
      // 
      // BrowseButton
      // 
      this.BrowseButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.BrowseButton.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.BrowseButton.Location = new System.Drawing.Point(304, 136);
      this.BrowseButton.Name = "BrowseButton";
      this.BrowseButton.Size = new System.Drawing.Size(72, 24);
      this.BrowseButton.TabIndex = 24;
      this.BrowseButton.Text = "Browse...";
      this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
      // 
      // WarningLabel
      // 
      this.WarningLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.WarningLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.WarningLabel.Location = new System.Drawing.Point(8, 176);
      this.WarningLabel.Name = "WarningLabel";
      this.WarningLabel.Size = new System.Drawing.Size(384, 64);
      this.WarningLabel.TabIndex = 25;
      this.WarningLabel.Text = "Warning!  The Import  process will replace any data currently stored in this ins" +
          "tallation of Club Accounting.  We suggest that you export any current data to a" +
          " floppy disk for safekeeping.";
      // 
      // ThirdLabel
      // 
      this.ThirdLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.ThirdLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.ThirdLabel.Location = new System.Drawing.Point(8, 256);
      this.ThirdLabel.Name = "ThirdLabel";
      this.ThirdLabel.Size = new System.Drawing.Size(376, 32);
      this.ThirdLabel.TabIndex = 26;
      this.ThirdLabel.Text = "Click \"OK\" below to Import your data file. The Import function may take some tim" +
          "e, so please be patient.";
      // 
      // ImportProgressBar
      // 
      this.ImportProgressBar.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.ImportProgressBar.Location = new System.Drawing.Point(48, 288);
      this.ImportProgressBar.Name = "ImportProgressBar";
      this.ImportProgressBar.Size = new System.Drawing.Size(280, 24);
      this.ImportProgressBar.TabIndex = 27;
      this.ImportProgressBar.Visible = false;
      // 
      // ImportData
      // 
      this.Controls.Add(this.ImportProgressBar);
      this.Controls.Add(this.ThirdLabel);
      this.Controls.Add(this.WarningLabel);
      this.Controls.Add(this.BrowseButton);
      this.Controls.Add(this.FileText);
      this.Controls.Add(this.SecondLabel);
      this.Controls.Add(this.FirstLabel);
      this.Name = "ImportData";
      this.Size = new System.Drawing.Size(400, 320);
      this.ResumeLayout(false);

    }
		#endregion

		private System.Windows.Forms.Label SecondLabel;
    private System.Windows.Forms.Label FirstLabel;
		private System.Windows.Forms.TextBox FileText;
		private System.Windows.Forms.Button BrowseButton;
		private System.Windows.Forms.Label WarningLabel;
    private System.Windows.Forms.Label ThirdLabel;
    private System.Windows.Forms.ProgressBar ImportProgressBar;

    #region Helpers
    private void BrowseButton_Click(object sender, System.EventArgs e)
    {
      OpenFileDialog of = new OpenFileDialog();
      // The second filter accepts any file; Process then judges the format from the header, not
      // the extension.
      of.Filter = "Club Accounting Files(*.DAT;*.ICD;*.ICF,*.XML)|*.DAT;*.ICD;*.ICF;*.XML|All files (*.*)|*.*";
      of.Title = "Select Your Data File";
      if (of.ShowDialog(FindForm()) == DialogResult.OK)
      {
        FileText.Text = of.FileName;
      }
    }
    #endregion


    #region IProgressHandler Members

    public void Progress(double fractionComplete)
    {
      // The fraction is capped at 1 and scaled by Maximum, then floored: with Maximum 100, 0.456
      // gives 45 and 1.3 gives 100; checked makes an out-of-range cast throw instead of wrap.
      ImportProgressBar.Value = checked((int) Math.Floor(ImportProgressBar.Maximum * (fractionComplete > 1 ? 1 : fractionComplete)));
    }

    public void Progress(double fractionComplete, string message)
    {
      ;
    }

    #endregion
  }
}
