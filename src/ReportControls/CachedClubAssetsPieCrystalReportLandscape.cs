using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Cacheable wrapper for ClubAssetsPieCrystalReportLandscape.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
	public class CachedClubAssetsPieCrystalReportLandscape : System.ComponentModel.Component, ICachedReport
	{
		public CachedClubAssetsPieCrystalReportLandscape()
		{
		
		}
		/// <summary>
		/// Always reports cacheable. Every setter in this class discards the value it is given.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{}
		}
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			// Always false, whatever is assigned.
			get
			{
				return false;
			}
			set
			{}
		}
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				// Uses the same shared timeout constant as the other cached wrappers.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}
		public virtual ReportDocument CreateReport()
		{
			ClubAssetsPieCrystalReportLandscape rpt=new ClubAssetsPieCrystalReportLandscape();
			// Each call creates a fresh report that receives this component's Site.
			rpt.Site = this.Site;

			
			
			return rpt;

		}
		public virtual string GetCustomizedCacheKey (RequestContext request) 
		{
			// This is the default implementation of GetCustomizedCacheKey
			// Feel free to alter to return a key customized
			// for this report. For example, some reports should
			// only be cached per user, client machine, or 
			// London office. So these types of
			// parameters might be used in constructing the
			// returned key.
			string key = null;
			// Returning null supplies no customized key for this report.
			return key;
		}
	}
}
