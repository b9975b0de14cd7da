// Stand-in for the maker's library JalmeTro.Util (not available here): IObserver.
using System;

namespace JalmeTro.Util
{
	/// <summary>
	/// Told by an IObservable model that it has changed.
	/// </summary>
	public interface IObserver
	{
		/// <summary>Called after the model has changed.</summary>
		void ModelChanged(IObservable model, EventArgs e);
	}
}
