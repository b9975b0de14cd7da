using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Cacheable wrapper for ClubExpensesCrystalReportLandscape.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
	public class CachedClubExpensesCrystalReportLandscape : System.ComponentModel.Component, ICachedReport
	{
		public CachedClubExpensesCrystalReportLandscape()
		{
		
		}
		/// <summary>
		/// Always reports cacheable. This setter and the other setters here discard the assigned
		/// value.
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
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				// Always false. Assigning a value has no effect.
				return false;
			}
			set
			{}
		}
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				// All three cached report wrappers return this same shared constant.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}
		public virtual ReportDocument CreateReport()
		{
			ClubExpensesCrystalReportLandscape rpt=new ClubExpensesCrystalReportLandscape();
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
