// Stand-in for the maker's library JalmeTro.AppServices (not available here): SingleInstance.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// Keeps a program to one running copy by holding a lock file, named after MutexName in the
	/// user's application data folder, while it runs.
	/// </summary>
	public class SingleInstance : Component
	{
		private string mutexName;
		private FileStream lockFile;

		public SingleInstance(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>The name of the lock file that marks the running copy.</summary>
		public string MutexName
		{
			get { return mutexName; }
			set { mutexName = value; }
		}

		/// <summary>
		/// Takes the lock file; when another copy holds it, tells the user and ends this process.
		/// </summary>
		public void Lock()
		{
			string folder = Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
			try
			{
				lockFile = new FileStream(Path.Combine(folder, mutexName), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
				// Mono keeps the share mode inside one process; the byte lock holds across processes.
				lockFile.Lock(0, 1);
			}
			catch (IOException)
			{
				MessageBox.Show(Application.ProductName + " is already running.", Application.ProductName);
				Environment.Exit(1);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && lockFile != null)
			{
				lockFile.Close();
				lockFile = null;
			}
			base.Dispose(disposing);
		}
	}
}
