// Stand-in for the maker's library JalmeTro.AppServices (not available here): ErrorService.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// Reports the exceptions the program does not handle: a message box for the user and an HTML
	/// report file with the details.
	/// </summary>
	public class ErrorService : IDisposable
	{
		private static ErrorService current;
		private string reportFile;

		/// <summary>The HTML file the report of an error is written to; its folder is created.</summary>
		public string ReportFile
		{
			get { return reportFile; }
			set { reportFile = value; }
		}

		/// <summary>
		/// Runs the program's start; an exception that escapes it, or the message loop, or any
		/// thread, is reported, with this service's ReportFile.
		/// </summary>
		public void Manage(MethodInvoker start)
		{
			current = this;
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += new ThreadExceptionEventHandler(ThreadException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(DomainException);
			try
			{
				start();
			}
			catch (Exception e)
			{
				ReportException(e, true);
			}
		}

		private void ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			ReportException(e.Exception);
		}

		private void DomainException(object sender, UnhandledExceptionEventArgs e)
		{
			ReportException((Exception)e.ExceptionObject, e.IsTerminating);
		}

		/// <summary>Reports an error after which the program carries on.</summary>
		public static void ReportException(Exception e)
		{
			ReportException(e, false);
		}

		/// <summary>Reports an error; fatal: the program ends after it.</summary>
		public static void ReportException(Exception e, bool fatal)
		{
			string file = current != null ? current.reportFile : null;
			string text = (fatal ? Application.ProductName + " must close because of an error:" : "An error occurred:") + "\n\n" + e.Message;
			if (file != null)
			{
				try
				{
					WriteReport(file, e);
					text += "\n\nThe details have been saved in " + file + ".";
				}
				catch (Exception written)
				{
					text += "\n\nThe details could not be saved in " + file + ": " + written.Message;
				}
			}
			MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private static void WriteReport(string file, Exception e)
		{
			StringBuilder html = new StringBuilder("<html><head><title>Error report</title></head><body>\n");
			html.Append("<h1>Error report</h1>\n<p>").Append(DateTime.Now.ToString("u")).Append(" &mdash; ")
				.Append(WebUtility.HtmlEncode(Application.ProductName + " " + Application.ProductVersion)).Append("</p>\n");
			for (Exception x = e; x != null; x = x.InnerException)
			{
				html.Append("<h2>").Append(WebUtility.HtmlEncode(x.GetType().FullName)).Append("</h2>\n<p>")
					.Append(WebUtility.HtmlEncode(x.Message)).Append("</p>\n<pre>")
					.Append(WebUtility.HtmlEncode(x.StackTrace)).Append("</pre>\n");
			}
			html.Append("</body></html>\n");
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllText(file, html.ToString(), Encoding.UTF8);
		}

		/// <summary>Stops watching for unhandled exceptions.</summary>
		public void Dispose()
		{
			Application.ThreadException -= new ThreadExceptionEventHandler(ThreadException);
			AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(DomainException);
			if (current == this)
				current = null;
		}
	}
}
