/*
 * Lays out a 360 by 148 borderless, always-on-top window centred on screen, with a logo from the
 * assembly's embedded resources, a title and a progress bar of 20 steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// The borderless window that SplashScreen shows, on its own thread, while the program starts.
	/// SplashScreen advances progressBar1 every half second until it is disposed.
	/// </summary>
	public class SplashForm : Form
	{
		/// <summary>The start-up progress bar, advanced by SplashScreen.</summary>
		public ProgressBar progressBar1;
		private Label titleLabel;
		private PictureBox logoBox;

		public SplashForm()
		{
			InitializeComponent();
			// Needs InitializeComponent to have run first, since logoBox is created there.
			logoBox.Image = Image.FromStream(typeof(SplashForm).Assembly.GetManifestResourceStream("JalmeTro.ClubAccounting.JALVEFEN.logo.png"));
		}

		private void InitializeComponent()
		{
			this.logoBox = new System.Windows.Forms.PictureBox();
			this.titleLabel = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// logoBox
			// 
			this.logoBox.Location = new System.Drawing.Point(100, 16);
			this.logoBox.Name = "logoBox";
			this.logoBox.Size = new System.Drawing.Size(160, 48);
			this.logoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// titleLabel
			// 
			this.titleLabel.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold);
			this.titleLabel.Location = new System.Drawing.Point(16, 72);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(328, 32);
			this.titleLabel.Text = "Club Accounting";
			this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(16, 116);
			this.progressBar1.Maximum = 20;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(328, 16);
			// 
			// SplashForm
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(360, 148);
			this.Controls.Add(this.logoBox);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Club Accounting";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
