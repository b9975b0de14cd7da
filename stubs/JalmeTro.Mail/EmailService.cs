// Stand-in for the maker's library JalmeTro.Mail (not available here): EmailService.
using System;
using System.Diagnostics;
using System.Text;

namespace JalmeTro.Mail
{
	/// <summary>
	/// Hands messages to the user's own mail program.
	/// </summary>
	public class EmailService
	{
		/// <summary>
		/// Opens the user's mail program on a new message addressed to every address in the list
		/// (a mailto: link; the user writes and sends the message there).
		/// </summary>
		public void ComposeAndSend(EmailCollection recipients)
		{
			StringBuilder url = new StringBuilder("mailto:");
			for (int i = 0; i < recipients.Count; i++)
			{
				if (i > 0)
					url.Append(',');
				url.Append(Uri.EscapeDataString(recipients[i].Address).Replace("%40", "@"));
			}
			Process.Start(url.ToString());
		}
	}
}
