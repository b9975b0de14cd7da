using System;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// Carries one transaction between the editors, their confirm screens and the club: the
	/// editors fill its TransactionData, SaveToClub books it.
	/// </summary>
	public class TransactionDelegate
	{
		private TransactionData data = new TransactionData();

		public TransactionDelegate(DesktopClub club)
		{
			this.club = club;
		}

		/// <summary>The club the transaction is booked in.</summary>
		public DesktopClub club { get; }

		/// <summary>The transaction being entered or edited.</summary>
		public TransactionData GetData()
		{
			return data;
		}

		/// <summary>Takes the transaction to enter or edit (one loaded by DesktopClub.GetTransactionData).</summary>
		public void SetData(TransactionData data)
		{
			this.data = data;
		}

		/// <summary>Starts a new transaction.</summary>
		public void ClearData()
		{
			data = new TransactionData();
		}

		/// <summary>
		/// Books the transaction: as a new record, or in place of the one loaded for editing (its
		/// ID), and re-derives what follows it.
		/// </summary>
		public void SaveToClub(IProgressHandler progress)
		{
			club.Ledger.Save(data);
			club.Changed();
			if (progress != null)
				progress.Progress(1.0);
		}

		/// <summary>The cash account's short name.</summary>
		public string GetAccountName(int accountId)
		{
			return club.GetAccountName(accountId);
		}

		/// <summary>The security's name.</summary>
		public string GetSecurityName(int securityId)
		{
			return club.GetSecurityData(securityId).cse_name;
		}

		/// <summary>The member's name as the lists show it.</summary>
		public string GetMemberName(int memberId)
		{
			return club.GetMemberData(memberId).GetDisplayName();
		}

		/// <summary>The security's record.</summary>
		public DesktopSecurity GetSecurity(int securityId)
		{
			return club.GetSecurityData(securityId);
		}

		/// <summary>The names of the kinds of transaction, in TransactionData.TransType order.</summary>
		public string[] GetTransactionTypes()
		{
			return new string[] { "Transfer Cash", "Interest", "Expense", "Money Market Dividend", "Buy Security",
				"Sell Security", "Dividend or Distribution", "Reinvested Dividend or Distribution", "Stock Split",
				"Merger", "Spinoff", "Charges Paid By Company", "Foreign Tax Paid", "Charitable Donation",
				"Other Income", "Account Beginning Balance", "Security Beginning Balance", "Member Beginning Balance",
				"Banking, Liability and Investment", "Dues Transactions", "Disbursements Journal", "General Journal",
				"Refund", "Fee" };
		}
	}
}
