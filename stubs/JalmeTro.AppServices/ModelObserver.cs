// Stand-in for the maker's library JalmeTro.AppServices (not available here): ModelObserver.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using JalmeTro.Util;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// Watches an observable model for a view: when the model reports a change, raises
	/// ModelChanged (sender: the model) on the View's thread, and calls ModelChanged of the
	/// Controller and of the View where they are observers themselves; nothing while the View has
	/// not been created yet.
	/// </summary>
	public class ModelObserver : Component, IObserver
	{
		private IObservable model;
		private object controller;
		private Control view;
		private bool suspended;
		private bool missed;

		/// <summary>Raised after the model has changed; the sender is the model.</summary>
		public event EventHandler ModelChanged;

		public ModelObserver(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>The model watched; assigning one stops watching the previous one.</summary>
		public IObservable Model
		{
			get { return model; }
			set
			{
				if (model == value)
					return;
				if (model != null)
					model.RemoveObserver(this);
				model = value;
				if (model != null)
					model.AddObserver(this);
			}
		}

		/// <summary>The object that acts on changes; told of them when it is an IObserver.</summary>
		public object Controller
		{
			get { return controller; }
			set { controller = value; }
		}

		/// <summary>The control showing the model; changes are delivered on its thread.</summary>
		public Control View
		{
			get { return view; }
			set { view = value; }
		}

		/// <summary>Holds back changes until Resume.</summary>
		public void Suspend()
		{
			suspended = true;
		}

		/// <summary>Delivers again; a change that came while suspended is delivered now, once.</summary>
		public void Resume()
		{
			suspended = false;
			if (missed)
			{
				missed = false;
				Deliver(EventArgs.Empty);
			}
		}

		/// <summary>Acts as though the model had just reported a change.</summary>
		public void SimulateChange(EventArgs e)
		{
			((IObserver)this).ModelChanged(model, e);
		}

		void IObserver.ModelChanged(IObservable changed, EventArgs e)
		{
			if (changed != model)
				return;
			if (suspended)
				missed = true;
			else if (view != null && view.IsHandleCreated && view.InvokeRequired)
				view.BeginInvoke(new Action<EventArgs>(Deliver), e);
			else
				Deliver(e);
		}

		private void Deliver(EventArgs e)
		{
			// A view not created yet is left alone: it loads the model when it is created.
			if (view != null && !view.Created)
				return;
			if (ModelChanged != null)
				ModelChanged(model, e);
			IObserver c = controller as IObserver;
			if (c != null)
				c.ModelChanged(model, e);
			IObserver v = view as IObserver;
			if (v != null && v != c)
				v.ModelChanged(model, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Model = null;
			base.Dispose(disposing);
		}
	}
}
