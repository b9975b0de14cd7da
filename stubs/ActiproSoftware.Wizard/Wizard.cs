// Stand-in for the third-party wizard library (namespace ActiproSoftware.Wizard, not available
// here): Wizard, the control that shows a wizard's pages one at a time.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.Wizard
{
	/// <summary>
	/// A page area above a bar of Back, Next, Finish and Cancel buttons. Only the selected page
	/// shows (the others stay hidden, so their controls are not created before they are
	/// selected); an interior page sits below a header that shows its
	/// InteriorPageHeaderBackgroundFill. Next and Back first raise the selected page's own event
	/// and then move one page in Pages order, unless the handler set Cancel. The form's title is
	/// left to the form.
	/// </summary>
	public class Wizard : Control, ISupportInitialize
	{
		private const int HeaderHeight = 64;
		private const int ButtonGap = 11;

		private readonly WizardPageCollection pages;
		private readonly Hashtable pageHeights = new Hashtable();
		private readonly Panel pageArea = new Panel();
		private readonly Panel buttonBar = new Panel();
		private readonly Button backButton = new Button();
		private readonly Button nextButton = new Button();
		private readonly Button finishButton = new Button();
		private readonly Button cancelButton = new Button();
		private int selectedIndex = -1;
		private bool nextButtonEnabled = true;
		private bool initializing;
		private Color helpButtonBackColor;
		private Control host;

		/// <summary>
		/// Raised when Finish is clicked. Finish can be clicked on every page: the wizard forms keep
		/// their task list on Finish, so a run finished half-way can be taken up again later.
		/// </summary>
		public event EventHandler FinishButtonClick;

		/// <summary>
		/// Raised when Cancel is clicked.
		/// </summary>
		public event EventHandler CancelButtonClick;

		/// <summary>
		/// Creates an empty wizard.
		/// </summary>
		public Wizard()
		{
			pages = new WizardPageCollection(this);
			pageArea.Dock = DockStyle.Fill;
			pageArea.Paint += new PaintEventHandler(PageAreaPaint);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = ButtonHeight() + 16;
			buttonBar.Paint += new PaintEventHandler(ButtonBarPaint);
			buttonBar.Layout += new LayoutEventHandler(ButtonBarLayout);
			AddButton(backButton, "< &Back", new EventHandler(BackButtonClicked));
			AddButton(nextButton, "&Next >", new EventHandler(NextButtonClicked));
			AddButton(finishButton, "&Finish", new EventHandler(FinishButtonClicked));
			AddButton(cancelButton, "Cancel", new EventHandler(CancelButtonClicked));
			// The page area is docked last, into the room the button bar leaves.
			Controls.Add(pageArea);
			Controls.Add(buttonBar);
			UpdateButtons();
		}

		private void AddButton(Button button, string text, EventHandler click)
		{
			button.Text = text;
			button.Size = new Size(75, ButtonHeight());
			button.Click += click;
			buttonBar.Controls.Add(button);
		}

		/// <summary>
		/// The height of a button for the wizard's font: 23 pixels, or more where a line of the font
		/// and the button's edges need more (a button draws no text that does not fit its height,
		/// as with a large substitute font).
		/// </summary>
		private int ButtonHeight()
		{
			return Math.Max(23, TextRenderer.MeasureText("Xg", Font).Height + 8);
		}

		/// <summary>
		/// The buttons and their bar take the height that the new font needs.
		/// </summary>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			foreach (Control button in buttonBar.Controls)
				button.Height = ButtonHeight();
			buttonBar.Height = ButtonHeight() + 16;
			LayoutButtons();
		}

		/// <summary>
		/// The pages in their order.
		/// </summary>
		public WizardPageCollection Pages
		{
			get { return pages; }
		}

		/// <summary>
		/// The index of the page shown. Setting it shows that page and raises no page event; setting
		/// the current index again leaves the page as it is.
		/// </summary>
		public int SelectedIndex
		{
			get { return selectedIndex; }
			set
			{
				WizardPage old = selectedIndex >= 0 ? pages[selectedIndex] : null;
				selectedIndex = value;
				if (!initializing)
					ShowSelectedPage(old);
			}
		}

		/// <summary>
		/// Whether Next can be clicked on pages other than the last.
		/// </summary>
		public bool NextButtonEnabled
		{
			get { return nextButtonEnabled; }
			set
			{
				nextButtonEnabled = value;
				UpdateButtons();
			}
		}

		/// <summary>The style of the four buttons.</summary>
		public FlatStyle ButtonFlatStyle
		{
			get { return nextButton.FlatStyle; }
			set { backButton.FlatStyle = nextButton.FlatStyle = finishButton.FlatStyle = cancelButton.FlatStyle = value; }
		}

		/// <summary>The colour of the Back button.</summary>
		public Color BackButtonBackColor
		{
			get { return backButton.BackColor; }
			set { backButton.BackColor = value; }
		}

		/// <summary>The colour of the Next button.</summary>
		public Color NextButtonBackColor
		{
			get { return nextButton.BackColor; }
			set { nextButton.BackColor = value; }
		}

		/// <summary>The colour of the Finish button.</summary>
		public Color FinishButtonBackColor
		{
			get { return finishButton.BackColor; }
			set { finishButton.BackColor = value; }
		}

		/// <summary>The colour of the Cancel button.</summary>
		public Color CancelButtonBackColor
		{
			get { return cancelButton.BackColor; }
			set { cancelButton.BackColor = value; }
		}

		/// <summary>The colour of a Help button (kept only: the pages hide help).</summary>
		public Color HelpButtonBackColor
		{
			get { return helpButtonBackColor; }
			set { helpButtonBackColor = value; }
		}

		/// <summary>The width of the Back button.</summary>
		public int BackButtonWidth
		{
			get { return backButton.Width; }
			set
			{
				backButton.Width = value;
				LayoutButtons();
			}
		}

		/// <summary>The width of the Cancel button.</summary>
		public int CancelButtonWidth
		{
			get { return cancelButton.Width; }
			set
			{
				cancelButton.Width = value;
				LayoutButtons();
			}
		}

		/// <summary>The tab index of the Next button.</summary>
		public int NextButtonTabIndex
		{
			get { return nextButton.TabIndex; }
			set { nextButton.TabIndex = value; }
		}

		/// <summary>
		/// Delays showing a page until EndInit, while the designer code sets up the pages.
		/// </summary>
		void ISupportInitialize.BeginInit()
		{
			initializing = true;
		}

		/// <summary>
		/// Shows the selected page (the first one when none was selected).
		/// </summary>
		void ISupportInitialize.EndInit()
		{
			initializing = false;
			if (pages.Count == 0)
				return;
			if (selectedIndex < 0)
				selectedIndex = 0;
			ShowSelectedPage(null);
		}

		/// <summary>
		/// The buttons take the wizard's CausesValidation, so that with false a click on them
		/// does not validate the control being left.
		/// </summary>
		protected override void OnCausesValidationChanged(EventArgs e)
		{
			base.OnCausesValidationChanged(e);
			backButton.CausesValidation = nextButton.CausesValidation = CausesValidation;
			finishButton.CausesValidation = cancelButton.CausesValidation = CausesValidation;
		}

		/// <summary>
		/// Watches the new parent's layout, to keep an undocked wizard inside it.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (host != null)
				host.Layout -= new LayoutEventHandler(HostLayout);
			host = Parent;
			if (host != null)
				host.Layout += new LayoutEventHandler(HostLayout);
		}

		/// <summary>
		/// An undocked wizard is sized for its form's client area; where the form scales it past
		/// that area (scaling to a larger font), it is cut back so that its buttons stay inside.
		/// </summary>
		private void HostLayout(object sender, LayoutEventArgs e)
		{
			if (Dock == DockStyle.None)
				Size = new Size(Math.Min(Width, host.ClientSize.Width - Left), Math.Min(Height, host.ClientSize.Height - Top));
		}

		/// <summary>
		/// Once the page area is laid out, the selected page is given its height: after the layout
		/// that found it short, as a form in the middle of its own layout doesn't move its controls.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (IsHandleCreated && MissingHeight() > 0)
				BeginInvoke(new MethodInvoker(FitSelectedPage));
		}

		/// <summary>
		/// How much shorter the page area is than the selected page's height from its designer
		/// (nothing before a page is shown or while the wizard is on no form).
		/// </summary>
		private int MissingHeight()
		{
			object height = selectedIndex >= 0 ? pageHeights[pages[selectedIndex]] : null;
			if (FindForm() == null || height == null)
				return 0;
			return (int)height + pageArea.Padding.Vertical - pageArea.Height;
		}

		/// <summary>
		/// Gives the selected page the height its designer gave it: where the page area is shorter
		/// (under Mono a form without a control box comes out shorter than its ClientSize), the form
		/// grows to fit, and an undocked wizard with it.
		/// </summary>
		private void FitSelectedPage()
		{
			int missing = MissingHeight();
			if (missing <= 0)
				return;
			FindForm().Height += missing;
			if (Dock == DockStyle.None)
				Height += missing;
		}

		internal void PageAdded(WizardPage page)
		{
			page.Owner = this;
			page.Visible = false;
			pageArea.Controls.Add(page);
			if (!initializing && selectedIndex < 0)
				SelectedIndex = 0;
			else
				UpdateButtons();
		}

		internal void PageChanged(WizardPage page)
		{
			if (!initializing && selectedIndex >= 0 && pages[selectedIndex] == page)
				ShowSelectedPage(page);
		}

		private void ShowSelectedPage(WizardPage old)
		{
			WizardPage page = pages[selectedIndex];
			if (old != null && old != page)
				old.Visible = false;
			// The height from the designer, taken before the page area first docks the page.
			if (!pageHeights.Contains(page))
				pageHeights[page] = page.Height;
			pageArea.Padding = page.IsInteriorPage ? new Padding(16, HeaderHeight + 12, 16, 16) : Padding.Empty;
			page.Dock = DockStyle.Fill;
			page.Visible = true;
			FitSelectedPage();
			UpdateButtons();
			pageArea.Invalidate();
		}

		private void UpdateButtons()
		{
			bool last = selectedIndex == pages.Count - 1;
			backButton.Enabled = selectedIndex > 0;
			nextButton.Enabled = nextButtonEnabled && !last;
			finishButton.Enabled = selectedIndex >= 0;
		}

		private void NextButtonClicked(object sender, EventArgs e)
		{
			int index = selectedIndex;
			WizardPageCancelEventArgs args = new WizardPageCancelEventArgs();
			pages[index].RaiseNextButtonClick(args);
			if (!args.Cancel && !IsDisposed && index + 1 < pages.Count)
				SelectedIndex = index + 1;
		}

		private void BackButtonClicked(object sender, EventArgs e)
		{
			int index = selectedIndex;
			WizardPageCancelEventArgs args = new WizardPageCancelEventArgs();
			pages[index].RaiseBackButtonClick(args);
			if (!args.Cancel && !IsDisposed && index > 0)
				SelectedIndex = index - 1;
		}

		private void FinishButtonClicked(object sender, EventArgs e)
		{
			if (FinishButtonClick != null)
				FinishButtonClick(this, EventArgs.Empty);
		}

		private void CancelButtonClicked(object sender, EventArgs e)
		{
			if (CancelButtonClick != null)
				CancelButtonClick(this, EventArgs.Empty);
		}

		/// <summary>
		/// Draws the header of an interior page: its fill image on the window colour, with a rule
		/// below.
		/// </summary>
		private void PageAreaPaint(object sender, PaintEventArgs e)
		{
			if (selectedIndex < 0 || !pages[selectedIndex].IsInteriorPage)
				return;
			Rectangle header = new Rectangle(0, 0, pageArea.Width, HeaderHeight);
			e.Graphics.FillRectangle(SystemBrushes.Window, header);
			if (pages[selectedIndex].InteriorPageHeaderBackgroundFill != null)
				pages[selectedIndex].InteriorPageHeaderBackgroundFill.Draw(e.Graphics, header);
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight, pageArea.Width, HeaderHeight);
		}

		private void ButtonBarPaint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, buttonBar.Width, 0);
			e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, 1, buttonBar.Width, 1);
		}

		/// <summary>
		/// Lays the buttons out again whenever the bar lays out: after a resize, and after a form
		/// scales its controls to its font, which moves them too.
		/// </summary>
		private void ButtonBarLayout(object sender, LayoutEventArgs e)
		{
			LayoutButtons();
		}

		/// <summary>
		/// Places the buttons from the right: Cancel, Finish, then Next with Back beside it.
		/// </summary>
		private void LayoutButtons()
		{
			int x = buttonBar.Width - ButtonGap;
			int y = (buttonBar.Height - cancelButton.Height) / 2;
			foreach (Button button in new Button[] { cancelButton, finishButton, nextButton, backButton })
			{
				x -= button.Width;
				button.Location = new Point(x, y);
				if (button != nextButton)
					x -= ButtonGap;
			}
		}
	}
}
