// Stand-in for the maker's library JalmeTro.AppServices (not available here): ProductMaintenance.
using System;
using System.Data.SqlTypes;
using JalmeTro.Util;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// The product's maintenance contract, as the registration server reports it. The server's
	/// stand-in knows no registered copy, so the contract is not registered, has no expiry date,
	/// and never changes (its observers are never told of a change).
	/// </summary>
	public class ProductMaintenance : IObservable
	{
		/// <summary>The state of the contract.</summary>
		public ContractStatus ContractStatus
		{
			get { return ContractStatus.NotRegistered; }
		}

		/// <summary>When the contract runs out; null when none is known.</summary>
		public SqlDateTime Expires
		{
			get { return SqlDateTime.Null; }
		}

		/// <summary>True while the status is being confirmed with the server.</summary>
		public bool IsChecking
		{
			get { return false; }
		}

		// The contract never changes, so there is never a change to tell an observer of.
		public void AddObserver(IObserver observer)
		{
		}

		public void RemoveObserver(IObserver observer)
		{
		}
	}
}
