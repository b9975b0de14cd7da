// Stand-in for the maker's library JalmeTro.AppServices (not available here): OnlineRegistration,
// the client of the registration server. That server can't be had; this stand-in of it refuses
// every request, so nothing is ever activated.
using System;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// Talks to the registration web service at ServiceURL.
	/// </summary>
	public class OnlineRegistration
	{
		private string serviceURL;

		/// <summary>The address of the registration web service.</summary>
		public string ServiceURL
		{
			get { return serviceURL; }
			set { serviceURL = value; }
		}

		/// <summary>
		/// Asks the service to activate a serial number for a group. The stand-in service refuses,
		/// whatever the serial number.
		/// </summary>
		/// <param name="message">The service's answer, for the user.</param>
		internal bool Activate(string serialNumber, string groupName, out string message)
		{
			message = "The registration service refused serial number \"" + serialNumber + "\": it cannot activate this copy.";
			return false;
		}
	}
}
