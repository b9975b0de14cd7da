using System;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// One member's share of a member transaction (deposit, fee, withdrawal, beginning balance).
	/// </summary>
	public class MemberTransaction
	{
		internal MemberTransaction()
		{
		}

		/// <summary>The record id of the transaction.</summary>
		public int Id { get; internal set; }
		/// <summary>The ledger kind (a TAccount constant such as DEPOSIT_CASH).</summary>
		public int TransactionTypeId { get; internal set; }
		/// <summary>The name of the ledger kind.</summary>
		public string Type
		{
			get { return TAccount.TransactionText(TransactionTypeId); }
		}
		/// <summary>The transaction date.</summary>
		public DateTime TransactionDate { get; internal set; }
		/// <summary>The member.</summary>
		public int MemberId { get; internal set; }
		/// <summary>Units bought (or sold, negative).</summary>
		public decimal Units { get; internal set; }
		/// <summary>The member's amount.</summary>
		public decimal Amount { get; internal set; }
		/// <summary>The member's remark.</summary>
		public string Remarks { get; internal set; } = "";
		/// <summary>The remarks of the whole transaction.</summary>
		public string GlobalRemarks { get; internal set; } = "";
	}
}
