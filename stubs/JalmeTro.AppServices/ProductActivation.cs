// Stand-in for the maker's library JalmeTro.AppServices (not available here): ProductActivation.
using System;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// The activation of one copy of the product (one serial number, for one group). Only the
	/// registration server activates; its stand-in (OnlineRegistration) always refuses, so no copy
	/// is activated.
	/// </summary>
	public class ProductActivation
	{
		private string serialNumber;
		private string groupName;
		private bool activated;

		/// <summary>The serial number the copy is registered under.</summary>
		public string SerialNumber
		{
			get { return serialNumber; }
			set
			{
				if (value != serialNumber)
					activated = false;
				serialNumber = value;
			}
		}

		/// <summary>The name of the group (club) the copy is registered to.</summary>
		public string GroupName
		{
			get { return groupName; }
			set { groupName = value; }
		}

		/// <summary>True once the registration server has accepted this serial number.</summary>
		public bool IsActivated
		{
			get { return activated; }
		}

		/// <summary>Asks the registration server to activate this copy; records and returns its answer.</summary>
		internal bool Activate(OnlineRegistration registration, out string message)
		{
			activated = registration.Activate(serialNumber, groupName, out message);
			return activated;
		}
	}
}
