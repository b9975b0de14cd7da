// Stand-in for the maker's library JalmeTro.AppServices (not available here): PersistentWindowState.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// Remembers a form's position, size and state in the registry (HKEY_CURRENT_USER, key
	/// RegistryPath) when it closes; Restore puts them back.
	/// </summary>
	public class PersistentWindowState : Component
	{
		private Form parent;
		private string registryPath;

		public PersistentWindowState(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>The form whose place is remembered.</summary>
		public Form Parent
		{
			get { return parent; }
			set
			{
				if (parent != null)
					parent.Closed -= new EventHandler(ParentClosed);
				parent = value;
				if (parent != null)
					parent.Closed += new EventHandler(ParentClosed);
			}
		}

		/// <summary>The registry key under HKEY_CURRENT_USER that holds the values.</summary>
		public string RegistryPath
		{
			get { return registryPath; }
			set { registryPath = value; }
		}

		/// <summary>Gives the form the place and state it had when it last closed, if any was saved.</summary>
		public void Restore()
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(registryPath))
			{
				if (key == null || key.GetValue("Width") == null)
					return;
				parent.StartPosition = FormStartPosition.Manual;
				parent.Bounds = new Rectangle((int)key.GetValue("Left"), (int)key.GetValue("Top"), (int)key.GetValue("Width"), (int)key.GetValue("Height"));
				// A form that closed minimized opens normal.
				if ((int)key.GetValue("WindowState") == (int)FormWindowState.Maximized)
					parent.WindowState = FormWindowState.Maximized;
			}
		}

		private void ParentClosed(object sender, EventArgs e)
		{
			Rectangle r = parent.WindowState == FormWindowState.Normal ? parent.Bounds : parent.RestoreBounds;
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath))
			{
				key.SetValue("Left", r.Left);
				key.SetValue("Top", r.Top);
				key.SetValue("Width", r.Width);
				key.SetValue("Height", r.Height);
				key.SetValue("WindowState", (int)parent.WindowState);
			}
		}
	}
}
