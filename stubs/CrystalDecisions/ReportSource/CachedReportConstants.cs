// Stand-in for the third-party report library (CrystalDecisions.ReportSource), not available
// here: CachedReportConstants.
using System;

namespace CrystalDecisions.ReportSource
{
	/// <summary>
	/// Constants of the cached reports.
	/// </summary>
	public class CachedReportConstants
	{
		/// <summary>How long a cached report is reused by default.</summary>
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(5);
	}
}
