/*
 * Lets the user choose where a club's data is exported, suggests a dated file name that does not
 * collide with an existing file, and runs the export while showing progress. The constructor and
 * BrowseButton_Click both build the path as folder plus OutputFileName(folder), so the folder must
 * end in a backslash before that call. okButton_Click saves the chosen folder back to the club's
 * options. It then passes the dialog itself to the club's ExportData as the progress receiver, so
 * Progress moves the bar during that call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
    internal class ExportDataDialog : System.Windows.Forms.Form, JalmeTro.ClubAccounting.IProgressHandler
    {
        JalmeTro.ClubAccounting.Desktop.DesktopClub _club;
        private System.Windows.Forms.Label ThirdLabel;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.TextBox FileText;
        private System.Windows.Forms.Label SecondLabel;
        private System.Windows.Forms.Label FirstLabel;
        private System.Windows.Forms.Label ThirdLabels;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.Button cancelButton;

        public ExportDataDialog(JalmeTro.ClubAccounting.Desktop.DesktopClub club)
        {
            InitializeComponent();
            _club = club;

            string folder = club.AppOptions.ExportPath;
            // OutputFileName's result is appended directly, so without the trailing backslash the
            // file name would be glued onto the last folder name.
            if (!folder.EndsWith("\\"))
                folder += "\\";

            FileText.Text = folder + OutputFileName(folder);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.ThirdLabel = new System.Windows.Forms.Label();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.FileText = new System.Windows.Forms.TextBox();
            this.SecondLabel = new System.Windows.Forms.Label();
            this.FirstLabel = new System.Windows.Forms.Label();
            this.ThirdLabels = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // ThirdLabel
            // 
            this.ThirdLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ThirdLabel.Location = new System.Drawing.Point(8, 184);
            this.ThirdLabel.Name = "ThirdLabel";
            this.ThirdLabel.Size = new System.Drawing.Size(384, 40);
            this.ThirdLabel.TabIndex = 33;
            this.ThirdLabel.Text = "Then click OK below to Export your data file. The Export function may take some t" +
                "ime, so please be patient.";
            // 
            // BrowseButton
            // 
            this.BrowseButton.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BrowseButton.Location = new System.Drawing.Point(281, 144);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(80, 24);
            this.BrowseButton.TabIndex = 31;
            this.BrowseButton.Text = "Browse...";
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // FileText
            // 
            this.FileText.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileText.Location = new System.Drawing.Point(25, 144);
            this.FileText.Name = "FileText";
            this.FileText.Size = new System.Drawing.Size(248, 23);
            this.FileText.TabIndex = 30;
            this.FileText.Text = "";
            // 
            // SecondLabel
            // 
            this.SecondLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SecondLabel.Location = new System.Drawing.Point(8, 48);
            this.SecondLabel.Name = "SecondLabel";
            this.SecondLabel.Size = new System.Drawing.Size(368, 32);
            this.SecondLabel.TabIndex = 29;
            this.SecondLabel.Text = "It\'s a good idea to make regular backups on floppy disks and keep them in a safe" +
                " place away from your computer.";
            // 
            // FirstLabel
            // 
            this.FirstLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FirstLabel.Location = new System.Drawing.Point(8, 8);
            this.FirstLabel.Name = "FirstLabel";
            this.FirstLabel.Size = new System.Drawing.Size(384, 40);
            this.FirstLabel.TabIndex = 28;
            this.FirstLabel.Text = "You can export your data to a floppy disk or to a folder on your hard drive.";
            // 
            // ThirdLabels
            // 
            this.ThirdLabels.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ThirdLabels.Location = new System.Drawing.Point(8, 96);
            this.ThirdLabels.Name = "ThirdLabels";
            this.ThirdLabels.Size = new System.Drawing.Size(352, 32);
            this.ThirdLabels.TabIndex = 34;
            this.ThirdLabels.Text = "Click Browse to select a location where the data will be exported to:";
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new System.Drawing.Point(125, 263);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(64, 25);
            this.okButton.TabIndex = 35;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(198, 263);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(64, 25);
            this.cancelButton.TabIndex = 36;
            this.cancelButton.Text = "Cancel";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Location = new System.Drawing.Point(36, 229);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(314, 28);
            this.ProgressBar.TabIndex = 37;
            this.ProgressBar.Visible = false;
            // 
            // ExportDataDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(386, 300);
            this.ControlBox = false;
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.ThirdLabels);
            this.Controls.Add(this.ThirdLabel);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.FileText);
            this.Controls.Add(this.SecondLabel);
            this.Controls.Add(this.FirstLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportDataDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Data";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Builds CanonicalName_year_month_day.icf with unpadded month and day, adding " (2)", "
        /// (3)" and so on until no file of that name exists in folder. Example: if the plain name
        /// and the " (2)" name both exist, " (3)" is returned.
        /// </summary>
        string OutputFileName(string folder)
        {
            string fileName = "";
            int i = 1;
            do 
            {
                fileName = _club.CanonicalName + "_" + DateTime.Now.Year + "_"
                    + DateTime.Now.Month + "_" + DateTime.Now.Day
                    + (i > 1 ? " (" + i + ")" : "")
                    + ".icf";
                ++i;
            } while (System.IO.File.Exists(folder + fileName));

            return fileName;
        }
        private void BrowseButton_Click(object sender, System.EventArgs e)
        {
            using (FolderBrowserDialog browser = new FolderBrowserDialog())
            {
                if (browser.ShowDialog(this) == DialogResult.OK)
                {

                    string folder = browser.SelectedPath;

                    if (!folder.EndsWith("\\"))
                        folder += "\\";

                    FileText.Text = folder + OutputFileName(folder);
                }
            }
        }
        private void okButton_Click(object sender, System.EventArgs e)
        {
            ValidateClass verify = new ValidateClass();

            string name = FileText.Text;
            // okButton has no DialogResult of its own, so an empty name keeps the dialog open.
            if (!verify.CheckEmptyText(name, "File Name"))
                return;

            if (System.IO.File.Exists(name))
            {
                if (MessageBox.Show(
                    "File already exists, overwrite?", "Overwrite file",
                    MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    // Declining to overwrite sets Abort, which closes the modal dialog without
                    // exporting rather than returning to it.
                    this.DialogResult = DialogResult.Abort;
                    return;
                }
            }

            // Stores the folder of the chosen file so the next dialog opens there; the options are
            // saved before the export runs, so they persist even if the export fails.
            _club.AppOptions.ExportPath = System.IO.Directory.GetParent(FileText.Text).FullName;
            _club.SaveAppOptions();

            ProgressBar.Visible = true;
            string error = "";
            // Passing this as the IProgressHandler lets ExportData drive the progress bar through
            // Progress.
            if (_club.ExportData(name, this, out error))
            {
                MessageBox.Show(this, "Your data was successfully exported to " + name
                    , "Data Exports", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show(this.FindForm(),
                    "There was an error exporting data.\n\r\n\r" + error, "Data Not Exported",
                    MessageBoxButtons.OK);
            }
            
            // Set after either message, so the dialog closes with OK whether or not the export
            // succeeded.
            this.DialogResult = DialogResult.OK;
        }

        #region IProgressHandler Members
        public void Progress(double fractionComplete)
        {
            // Values above 1.0 are clamped; with the default Maximum of 100, 0.456 gives 45 and
            // 1.3 gives 100.
            ProgressBar.Value = (int)System.Math.Floor
                (ProgressBar.Maximum * (fractionComplete > 1.0 ? 1.0 : fractionComplete));
        }

        public void Progress(double fractionComplete, string message)
        {
        }
        #endregion
    }
}
