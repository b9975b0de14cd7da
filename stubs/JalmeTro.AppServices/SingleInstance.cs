// Stand-in for the maker's library JalmeTro.AppServices (not available here): SingleInstance.
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// Keeps a program to one running copy by holding a named mutex while it runs.
	/// </summary>
	public class SingleInstance : Component
	{
		private string mutexName;
		private Mutex mutex;

		public SingleInstance(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>The name of the mutex that marks the running copy.</summary>
		public string MutexName
		{
			get { return mutexName; }
			set { mutexName = value; }
		}

		/// <summary>
		/// Takes the mutex; when another copy holds it, tells the user and ends this process.
		/// </summary>
		public void Lock()
		{
			mutex = new Mutex(false, mutexName);
			bool owned;
			try
			{
				owned = mutex.WaitOne(0, false);
			}
			catch (AbandonedMutexException)
			{
				owned = true;	// the copy that held it ended without releasing it
			}
			if (!owned)
			{
				MessageBox.Show(Application.ProductName + " is already running.", Application.ProductName);
				Environment.Exit(1);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && mutex != null)
			{
				mutex.ReleaseMutex();
				mutex.Close();
				mutex = null;
			}
			base.Dispose(disposing);
		}
	}
}
