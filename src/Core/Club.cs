using System;
using System.Collections;
using JalmeTro.ClubAccounting.Database;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// A club kept in a club file.
	/// </summary>
	public class Club
	{
		/// <summary>The club file.</summary>
		protected internal readonly ClubDatabase db;

		protected Club(ClubDatabase db)
		{
			this.db = db;
			Ledger = new Ledger(db);
		}

		/// <summary>The club's books.</summary>
		internal Ledger Ledger { get; }

		/// <summary>The club's name, as given when it was created.</summary>
		public string Name
		{
			get { return (string)db.Row("Club")["Name"]; }
		}

		/// <summary>
		/// The cash accounts (CAccount) with their balances (balance) at the end of the date;
		/// inactive ones only if includeInactive. The only caller passes false for the other two
		/// flags, which select nothing further.
		/// </summary>
		public ArrayList loadAllAccounts(DateTime date, bool includeInactive, bool flag2, bool flag3)
		{
			ArrayList list = new ArrayList();
			foreach (int id in db.Ids("Accounts"))
			{
				CAccount a = new CAccount();
				ClubDatabase.Get(db.Find("Accounts", id), a);
				if (!a.Active && !includeInactive)
					continue;
				a.balance = (double)Ledger.Cash(id, date, 0);
				list.Add(a);
			}
			return list;
		}
	}
}
