using System;
using System.Collections;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// A booked transaction as its dependents name it (TransactionID).
	/// </summary>
	public class Transaction
	{
		internal Transaction(int id)
		{
			TransactionID = id;
		}

		/// <summary>The record id of the transaction.</summary>
		public int TransactionID { get; }

		/// <summary>
		/// The later transactions (Transaction) that take shares from the lots the transaction
		/// opened: the sales, gifts and withdrawals that depend on a purchase.
		/// </summary>
		public static ArrayList GetHanging(Club club, int transactionId)
		{
			ArrayList hanging = new ArrayList();
			foreach (int id in club.Ledger.Dependents(transactionId))
				hanging.Add(new Transaction(id));
			return hanging;
		}
	}
}
