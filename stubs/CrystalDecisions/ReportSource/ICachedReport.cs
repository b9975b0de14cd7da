// Stand-in for the third-party report library (CrystalDecisions.ReportSource), not available
// here: ICachedReport, implemented by the program's Cached* report wrappers.
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.ReportSource
{
	/// <summary>
	/// A report source whose reports may be kept and reused for a time.
	/// </summary>
	public interface ICachedReport
	{
		/// <summary>True when the created reports may be reused.</summary>
		bool IsCacheable { get; set; }

		/// <summary>True when the cached reports share their database logon.</summary>
		bool ShareDBLogonInfo { get; set; }

		/// <summary>How long a created report may be reused.</summary>
		TimeSpan CacheTimeOut { get; set; }

		/// <summary>Creates a new report.</summary>
		ReportDocument CreateReport();

		/// <summary>A key telling apart the cached reports of different requests; null for none.</summary>
		string GetCustomizedCacheKey(RequestContext request);
	}
}
