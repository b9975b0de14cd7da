using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

// The tests drive real windows; Mono's Windows Forms takes them from one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClubAccounting.Tests
{
	/// <summary>
	/// Answers the modal windows (message boxes and dialogs) that the program opens while a test
	/// runs: each one that appears is recorded by its text and handed to the answer callback,
	/// which by default closes it.
	/// </summary>
	internal sealed class ModalWatcher : IDisposable
	{
		private readonly Timer timer = new Timer();
		private readonly Func<Form, bool> answer;
		private readonly HashSet<Form> known = new HashSet<Form>();

		/// <summary>The texts of the message boxes and the titles of the dialogs seen, in order.</summary>
		public readonly List<string> Seen = new List<string>();

		/// <param name="answer">Called with each new modal form; returns true when it has handled it, otherwise the form is closed.</param>
		public ModalWatcher(Func<Form, bool> answer = null)
		{
			this.answer = answer;
			foreach (Form f in Application.OpenForms)
				known.Add(f);
			timer.Interval = 50;
			timer.Tick += delegate { Poll(); };
			timer.Start();
		}

		private void Poll()
		{
			foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
			{
				if (known.Contains(f) || !f.Visible || !f.Modal)
					continue;
				known.Add(f);
				Seen.Add(f.GetType().Name == "MessageBoxForm" ? MessageText(f) : f.Text);
				if (answer == null || !answer(f))
					f.Close();
			}
		}

		/// <summary>The message of a message box form (Mono keeps it in a private field).</summary>
		private static string MessageText(Form f)
		{
			var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			return field != null ? (string)field.GetValue(f) : f.Text;
		}

		/// <summary>
		/// Clicks the button with the text given in a window, once the watcher's tick is over (a
		/// click may open the next window).
		/// </summary>
		public static bool Press(Form f, string text)
		{
			foreach (Control c in f.Controls)
			{
				Button b = c as Button;
				if (b != null && b.Text.Replace("&", "") == text)
				{
					f.BeginInvoke((MethodInvoker)b.PerformClick);
					return true;
				}
			}
			return false;
		}

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
		}
	}

	internal static class FormCollectionExtensions
	{
		public static IEnumerable<Form> Cast(this FormCollection forms)
		{
			foreach (Form f in forms)
				yield return f;
		}
	}
}
