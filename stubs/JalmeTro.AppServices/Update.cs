// Stand-in for the maker's library JalmeTro.AppServices (not available here): Update, the client
// of the update server. It makes real HTTP requests; no stand-in server is provided.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// Asks the update server whether a newer release of a product exists, and fetches it.
	/// </summary>
	/// <remarks>
	/// The list page (ListURL?product=...&amp;version=...) answers in plain text, one entry a line:
	/// "file: name" for each update file, "message: text" for a note to the user. The download
	/// page (DownloadURL?product=...&amp;version=...&amp;file=name) answers with the file itself.
	/// </remarks>
	public class Update
	{
		private string product;
		private string version;
		private string listURL;
		private string downloadURL;
		private string downloadFolder;
		private bool synchronize;
		private UpdateResult result;
		private string message;
		private ArrayList files = new ArrayList();

		/// <summary>The product's name as the server knows it.</summary>
		public string Product
		{
			get { return product; }
			set { product = value; }
		}

		/// <summary>The version installed, sent with every request.</summary>
		public string Version
		{
			get { return version; }
			set { version = value; }
		}

		/// <summary>Address of the server page that lists the updates.</summary>
		public string ListURL
		{
			get { return listURL; }
			set { listURL = value; }
		}

		/// <summary>Address of the server page that serves the update files.</summary>
		public string DownloadURL
		{
			get { return downloadURL; }
			set { downloadURL = value; }
		}

		/// <summary>The folder Download writes the update files into (created if absent).</summary>
		public string DownloadFolder
		{
			get { return downloadFolder; }
			set { downloadFolder = value; }
		}

		/// <summary>True: CheckForUpdates and Download return when done. False: they work on a background thread.</summary>
		public bool Synchronize
		{
			get { return synchronize; }
			set { synchronize = value; }
		}

		/// <summary>The outcome of the last CheckForUpdates or Download.</summary>
		public UpdateResult Result
		{
			get { return result; }
		}

		/// <summary>The server's message, or the description of the error.</summary>
		public string Message
		{
			get { return message; }
		}

		/// <summary>Asks ListURL for the updates to this Product and Version.</summary>
		public void CheckForUpdates()
		{
			Run(new ThreadStart(List));
		}

		/// <summary>Fetches the files the last check listed into DownloadFolder.</summary>
		public void Download()
		{
			Run(new ThreadStart(Fetch));
		}

		private void Run(ThreadStart work)
		{
			if (synchronize)
				work();
			else
				ThreadPool.QueueUserWorkItem(delegate { work(); });
		}

		private string Query(string url)
		{
			return url + "?product=" + Uri.EscapeDataString(product) + "&version=" + Uri.EscapeDataString(version);
		}

		private void List()
		{
			string answer;
			if (!Request(Query(listURL), null, out answer))
				return;
			files.Clear();
			StringBuilder text = new StringBuilder();
			foreach (string raw in answer.Split('\n'))
			{
				string line = raw.Trim();
				if (line.StartsWith("file:"))
					files.Add(line.Substring(5).Trim());
				else if (line.StartsWith("message:"))
					text.Append(text.Length > 0 ? " " : "").Append(line.Substring(8).Trim());
				else if (line.Length > 0)
				{
					Set(UpdateResult.ServerError, "unreadable answer from " + listURL);
					return;
				}
			}
			Set(files.Count > 0 ? UpdateResult.UpdatesAvailable : UpdateResult.InformationalMessage, text.Length > 0 ? text.ToString() : null);
		}

		private void Fetch()
		{
			Directory.CreateDirectory(downloadFolder);
			foreach (string file in files)
			{
				string ignored;
				string url = Query(downloadURL) + "&file=" + Uri.EscapeDataString(file);
				if (!Request(url, Path.Combine(downloadFolder, Path.GetFileName(file)), out ignored))
					return;
			}
			Set(UpdateResult.UpdatesAvailable, message);
		}

		/// <summary>
		/// Makes one request: saves the answer to a file, or (file null) returns it as text.
		/// On failure sets Result and Message and returns false.
		/// </summary>
		private bool Request(string url, string file, out string answer)
		{
			answer = null;
			try
			{
				using (WebClient client = new WebClient())
				{
					client.Encoding = Encoding.UTF8;
					if (file == null)
						answer = client.DownloadString(url);
					else
						client.DownloadFile(url, file);
				}
				return true;
			}
			catch (WebException e)
			{
				switch (e.Status)
				{
					case WebExceptionStatus.NameResolutionFailure:
					case WebExceptionStatus.ProxyNameResolutionFailure:
						Set(UpdateResult.NameError, e.Message);
						break;
					case WebExceptionStatus.ProtocolError:
						Set(UpdateResult.ServerError, e.Message);
						break;
					default:
						Set(UpdateResult.NetworkError, e.Message);
						break;
				}
				return false;
			}
		}

		private void Set(UpdateResult r, string m)
		{
			message = m;
			result = r;
		}
	}
}
