using System;
using System.Threading;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// The form is created and pumped on a separate thread; dispose signals that loop to close it,
	/// and SplashForm is null before it starts and after it ends.
	/// </summary>
	public class SplashScreen : IDisposable
	{
		private SplashForm form;
		private ManualResetEvent Semaphore = new ManualResetEvent(false);
		// Set once the form is on screen: the fonts and drawing it uses can't be shared with the
		// main thread's start-up work at the same time.
		private ManualResetEvent Shown = new ManualResetEvent(false);

		public SplashScreen()
		{
			Thread thread = new Thread(new ThreadStart(Run));
			// Where the window system never reports a window activated (Mono on an X display
			// without a window manager), nothing disposes the splash; as a background thread it
			// then still ends with the program.
			thread.IsBackground = true;
			thread.Start();
			Shown.WaitOne();
		}

		public void Dispose()
		{
			Semaphore.Set();
		}

		public SplashForm SplashForm
		{
			get
			{
				return form;
			}
		}

		private void Run()
		{
			TimeSpan wait = TimeSpan.FromSeconds(0.5);

			form = new SplashForm();
			form.Show();
			form.Refresh();
			Application.DoEvents();
			Shown.Set();

			// Each half-second timeout advances the bar one step, wrapping to zero once it reaches
			// the maximum.
			while (Semaphore.WaitOne(wait, false) == false)
			{
				if (form.progressBar1.Value == form.progressBar1.Maximum)
				{
					form.progressBar1.Value = 0;
				}
				form.progressBar1.Value++;
				Application.DoEvents();
			}

			form.Dispose();
			form = null;
		}
	}
}
