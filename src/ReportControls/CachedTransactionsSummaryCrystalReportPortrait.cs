/*
 * A component that hands a portrait transactions summary report to code working through
 * ICachedReport. It always reports itself as cacheable, never shares database logon info, and uses
 * the default timeout. The setters ignore the values they are given. Each call to CreateReport
 * builds a new report instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Summary description for CachedTransactionsSummaryCrystalReportPortrait.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedTransactionsSummaryCrystalReportPortrait : Component, ICachedReport
	{
		public CachedTransactionsSummaryCrystalReportPortrait() : base()
		{
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable {
			get {
				return true;
			}
			set {
				// Do nothing
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo {
			get {
				return false;
			}
			set {
				// Do nothing
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut {
			get {
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set {
				// Do nothing
			}
		}
		
		public virtual ReportDocument CreateReport()
		{
			TransactionsSummaryCrystalReportPortrait rpt = new TransactionsSummaryCrystalReportPortrait();
			// The new report gets the same Site as this component.
			rpt.Site = this.Site;
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Always returns null, so no custom cache key is supplied for any request.
			string key = null;
			return key;
		}
	}
}
