using System;
using System.Collections;
using System.Data.SqlTypes;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// A member's withdrawal (or the stock part of a charitable gift, StockCharityDialog): the
	/// value withdrawn, its units, fee and penalty, and how it is paid (cash, or cash and shares).
	/// </summary>
	public class Withdrawal
	{
		/// <summary>
		/// Shares of one security paid out in a withdrawal.
		/// </summary>
		public class StockWithdrawal
		{
			/// <summary>
			/// Shares of a security at a price per share.
			/// </summary>
			public StockWithdrawal(int stockId, decimal price, decimal shares)
			{
				StockId = stockId;
				Price = price;
				SharesToWithdraw = shares;
			}

			/// <summary>The security.</summary>
			public int StockId { get; }
			/// <summary>The security's name.</summary>
			public string SecurityName { get; set; }
			/// <summary>Price per share the shares are paid out at.</summary>
			public decimal Price { get; }
			/// <summary>Shares paid out.</summary>
			public decimal SharesToWithdraw { get; }
			/// <summary>Shares the club held before.</summary>
			public decimal StartingShares { get; set; }
		}

		/// <summary>The member.</summary>
		public int MemberId { get; set; }
		/// <summary>The date of the withdrawal (the units' value date).</summary>
		public DateTime TransactionDate { get; set; }
		/// <summary>The date the value is paid out; null when no payout date is given (the screens then use TransactionDate).</summary>
		public SqlDateTime PayoutDate { get; set; } = SqlDateTime.Null;
		/// <summary>True when the member withdraws all of their units.</summary>
		public bool IsFull { get; set; }
		/// <summary>The value withdrawn (units x unit value), before fee and penalty.</summary>
		public decimal Amount { get; set; }
		/// <summary>The units withdrawn.</summary>
		public decimal Units { get; set; }
		/// <summary>The penalty, in percent of Amount.</summary>
		public decimal FeePercentageValue { get; set; }
		/// <summary>The fee, in dollars.</summary>
		public decimal FeeAmountValue { get; set; }
		/// <summary>What the member receives: Amount less penalty and fee.</summary>
		public decimal DollarAmount { get; set; }
		/// <summary>True when it is paid in cash only.</summary>
		public bool CashOnly { get; set; }
		/// <summary>The account the cash is paid from.</summary>
		public int CashAccountId { get; set; }
		/// <summary>The remarks.</summary>
		public string Remarks { get; set; } = "";
		/// <summary>The shares paid out, per security (StockWithdrawal).</summary>
		public ArrayList StockWithdrawals { get; set; } = new ArrayList();
		/// <summary>The lots the shares are taken from (CLot with Shares and Price), keyed "securityId_lotId".</summary>
		public Hashtable SharesFromLot { get; set; } = new Hashtable();
	}
}
