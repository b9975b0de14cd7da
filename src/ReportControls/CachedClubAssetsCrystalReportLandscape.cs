using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Cacheable wrapper for ClubAssetsCrystalReportLandscape.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
	public class CachedClubAssetsCrystalReportLandscape : System.ComponentModel.Component, ICachedReport
	{
		public CachedClubAssetsCrystalReportLandscape()
		{
		
		}
		/// <summary>
		/// Always reports cacheable. This setter and the others in this class discard assigned
		/// values.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{}
		}
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			// Always false. Assigning a value has no effect.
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
			ClubAssetsCrystalReportLandscape rpt=new ClubAssetsCrystalReportLandscape();
			// A new report is built on every call and given this component's Site.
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
			// Null means no customized key is supplied for this report.
			return key;
		}
	}
}
