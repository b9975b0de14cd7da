using System;

namespace JalmeTro.ClubAccounting.Desktop
{
	/// <summary>
	/// The program's options kept with the club; DesktopClub.SaveAppOptions stores changes.
	/// </summary>
	public class AppOptions
	{
		/// <summary>Look for program updates at start.</summary>
		public bool AutoUpdate { get; internal set; } = true;

		/// <summary>Offer an export of the club's data when the program closes.</summary>
		public bool ShowBackupWarningOnExit { get; set; } = true;

		private string exportPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

		/// <summary>The folder the last export went to; empty means the default folder, the user's documents.</summary>
		public string ExportPath
		{
			get { return exportPath; }
			set { exportPath = value == "" ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : value; }
		}

		/// <summary>The home page fetches current prices when the maintenance contract allows it.</summary>
		public bool HomePageDownloadsOnlinePrices { get; internal set; } = true;

		/// <summary>The valuation statement offers the compound annual return from a start date.</summary>
		public bool ShowCompoundAnnualReturn { get; internal set; } = true;
	}
}
