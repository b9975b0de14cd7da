/*
 * Wraps the portrait valuation statement as a component that report-caching code can query through
 * ICachedReport. Cache settings are fixed: reports are cacheable, do not share database logon
 * info, and use the default timeout. The setters discard assigned values.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	using CrystalDecisions.ReportSource;


	/// <summary>
	/// Summary description for CachedValuationStatementCrystalReportPortrait.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedValuationStatementCrystalReportPortrait : System.ComponentModel.Component, ICachedReport
	{
		public CachedValuationStatementCrystalReportPortrait()
		{
		}
	
		#region ICachedReport Members
	
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
		{
			get
			{
				return true;
			}

			set
			{
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool  ShareDBLogonInfo
		{
			get
			{
				return false;
			}

			set
			{
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}

			set
			{
			}
		}
		
		public virtual ReportDocument CreateReport()
		{
			ValuationStatementCrystalReportPortrait rpt = new ValuationStatementCrystalReportPortrait();

            // The new report inherits this component's Site, so it joins the same design-time
            // container.
            rpt.Site = this.Site;

			return rpt;
		}

		/// <summary>
		/// Returning null leaves cache-key generation to the caller's default.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key=null;

			//The default key is generated based on the parameter fields of the report
			//and the logonInfo is null.

			return key;
		}

		#endregion
	}
}
