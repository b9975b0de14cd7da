using System;
using System.Collections;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// A member deposit transaction: one payment and fee per member, entered together.
	/// </summary>
	public class MemberDepositList
	{
		/// <summary>
		/// One member's payment and fee.
		/// </summary>
		public class MemberDeposit
		{
			internal MemberDeposit(int memberId, string memberName)
			{
				MemberId = memberId;
				MemberName = memberName;
			}

			/// <summary>The member.</summary>
			public int MemberId { get; }
			/// <summary>The member's display name.</summary>
			public string MemberName { get; }
			/// <summary>The payment, which buys units.</summary>
			public decimal Payment { get; set; }
			/// <summary>The fee, which buys none.</summary>
			public decimal Fee { get; set; }
			/// <summary>The member's remark.</summary>
			public string Remark { get; set; } = "";
		}

		internal MemberDepositList()
		{
		}

		/// <summary>
		/// The ledger kind of the saved transaction being edited: TAccount.DEPOSIT_CASH (payments
		/// only) or TAccount.MEMBER_FEE (fees only); 0 for a new list, which takes both.
		/// </summary>
		public int TransactionType { get; internal set; }
		/// <summary>The deposits (MemberDeposit), one per member.</summary>
		public ArrayList DepositList { get; } = new ArrayList();
		/// <summary>The transaction date.</summary>
		public DateTime TransactionDate { get; set; }
		/// <summary>The remarks for the whole transaction.</summary>
		public string Remarks { get; set; } = "";
		/// <summary>The payment the screen fills in for every member.</summary>
		public decimal DefaultPayment { get; set; }
		/// <summary>The fee the screen fills in for every member.</summary>
		public decimal DefaultFee { get; set; }
		/// <summary>The cash account the deposits are paid into.</summary>
		public int DepositorListIndex { get; set; }
	}
}
