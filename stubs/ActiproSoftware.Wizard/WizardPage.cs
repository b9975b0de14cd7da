// Stand-in for the third-party wizard library (namespace ActiproSoftware.Wizard, not available
// here): WizardPage.
using System;
using System.Windows.Forms;
using ActiproSoftware.Drawing;

namespace ActiproSoftware.Wizard
{
	/// <summary>
	/// One page of a Wizard: a container for the page's controls, hidden until the wizard selects
	/// it. An interior page sits below the wizard's header, which shows the page's
	/// InteriorPageHeaderBackgroundFill; an exterior page fills the whole page area.
	/// </summary>
	public class WizardPage : Panel
	{
		private string pageCaption = "";
		private string pageDescription = "";
		private string pageTitleBarText = "";
		private bool isInteriorPage = true;
		private bool helpButtonVisible = true;
		private WizardButtonEnabledDefault helpButtonEnabled;
		private ImageBackgroundFill interiorPageHeaderBackgroundFill;

		/// <summary>The wizard that holds the page.</summary>
		internal Wizard Owner;

		/// <summary>
		/// Raised when Next is clicked on this page, before the wizard moves to the next page;
		/// setting Cancel keeps the wizard from moving.
		/// </summary>
		public event WizardPageCancelEventHandler NextButtonClick;

		/// <summary>
		/// Raised when Back is clicked on this page, before the wizard moves to the previous page;
		/// setting Cancel keeps the wizard from moving.
		/// </summary>
		public event WizardPageCancelEventHandler BackButtonClick;

		/// <summary>
		/// The page's caption (kept only: the header shows the fill image).
		/// </summary>
		public string PageCaption
		{
			get { return pageCaption; }
			set { pageCaption = value; }
		}

		/// <summary>
		/// The page's description (kept only: the header shows the fill image).
		/// </summary>
		public string PageDescription
		{
			get { return pageDescription; }
			set { pageDescription = value; }
		}

		/// <summary>
		/// A title for the form while the page shows, "" when unset. The wizard leaves the form's
		/// title to the form.
		/// </summary>
		public string PageTitleBarText
		{
			get { return pageTitleBarText; }
			set { pageTitleBarText = value; }
		}

		/// <summary>
		/// True (the default) for a page below the header; false for a page that fills the whole
		/// page area.
		/// </summary>
		public bool IsInteriorPage
		{
			get { return isInteriorPage; }
			set
			{
				isInteriorPage = value;
				if (Owner != null)
					Owner.PageChanged(this);
			}
		}

		/// <summary>
		/// Whether the page offers help (kept only: the wizard has no Help button).
		/// </summary>
		public bool HelpButtonVisible
		{
			get { return helpButtonVisible; }
			set { helpButtonVisible = value; }
		}

		/// <summary>
		/// Whether the page enables help (kept only: the wizard has no Help button).
		/// </summary>
		public WizardButtonEnabledDefault HelpButtonEnabled
		{
			get { return helpButtonEnabled; }
			set { helpButtonEnabled = value; }
		}

		/// <summary>
		/// The image the wizard's header shows while this interior page is selected.
		/// </summary>
		public ImageBackgroundFill InteriorPageHeaderBackgroundFill
		{
			get { return interiorPageHeaderBackgroundFill; }
			set
			{
				interiorPageHeaderBackgroundFill = value;
				if (Owner != null)
					Owner.PageChanged(this);
			}
		}

		internal void RaiseNextButtonClick(WizardPageCancelEventArgs e)
		{
			if (NextButtonClick != null)
				NextButtonClick(this, e);
		}

		internal void RaiseBackButtonClick(WizardPageCancelEventArgs e)
		{
			if (BackButtonClick != null)
				BackButtonClick(this, e);
		}
	}
}
