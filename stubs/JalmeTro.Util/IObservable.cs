// Stand-in for the maker's library JalmeTro.Util (not available here): IObservable.
using System;

namespace JalmeTro.Util
{
	/// <summary>
	/// A model whose changes are reported to its observers (the club, the club list, the
	/// maintenance contract).
	/// </summary>
	public interface IObservable
	{
		/// <summary>Registers an observer; its ModelChanged is called after every change.</summary>
		void AddObserver(IObserver observer);

		/// <summary>Stops telling the observer of changes.</summary>
		void RemoveObserver(IObserver observer);
	}
}
