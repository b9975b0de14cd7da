using System;
using System.Collections;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// Records an expense of the club (EnterCharitable: a charitable gift of cash and shares).
	/// </summary>
	public class Expense
	{
		/// <summary>
		/// Books a new expense of the ledger kind given (TAccount.CHARITY or EXPENSE): cash paid
		/// from the account, and the shares of the lots given (CLot with SecurityID, ID, Shares and
		/// Price), shared among members by the scheme given (TAccount.DISTSCHEME_).
		/// </summary>
		public static void RecordExpense(DesktopClub club, int type, int scheme, bool deductible, double cash,
			int accountId, DateTime date, string remarks, ArrayList shares)
		{
			ChangeExpense(club, type, scheme, deductible, cash, accountId, date, remarks, shares, 0);
		}

		/// <summary>Books the expense in place of the one with the id given (0: as a new one).</summary>
		public static void ChangeExpense(DesktopClub club, int type, int scheme, bool deductible, double cash,
			int accountId, DateTime date, string remarks, ArrayList shares, int id)
		{
			TransactionData t = id == 0 ? new TransactionData() : club.GetTransactionData(id);
			t.Type = type == TAccount.CHARITY ? TransactionData.TransType.CharitableDonation : TransactionData.TransType.Expense;
			t.Date = date;
			t.AccountIndex = accountId;
			t.Amount = (decimal)cash;
			t.Remarks = remarks;
			t.Deductible = deductible;
			t.EqualAllocation = scheme == TAccount.DISTSCHEME_BY_MEMBER;
			t.SharesSold = new Hashtable();
			t.Total = 0;
			foreach (CLot lot in shares)
			{
				t.SharesSold[lot.ID] = lot.Shares;
				t.Total += (decimal)(lot.Shares * lot.Price);
			}
			club.Ledger.Save(t);
			club.Changed();
		}
	}
}
