using System;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// The kinds of ledger record (TransactionData.ICA_Type, MemberTransaction.TransactionTypeId,
	/// MemberDepositList.TransactionType), of distribution (TransactionData.DividendType and
	/// ICA_Dis_Type) and of allocation scheme, with the names the screens show for them.
	/// </summary>
	public class TAccount
	{
		// Ledger kinds.
		public const int BUY_SECURITY = 1;
		public const int SELL_SECURITY = 2;
		public const int DEPOSIT_CASH = 3;
		public const int ACCOUNT_INCOME = 4;
		public const int SECURITY_INCOME = 5;
		public const int DRIP_BUY = 6;
		public const int EXPENSE = 7;
		public const int CHARITY = 8;
		public const int TRANSFER = 9;
		public const int SPLIT = 10;
		public const int MERGER = 11;
		public const int SPINOFF = 12;
		public const int CHARGES_PAID = 13;
		public const int FOREIGN_TAX = 14;
		public const int OTHER_INCOME = 15;
		public const int OPENING_BALANCE_ACCOUNT = 16;
		public const int OPENING_BALANCE_SECURITY = 17;
		public const int MEMBER_FEE = 18;
		public const int OPENING_BALANCE_MEMBER = 19;
		public const int OPENING_BALANCE_EARNINGS = 20;
		public const int WITHDRAWAL = 21;

		// Distribution kinds.
		public const int DIST_DIVIDEND = 1;
		public const int DIST_INTEREST = 2;
		public const int DIST_TAX_FREE_INTEREST = 3;
		public const int DIST_RETURN_OF_CAPITAL = 4;
		public const int DIST_US_STCG = 5;
		public const int DIST_US_MTCG = 6;
		public const int DIST_US_LTCG = 7;
		public const int DIST_US_5YCG = 8;

		// How an expense is shared among members.
		public const int DISTSCHEME_BY_MEMBER = 1;
		public const int DISTSCHEME_BY_SHARE = 2;

		/// <summary>
		/// The name of a ledger kind, as the transaction lists show it; "" for an unknown kind.
		/// </summary>
		public static string TransactionText(int type)
		{
			switch (type)
			{
				case BUY_SECURITY: return "Buy Security";
				case SELL_SECURITY: return "Sell Security";
				case DEPOSIT_CASH: return "Member Deposit";
				case ACCOUNT_INCOME: return "Account Income";
				case SECURITY_INCOME: return "Dividend or Distribution";
				case DRIP_BUY: return "Reinvested Dividend or Distribution";
				case EXPENSE: return "Expense";
				case CHARITY: return "Charitable Donation";
				case TRANSFER: return "Transfer Cash";
				case SPLIT: return "Stock Split";
				case MERGER: return "Merger";
				case SPINOFF: return "Spinoff";
				case CHARGES_PAID: return "Charges Paid By Company";
				case FOREIGN_TAX: return "Foreign Tax Paid";
				case OTHER_INCOME: return "Other Income";
				case OPENING_BALANCE_ACCOUNT: return "Account Beginning Balance";
				case OPENING_BALANCE_SECURITY: return "Security Beginning Balance";
				case MEMBER_FEE: return "Member Fee";
				case OPENING_BALANCE_MEMBER: return "Member Beginning Balance (Paid In)";
				case OPENING_BALANCE_EARNINGS: return "Member Beginning Balance (Earnings)";
				case WITHDRAWAL: return "Member Withdrawal";
				default: return "";
			}
		}

		/// <summary>
		/// The name of a distribution kind, as the dividend editors' type combos show it; "" for
		/// an unknown kind.
		/// </summary>
		public static string DistributionNames(int type)
		{
			switch (type)
			{
				case DIST_DIVIDEND: return "Dividend";
				case DIST_INTEREST: return "Interest";
				case DIST_TAX_FREE_INTEREST: return "Tax-free interest";
				case DIST_RETURN_OF_CAPITAL: return "Return of capital";
				case DIST_US_STCG: return "Short term capital gain";
				case DIST_US_MTCG: return "Medium term capital gain";
				case DIST_US_LTCG: return "Long term capital gain";
				case DIST_US_5YCG: return "Five year capital gain";
				default: return "";
			}
		}
	}
}
