/*
 * Carries one command through its handlers. Action, Sender, Target and Parameter say which command
 * it is and what it acts on, while Text, Enabled, Checked, Invisible and Declined carry its status
 * back. Clear resets everything, and ClearStatus resets only the status fields, so the same object
 * can be asked again.
 */
using System;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	public class CommandEventArgs : EventArgs
	{
		#region data

		private string _action;
		private object _target;
		private object _sender;
		private string _text;
		private object _parameter;
		/// <summary>
		/// Stored inverted so that the default false, and every Clear or ClearStatus, leaves
		/// Enabled reading true.
		/// </summary>
		private bool _disabled;
		private bool _checked;
		private bool _declined;
		private bool _invisible;
		private bool _invalidAction;
		#endregion

		#region methods

		public void Clear()
		{
			_action = null;
			_target = null;
			_sender = null;
			_parameter = null;
			_invalidAction = false;
			ClearStatus();
		}

		/// <summary>
		/// Resets only the reply fields and keeps Action, Target, Sender, Parameter and
		/// InvalidAction, so a handler can be asked for status again on the same command.
		/// </summary>
		public void ClearStatus()
		{
			_text = null;
			_disabled = false;
			_checked = false;
			_invisible = false;
			_declined = false;
		}

		#endregion

		#region properties
		public string  Action
		{
			get
			{
				return _action;
			}
			set
			{
				_action = value;
			}
		}

		public object  Parameter
		{
			get
			{
				return _parameter;
			}
			set
			{
				_parameter = value;
			}
		}
		public object Target
		{
			get
			{
				return _target;
			}
			set
			{
				_target = value;
			}
		}
		public void SetTarget(Form form)
		{
			Target = form.ActiveControl == null ? (object)form : form.ActiveControl;
		}

		public object Sender
		{
			get
			{
				return _sender;
			}
			set
			{
				_sender = value;
			}
		}

		public bool Declined
		{
			get
			{
				return _declined;
			}
			set
			{
				_declined = value;
			}
		}
		public bool InvalidAction
		{
			get
			{
				return _invalidAction;
			}
			set
			{
				_invalidAction = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return !_disabled;
			}
			set
			{
				_disabled = !value;
			}
		}
		public bool Checked
		{
			get
			{
				return _checked;
			}
			set
			{
				_checked = value;
			}
		}

		public bool Invisible
		{
			get
			{
				return _invisible;
			}
			set
			{
				_invisible = value;
			}
		}
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
			}
		}
		#endregion
	}
}
