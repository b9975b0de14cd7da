/*
 * A hosted content panel that attaches to an IContentHost, raises Reloading whenever it should
 * refresh its display, and answers context-help commands. Host assignment is a two-way handshake:
 * the public Host setter hands this control to the host's Content property, while the _host field
 * changes only inside AssignHost. Detaching raises WillClose, where listeners may cancel, then
 * Closed, after which the control disposes itself unless Retained is set. Reloading fires on
 * control creation, on Reload and on every model change notice.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using JalmeTro.Util;

namespace JalmeTro.ClubAccounting.JALVEFEN {
	public class ContentControl : UserControl, IContentPrivate, IContextHelp, JalmeTro.Util.IObserver {

		// Instance fields
		private ViewSection _viewSection;
		private IContentHost _host;
		private bool _retained;
		private string _helpIndexKeyword;

		public ContentControl() {
			Font = new System.Drawing.Font("Trebuchet MS", 10F);
		}

		public ViewSection Section {
			get {return(_viewSection);}
			set {_viewSection = value;}
		}

		// IContent
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IContentHost Host {
			get {return(_host);}
			// The setter never writes _host; it asks the target host (or the current one when
			// detaching) to take or drop this control, and _host is set through AssignHost.
			set {
				if (_host != value) {
					if (value == null) {
						// Reached only when _host is non-null, because a null value that differs
						// from _host implies _host is set.
						Host.Content = null;
					} else {
						value.Content = this;
					}
				}
			}
		}

		public event EventHandler HostChanged;

		protected virtual void OnHostChanged(EventArgs e) {
			if (HostChanged != null) HostChanged(this, e);
		}

		// IContentPrivate
		bool IContentPrivate.AssignHost(IContentHost host) {
			IContentHost oldhost = this.Host;
			if (host != oldhost) {
				if (host == null) {
						// deactivating				
					CancelEventArgs z = new CancelEventArgs();
					// WillClose is typed as EventHandler, so handlers must cast the EventArgs to
					// CancelEventArgs to veto; a veto makes AssignHost return false and leaves
					// _host unchanged.
					OnWillClose(z);
					if (z.Cancel) {
						return(false);
					} else {
						_host = null;
						OnClosed(EventArgs.Empty);
					}
				} else {
						// activating
					_host = host;
				}
				OnHostChanged(EventArgs.Empty);
			}
			return(true);
		}

		// control
		protected override void OnCreateControl(){
			base.OnCreateControl();

			OnReloading(EventArgs.Empty);
		}

			// IContent
		public event EventHandler Reloading;

		protected virtual void OnReloading(EventArgs e) {
			if (Reloading != null) Reloading(this, e);
		}

		public void Reload() {
			OnReloading(EventArgs.Empty);
		}

			// IObserver
		public virtual void ModelChanged(IObservable model, EventArgs e) {
			OnReloading(EventArgs.Empty);
		}

		// activating/deactivating
		public event EventHandler WillClose;

		protected virtual void OnWillClose(CancelEventArgs e) {
			if (WillClose != null) WillClose(this, e);
		}

		// forgetting
		public event EventHandler Closed;

		protected virtual void OnClosed(EventArgs e) {
			if (Closed != null) Closed(this, e);
			// Closed listeners run before disposal; a Retained control survives detaching so it
			// can be hosted again.
			if (! Retained) base.Dispose();
		}

		public bool Retained {
			get {return(_retained);}
			set {_retained = value;}
		}

		public void Close() {
			IContentHost host = this.Host;
			// Clears the host only when this control is still its current content, so closing
			// never removes another control's content.
			if ((host != null) && (host.Content == this)) {
				host.Content = null;
			}
		}

		// IContextHelp
		public virtual string HelpIndexKeyword {
			get {return(_helpIndexKeyword);}
			set {_helpIndexKeyword = value;}
		}

		void IContextHelp.ContextHelp(object sender, CommandEventArgs e) {
			((ClubAccountingForm)this.Parent.Parent).ShowContextHelp(HelpIndexKeyword);
		}

		void IContextHelp.ContextHelpStatus(object sender, CommandEventArgs e) {
			string s = HelpIndexKeyword;
			if (s != null) {
				// A keyword of "Deposits" yields "Deposits Help"; with no keyword the command is
				// declined.
				e.Text = s + " Help";
			} else {
				e.Declined = true;
			}
		}
	}
}
