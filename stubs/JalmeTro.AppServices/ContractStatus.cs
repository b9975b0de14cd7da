// Stand-in for the maker's library JalmeTro.AppServices (not available here): ContractStatus.
using System;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// The state of the product's maintenance contract.
	/// </summary>
	public enum ContractStatus
	{
		/// <summary>No registered contract (the default; MainScreen shows "Available when registered").</summary>
		NotRegistered = 0,

		/// <summary>A paid contract that is in force.</summary>
		Valid = 1,

		/// <summary>The same state as Valid: the contract is paid (ClubAccountingForm's backup warning).</summary>
		Paid = Valid,

		/// <summary>The same state as Valid: the contract is current (online price download).</summary>
		Current = Valid,

		/// <summary>The contract has run out.</summary>
		Expired = 2,
	}
}
