using System;
using System.Collections;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// The reconciliation of one cash account for one year against the bank statement.
	/// </summary>
	public class ReconciliationData
	{
		/// <summary>
		/// A transaction of the account that has not been cleared in an earlier reconciliation or in this one as saved.
		/// </summary>
		public class Item
		{
			internal Item()
			{
			}

			/// <summary>The record id of the transaction.</summary>
			public int ID { get; internal set; }
			/// <summary>The transaction date.</summary>
			public DateTime TransDate { get; internal set; }
			/// <summary>What the transaction was.</summary>
			public string Description { get; internal set; } = "";
			/// <summary>Its effect on the account's balance.</summary>
			public decimal Amount { get; internal set; }
			/// <summary>True when the item is cleared on the statement.</summary>
			public bool Marked { get; set; }
		}

		/// <summary>The account reconciled.</summary>
		internal int AccountId { get; set; }
		/// <summary>The year reconciled.</summary>
		internal int Year { get; set; }
		/// <summary>The open items (Item).</summary>
		public ArrayList transList { get; } = new ArrayList();
		/// <summary>The statement's ending balance.</summary>
		public decimal EndBalance { get; set; }
		/// <summary>The sum of the items cleared in earlier reconciliations and in this one as saved.</summary>
		public decimal ReconciledBalance { get; internal set; }
		/// <summary>True when the reconciliation is complete, false when saved to finish later.</summary>
		public bool Complete { get; set; }
	}
}
