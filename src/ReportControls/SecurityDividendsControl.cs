/*
 * Builds the security dividends report view. It uses the landscape or portrait layout, writes the
 * club name and the date range into the header, and binds the dividends table from the given data
 * set. When subtotals are turned off, the layout's total objects are relabeled or hidden. The
 * finished report is assigned to Report.
 */
using System;
using System.ComponentModel;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.Util;

// keeps the compiler from getting confused about what forms and controls to use
using Form = System.Windows.Forms.Form;
using Control = System.Windows.Forms.Control;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Description of SecurityDividendsControl.
	/// </summary>
	internal class SecurityDividendsControl: ReportView
	{
		public SecurityDividendsControl(DesktopClub club, DataSet dataSet, DateTime startDate, DateTime endDate, bool landscape, bool ShowSubtotals): base(club)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			ReportClass rpt;
			if(landscape)
				rpt = new SecurityDividendsCrystalReportLandscape();
			else
				rpt = new SecurityDividendsCrystalReportPortrait();
			
			// fill the 'Club' and 'Title' cells in the report with the correct info
			TextObject clubText = rpt.ReportDefinition.ReportObjects["ClubText"] as TextObject;
			TextObject titleText = rpt.ReportDefinition.ReportObjects["TitleText"] as TextObject;
			// The as-casts return null when an object is missing or is not a TextObject; in that
			// case the club or title text is just left alone.
			if (clubText != null)
				clubText.Text = Club.Name;
			if (titleText != null)
				titleText.Text = "Security Dividends Report from " + startDate.ToString("d") + " to " + endDate.ToString("d");

			// These lookups cast without null checks, so both layouts must contain Text13,
			// TextGrandTotal, SumofQAmount2 and SumofNQAmount2, or setting a property on them
			// fails.
			if(!ShowSubtotals)
			{
				TextObject text = rpt.ReportDefinition.ReportObjects["Text13"] as TextObject;
				text.Text = "Total:";
				TextObject texttotal = rpt.ReportDefinition.ReportObjects["TextGrandTotal"] as TextObject;
				texttotal.ObjectFormat.EnableSuppress = true;
				FieldObject totalqualified = rpt.ReportDefinition.ReportObjects["SumofQAmount2"] as FieldObject;
				totalqualified.ObjectFormat.EnableSuppress = true;
				FieldObject totalnonqualified = rpt.ReportDefinition.ReportObjects["SumofNQAmount2"] as FieldObject;
				totalnonqualified.ObjectFormat.EnableSuppress = true;
			}
			// The data set must contain a table named SecurityDividendsTable; it feeds the report
			// table of the same name.
			rpt.Database.Tables["SecurityDividendsTable"].SetDataSource(dataSet.Tables["SecurityDividendsTable"]);

			this.Report = rpt;
		}


		private void InitializeComponent()
		{
			this.HelpIndexKeyword = "Security Dividends Report";
			this.Name = "SecurityDividendsControl";
			base.Section = ViewSection.Securities;
		}
	}
}
