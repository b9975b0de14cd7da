using System;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.Desktop
{
	/// <summary>
	/// Brings one of the program's windows to the front.
	/// </summary>
	public class ActivateWindow
	{
		/// <summary>Restores the window of the handle given if minimized and activates it.</summary>
		public static void Activate(IntPtr handle)
		{
			Form form = Control.FromHandle(handle) as Form;
			if (form == null)
				return;
			if (form.WindowState == FormWindowState.Minimized)
				form.WindowState = FormWindowState.Normal;
			form.Activate();
		}
	}
}
