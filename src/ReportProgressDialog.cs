using System;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// A small modeless window showing how far a long operation of the club (saving, a report, a
	/// price download) has come; the caller shows it, passes it to the core as the progress
	/// handler and disposes it when done.
	/// </summary>
	public class ReportProgressDialog : Form, IProgressHandler
	{
		private Label messageLabel;
		private ProgressBar progressBar;

		public ReportProgressDialog()
		{
			InitializeComponent();
		}

		#region IProgressHandler Members

		/// <summary>Moves the bar; fractionComplete runs from 0 to 1.</summary>
		public void Progress(double fractionComplete)
		{
			progressBar.Value = (int)Math.Floor(progressBar.Maximum * Math.Max(0.0, Math.Min(1.0, fractionComplete)));
			Refresh();
		}

		/// <summary>Moves the bar and shows what is being done.</summary>
		public void Progress(double fractionComplete, string message)
		{
			messageLabel.Text = message;
			Progress(fractionComplete);
		}

		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.messageLabel = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(296, 20);
			this.messageLabel.Text = "Please wait...";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 38);
			this.progressBar.Maximum = 100;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(296, 18);
			// 
			// ReportProgressDialog
			// 
			this.ClientSize = new System.Drawing.Size(320, 68);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.messageLabel);
			this.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ReportProgressDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Club Accounting";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
