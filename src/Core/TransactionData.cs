using System;
using System.Collections;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// One club transaction as the editors and confirm screens read and write it. The transaction
	/// engine fills the members the screens only read (ID, Index, ICA_Type, SharesOwned, ...).
	/// </summary>
	public class TransactionData
	{
		/// <summary>
		/// The kinds of transaction. The first fifteen follow NewTransaction's type combo (its
		/// index minus one); the beginning balances and FormEditTransaction's journal kinds follow.
		/// </summary>
		public enum TransType
		{
			TransferCash,
			Interest,
			Expense,
			MoneyMarketDividend,
			BuySecurity,
			SellSecurity,
			SecurityDividendOrDistribution,
			SecurityReinvestedDividendOrDistribution,
			StockSplit,
			Merger,
			Spinoff,
			ChargesPaid,
			ForeignTaxPaid,
			CharitableDonation,
			OtherIncome,
			BeginningBalanceMoneyAccount,
			BeginningBalanceSecurity,
			BeginningBalanceMember,
			BankingLiabilityInvestment,
			DuesTransactions,
			DisbursementsJournal,
			GeneralJournal,
			Refund,
			Fee
		}

		/// <summary>
		/// A security received in a merger or spinoff; a value, so each one added to MergerList is a copy.
		/// </summary>
		public struct MergerStruct
		{
			/// <summary>The security received.</summary>
			public int securityId { get; set; }
			/// <summary>Shares of it received.</summary>
			public decimal sharesReceived { get; set; }
			/// <summary>Its price per share on the transaction date.</summary>
			public decimal pricePerShare { get; set; }
		}

		/// <summary>The record id of the transaction being edited; 0 for a new one, -1 for a member transaction.</summary>
		public int ID { get; internal set; }
		/// <summary>The record id of a transaction in a transaction list, used to edit and delete it.</summary>
		public int Index { get; internal set; }
		/// <summary>The kind of transaction.</summary>
		public TransType Type { get; set; }
		/// <summary>The ledger kind of the record (a TAccount constant such as BUY_SECURITY).</summary>
		public int ICA_Type { get; internal set; }
		/// <summary>The distribution kind of an income or reinvestment record (a TAccount DIST_ constant).</summary>
		public int ICA_Dis_Type { get; internal set; }
		/// <summary>The transaction date.</summary>
		public DateTime Date { get; set; }
		/// <summary>The cash account (the receiving account of a transfer).</summary>
		public int AccountIndex { get; set; }
		/// <summary>The paying account of a transfer.</summary>
		public int AccountIndex2 { get; internal set; }
		/// <summary>The security, or -1 when the transaction has none.</summary>
		public int SecurityIndex { get; set; } = -1;
		/// <summary>The member of a member beginning balance, or -1.</summary>
		public int MemberIndex { get; set; } = -1;
		/// <summary>The amount of cash the transaction moves.</summary>
		public decimal Amount { get; set; }
		/// <summary>The remarks.</summary>
		public string Remarks { get; set; } = "";
		/// <summary>The check number of an expense.</summary>
		public int CheckNum { get; internal set; }

		/// <summary>Shares bought, sold or held at the start.</summary>
		public decimal NumShares { get; set; }
		/// <summary>Price per share.</summary>
		public decimal PricePerShare { get; set; }
		/// <summary>Broker's commission.</summary>
		public decimal Commission { get; set; }
		/// <summary>Service charge.</summary>
		public decimal ServiceCharge { get; set; }
		/// <summary>The net total of a purchase or sale.</summary>
		public decimal NetTotal { get; set; }
		/// <summary>The total (cost of a purchase or beginning balance, proceeds of a sale).</summary>
		public decimal Total { get; set; }
		/// <summary>Shares of the security held before the transaction.</summary>
		public double SharesOwned { get; internal set; }
		/// <summary>Shares sold from each lot, keyed by lot id (BlockSelectionDialog).</summary>
		public Hashtable SharesSold { get; set; } = new Hashtable();

		/// <summary>The distribution kind of a dividend or distribution (a TAccount DIST_ constant).</summary>
		public int DividendType { get; set; }
		/// <summary>The name of the reinvested distribution's kind.</summary>
		public string ReinvestedType
		{
			get { return TAccount.DistributionNames(DividendType); }
		}
		/// <summary>The ex-dividend date of a distribution, or the acquisition date of a beginning balance.</summary>
		public DateTime ExDivDate { get; set; }
		/// <summary>True when a dividend was paid into a money market account.</summary>
		public bool MoneyMarket { get; set; }
		/// <summary>Shares received in a reinvestment.</summary>
		public decimal SharesReceived { get; set; }
		/// <summary>The dividend that a foreign tax was withheld from.</summary>
		public decimal Dividend { get; internal set; }

		/// <summary>Shares held after a split.</summary>
		public decimal SharesAfter { get; set; }
		/// <summary>The split ratio's first part (Split1 for Split2).</summary>
		public int Split1 { get; internal set; }
		/// <summary>The split ratio's second part.</summary>
		public int Split2 { get; internal set; }
		/// <summary>Cash paid for a fractional share in a split.</summary>
		public decimal CashInLieu { get; set; }
		/// <summary>The securities received in a merger or spinoff (MergerStruct).</summary>
		public ArrayList MergerList { get; } = new ArrayList();

		/// <summary>True when an expense or income is shared equally among members, not by units.</summary>
		public bool EqualAllocation { get; set; }
		/// <summary>True when an expense is tax deductible.</summary>
		public bool Deductible { get; set; }
		/// <summary>True when interest is tax free.</summary>
		public bool TaxFree { get; set; }

		/// <summary>The units of a member beginning balance.</summary>
		public decimal Units { get; set; }
		/// <summary>The kind of a member beginning balance (TAccount.OPENING_BALANCE_MEMBER or OPENING_BALANCE_EARNINGS).</summary>
		public int TypeIndex { get; set; }
	}
}
