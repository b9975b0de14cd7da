using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using JalmeTro.ClubAccounting.Database;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.Distributions;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// The club's books. Every transaction is a record of the Transactions table (its
	/// TransactionData fields) with the lines it books (Lines: the cash of an account, the shares
	/// and basis of a lot, the units of a member). Balances, lots and units are sums of lines.
	/// Transactions are ordered by date, then record id; booking one again (Audit) rebuilds its
	/// lines from its record, keeping the ids of the lots it opened.
	/// </summary>
	internal class Ledger
	{
		/// <summary>The value of a unit before there are any.</summary>
		private const decimal StartingUnitValue = 10m;
		private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

		private readonly ClubDatabase db;

		internal Ledger(ClubDatabase db)
		{
			this.db = db;
		}

		private DataTable Txns
		{
			get { return db["Transactions"]; }
		}

		private DataTable Lines
		{
			get { return db["Lines"]; }
		}

		#region Booking

		/// <summary>The ledger kind and distribution kind a transaction of the screens is booked as.</summary>
		private static void Kinds(TransactionData t, out int kind, out int dis)
		{
			dis = 0;
			switch (t.Type)
			{
				case TransactionData.TransType.TransferCash: kind = TAccount.TRANSFER; break;
				case TransactionData.TransType.Interest:
					kind = TAccount.ACCOUNT_INCOME;
					dis = t.TaxFree ? TAccount.DIST_TAX_FREE_INTEREST : TAccount.DIST_INTEREST;
					break;
				case TransactionData.TransType.Expense: kind = TAccount.EXPENSE; break;
				case TransactionData.TransType.MoneyMarketDividend: kind = TAccount.ACCOUNT_INCOME; dis = TAccount.DIST_DIVIDEND; break;
				case TransactionData.TransType.BuySecurity: kind = TAccount.BUY_SECURITY; break;
				case TransactionData.TransType.SellSecurity: kind = TAccount.SELL_SECURITY; break;
				case TransactionData.TransType.SecurityDividendOrDistribution:
					kind = t.MoneyMarket ? TAccount.ACCOUNT_INCOME : TAccount.SECURITY_INCOME;
					dis = t.MoneyMarket ? TAccount.DIST_DIVIDEND : t.DividendType;
					break;
				case TransactionData.TransType.SecurityReinvestedDividendOrDistribution: kind = TAccount.DRIP_BUY; dis = t.DividendType; break;
				case TransactionData.TransType.StockSplit: kind = TAccount.SPLIT; break;
				case TransactionData.TransType.Merger: kind = TAccount.MERGER; break;
				case TransactionData.TransType.Spinoff: kind = TAccount.SPINOFF; break;
				case TransactionData.TransType.ChargesPaid: kind = TAccount.CHARGES_PAID; break;
				case TransactionData.TransType.ForeignTaxPaid: kind = TAccount.FOREIGN_TAX; break;
				case TransactionData.TransType.CharitableDonation: kind = TAccount.CHARITY; break;
				case TransactionData.TransType.OtherIncome: kind = TAccount.OTHER_INCOME; break;
				case TransactionData.TransType.BeginningBalanceMoneyAccount: kind = TAccount.OPENING_BALANCE_ACCOUNT; break;
				case TransactionData.TransType.BeginningBalanceSecurity: kind = TAccount.OPENING_BALANCE_SECURITY; break;
				case TransactionData.TransType.BeginningBalanceMember: kind = t.TypeIndex; break;
				default: kind = 0; break;
			}
		}

		/// <summary>
		/// Books the transaction as a new record (ID 0) or in place of the record with its ID, then
		/// books the transactions after it again.
		/// </summary>
		internal void Save(TransactionData t)
		{
			DataRow row = t.ID > 0 ? Txns.Rows.Find(t.ID) : null;
			if (row == null)
			{
				row = Txns.NewRow();
				row["ID"] = NextId(Txns);
				row["Pending"] = false;
				Txns.Rows.Add(row);
			}
			int kind, dis;
			Kinds(t, out kind, out dis);
			if (kind == TAccount.CHARGES_PAID)
				t.AccountIndex = 0;
			t.ICA_Type = kind;
			t.ICA_Dis_Type = dis;
			t.Date = t.Date.Date;
			ClubDatabase.Put(t, row);
			row["TransType"] = (int)t.Type;
			TextList picks = new TextList();
			foreach (DictionaryEntry e in t.SharesSold)
				picks.Add(Convert.ToInt32(e.Key) + "=" + Convert.ToDouble(e.Value).ToString("R", inv));
			row["Picks"] = picks.ToString();
			TextList received = new TextList();
			foreach (TransactionData.MergerStruct m in t.MergerList)
				received.Add(m.securityId + ":" + m.sharesReceived.ToString(inv) + ":" + m.pricePerShare.ToString(inv));
			row["Received"] = received.ToString();
			int id = (int)row["ID"];
			t.ID = t.Index = id;
			if (kind == TAccount.SPLIT)
			{
				double before = SharesBefore(t.SecurityIndex, t.Date, id);
				row["Ratio"] = before == 0 ? 1.0 : (double)t.SharesAfter / before;
			}
			Book(row);
			AuditAfter(t.Date, id);
		}

		/// <summary>Books the transaction of the record again from its fields (and, for member deposits, its members' amounts).</summary>
		private void Book(DataRow row)
		{
			int id = (int)row["ID"];
			DateTime date = (DateTime)row["Date"];
			int kind = (int)row["ICA_Type"];
			int account = (int)row["AccountIndex"];
			int security = (int)row["SecurityIndex"];
			decimal amount = (decimal)row["Amount"];
			decimal total = (decimal)row["Total"];
			ArrayList members = new ArrayList();
			foreach (DataRow l in LinesOf(id))
			{
				if ((int)l["Member"] > 0)
					members.Add(new object[] { l["Member"], l["Cash"], l["Remark"] });
				Lines.Rows.Remove(l);
			}
			switch (kind)
			{
				case TAccount.BUY_SECURITY:
					Line(id, date, account, security, 0, 0, -total, 0, 0, 0, 0, "");
					Line(id, date, 0, security, Lot(id, security, 0, date), 0, 0, (double)(decimal)row["NumShares"], (double)total, 0, 0, "");
					break;
				case TAccount.OPENING_BALANCE_SECURITY:
					Line(id, date, 0, security, Lot(id, security, 0, date), 0, 0, (double)(decimal)row["NumShares"], (double)total, 0, 0, "");
					break;
				case TAccount.DRIP_BUY:
					Line(id, date, 0, security, Lot(id, security, 0, date), 0, 0, (double)(decimal)row["SharesReceived"], (double)amount, 0, 0, "");
					break;
				case TAccount.SELL_SECURITY:
					Line(id, date, account, security, 0, 0, total, 0, 0, 0, 0, "");
					TakeLots(row, date, (double)total, true);
					break;
				case TAccount.CHARITY:
					Line(id, date, account, 0, 0, 0, -amount, 0, 0, 0, 0, "");
					TakeLots(row, date, 0, false);
					break;
				case TAccount.SPLIT:
					double ratio = (double)row["Ratio"];
					double after = 0;
					foreach (CLot lot in LotsBefore(security, date, id))
					{
						Line(id, date, 0, security, lot.ID, 0, 0, lot.Shares * (ratio - 1), 0, 0, 0, "");
						after += lot.Shares * ratio;
					}
					row["SharesAfter"] = (decimal)Math.Round(after, 6);
					decimal cashInLieu = (decimal)row["CashInLieu"];
					if (cashInLieu != 0)
						Line(id, date, account, security, 0, 0, cashInLieu, 0, 0, (double)cashInLieu, 0, "");
					break;
				case TAccount.MERGER:
				case TAccount.SPINOFF:
					Reorganise(row, date, kind == TAccount.MERGER);
					break;
				case TAccount.SECURITY_INCOME:
					Line(id, date, account, security, 0, 0, amount, 0, 0, 0, 0, "");
					if ((int)row["ICA_Dis_Type"] == TAccount.DIST_RETURN_OF_CAPITAL)
					{
						// A return of capital lowers the basis of the lots by their share of it.
						double shares = SharesBefore(security, date, id);
						foreach (CLot lot in LotsBefore(security, date, id))
							Line(id, date, 0, security, lot.ID, 0, 0, 0, -(double)amount * lot.Shares / shares, 0, 0, "");
					}
					break;
				case TAccount.ACCOUNT_INCOME:
				case TAccount.OTHER_INCOME:
				case TAccount.OPENING_BALANCE_ACCOUNT:
					Line(id, date, account, 0, 0, 0, amount, 0, 0, 0, 0, "");
					break;
				case TAccount.EXPENSE:
				case TAccount.FOREIGN_TAX:
				case TAccount.CHARGES_PAID:
					Line(id, date, account, security > 0 ? security : 0, 0, 0, -amount, 0, 0, 0, 0, "");
					break;
				case TAccount.TRANSFER:
					Line(id, date, (int)row["AccountIndex2"], 0, 0, 0, -amount, 0, 0, 0, 0, "");
					Line(id, date, account, 0, 0, 0, amount, 0, 0, 0, 0, "");
					break;
				case TAccount.OPENING_BALANCE_MEMBER:
				case TAccount.OPENING_BALANCE_EARNINGS:
					Line(id, date, 0, 0, 0, (int)row["MemberIndex"], amount, 0, 0, 0, (decimal)row["Units"], "");
					break;
				case TAccount.DEPOSIT_CASH:
				case TAccount.MEMBER_FEE:
					decimal unitValue = UnitValue(date, true, id);
					foreach (object[] m in members)
						Line(id, date, account, 0, 0, (int)m[0], (decimal)m[1], 0, 0, 0,
							kind == TAccount.DEPOSIT_CASH ? (decimal)m[1] / unitValue : 0, (string)m[2]);
					break;
				case TAccount.WITHDRAWAL:
					if ((bool)row["Pending"])
						break;
					// The units leave at the withdrawal date, the cash and shares at the payout date.
					DateTime paid = row["PayoutDate"] is DateTime ? (DateTime)row["PayoutDate"] : date;
					Line(id, date, 0, 0, 0, (int)row["MemberIndex"], -amount, 0, 0, 0, -(decimal)row["Units"], (string)row["Remarks"]);
					Line(id, paid, account, 0, 0, 0, -((decimal)row["NetTotal"] - total), 0, 0, 0, 0, "");
					TakeLots(row, paid, 0, false);
					break;
			}
			foreach (DataRow lot in db["Lots"].Select("Transaction = " + id))
				if (Lines.Select("Lot = " + lot["ID"]).Length == 0)
					db["Lots"].Rows.Remove(lot);
		}

		/// <summary>
		/// Takes the shares picked (Picks) from their lots with their part of the basis; a sale
		/// gets its part of the proceeds and books the gain.
		/// </summary>
		private void TakeLots(DataRow row, DateTime date, double proceeds, bool sale)
		{
			int id = (int)row["ID"];
			Hashtable picks = Picks(row);
			double sold = 0;
			foreach (double s in picks.Values)
				sold += s;
			foreach (DictionaryEntry e in picks)
			{
				DataRow lot = db.Find("Lots", (int)e.Key);
				double shares = (double)e.Value;
				if (lot == null || shares == 0)
					continue;
				double lotShares, lotBasis;
				LotState((int)e.Key, (DateTime)row["Date"], id, out lotShares, out lotBasis);
				double basis = lotShares == 0 ? 0 : lotBasis * shares / lotShares;
				Line(id, date, 0, (int)lot["Security"], (int)e.Key, 0, 0, -shares, -basis,
					sale ? proceeds * shares / sold - basis : 0, 0, "");
			}
		}

		/// <summary>
		/// A merger or spinoff: the basis of every lot of the security is shared, by value, among
		/// what is kept (spinoff: the old shares at PricePerShare), the securities received (each
		/// a new lot with the old lot's date) and the cash received, which books its gain. A
		/// merger closes the old lots.
		/// </summary>
		private void Reorganise(DataRow row, DateTime date, bool merger)
		{
			int id = (int)row["ID"];
			int security = (int)row["SecurityIndex"];
			decimal cash = (decimal)row["Amount"];
			double oldShares = SharesBefore(security, date, id);
			double kept = merger ? 0 : oldShares * (double)(decimal)row["PricePerShare"];
			ArrayList received = new ArrayList();
			double total = kept + (double)cash;
			foreach (string r in Split((string)row["Received"]))
			{
				string[] p = r.Split(':');
				double shares = double.Parse(p[1], inv), price = double.Parse(p[2], inv);
				received.Add(new double[] { int.Parse(p[0]), shares, shares * price });
				total += shares * price;
			}
			if (total == 0 || oldShares == 0)
				return;
			double cashBasis = 0;
			foreach (CLot lot in LotsBefore(security, date, id))
			{
				Line(id, date, 0, security, lot.ID, 0, 0, merger ? -lot.Shares : 0, -lot.CostBasis * (1 - kept / total), 0, 0, "");
				foreach (double[] r in received)
					Line(id, date, 0, (int)r[0], Lot(id, (int)r[0], lot.ID, lot.Date), 0, 0,
						r[1] * lot.Shares / oldShares, lot.CostBasis * r[2] / total, 0, 0, "");
				cashBasis += lot.CostBasis * (double)cash / total;
			}
			if (cash != 0)
				Line(id, date, (int)row["AccountIndex"], security, 0, 0, cash, 0, 0, (double)cash - cashBasis, 0, "");
		}

		private void Line(int id, DateTime date, int account, int security, int lot, int member, decimal cash,
			double shares, double basis, double gain, decimal units, string remark)
		{
			Lines.Rows.Add(id, date, account, security, lot, member, cash, shares, basis, gain, units, remark);
		}

		/// <summary>The lot the transaction opens in the security (from the source lot, 0: none), made if new.</summary>
		private int Lot(int id, int security, int source, DateTime date)
		{
			DataRow[] rows = db["Lots"].Select("Transaction = " + id + " AND Security = " + security + " AND Source = " + source);
			if (rows.Length > 0)
			{
				rows[0]["Date"] = date;
				return (int)rows[0]["ID"];
			}
			int lot = NextId(db["Lots"]);
			db["Lots"].Rows.Add(lot, id, security, date, source);
			return lot;
		}

		private static int NextId(DataTable t)
		{
			int id = 1;
			foreach (DataRow r in t.Rows)
				id = Math.Max(id, (int)r[0] + 1);
			return id;
		}

		/// <summary>The lines the transaction booked.</summary>
		private DataRow[] LinesOf(int id)
		{
			return Lines.Select("Transaction = " + id);
		}

		/// <summary>True when a line of another transaction comes before the transaction id at date.</summary>
		private static bool Before(DataRow line, DateTime date, int id)
		{
			DateTime d = (DateTime)line["Date"];
			int t = (int)line["Transaction"];
			return t != id && (d < date || d == date && t < id);
		}

		/// <summary>The records in booking order, from the date on.</summary>
		private DataRow[] Ordered(DateTime from)
		{
			ArrayList rows = new ArrayList();
			foreach (DataRow r in Txns.Select("", "Date, ID"))
				if ((DateTime)r["Date"] >= from)
					rows.Add(r);
			return (DataRow[])rows.ToArray(typeof(DataRow));
		}

		/// <summary>Books every transaction from the date on again.</summary>
		internal void Audit(DateTime date)
		{
			foreach (DataRow r in Ordered(date.Date))
				Book(r);
		}

		/// <summary>Books again the transactions that come after the one with the id given at date.</summary>
		private void AuditAfter(DateTime date, int id)
		{
			foreach (DataRow r in Ordered(date))
				if ((DateTime)r["Date"] > date || (int)r["ID"] > id)
					Book(r);
		}

		/// <summary>Deletes the transaction, its lines and its lots; returns its date.</summary>
		internal DateTime Delete(int id)
		{
			DataRow row = Txns.Rows.Find(id);
			if (row == null)
				return DateTime.Today;
			foreach (DataRow l in LinesOf(id))
				Lines.Rows.Remove(l);
			foreach (DataRow l in db["Lots"].Select("Transaction = " + id))
				db["Lots"].Rows.Remove(l);
			foreach (DataRow c in db["Cleared"].Select("Transaction = " + id))
				db["Cleared"].Rows.Remove(c);
			DateTime date = (DateTime)row["Date"];
			Txns.Rows.Remove(row);
			return date;
		}

		/// <summary>The transactions that take shares from the lots the transaction opened (sales, gifts, withdrawals, mergers), and theirs in turn.</summary>
		internal ArrayList Dependents(int id)
		{
			ArrayList found = new ArrayList();
			ArrayList todo = new ArrayList();
			todo.Add(id);
			for (int i = 0; i < todo.Count; i++)
				foreach (DataRow lot in db["Lots"].Select("Transaction = " + todo[i]))
					foreach (DataRow l in Lines.Select("Lot = " + lot["ID"] + " AND Shares < 0"))
						if (!todo.Contains(l["Transaction"]))
						{
							todo.Add(l["Transaction"]);
							found.Add(l["Transaction"]);
						}
			return found;
		}

		private static string[] Split(string list)
		{
			return list.Length == 0 ? new string[0] : list.Split(';');
		}

		/// <summary>The shares taken from each lot (lot id to double), from the record's Picks.</summary>
		private static Hashtable Picks(DataRow row)
		{
			Hashtable picks = new Hashtable();
			foreach (string p in Split((string)row["Picks"]))
			{
				string[] kv = p.Split('=');
				picks[int.Parse(kv[0])] = double.Parse(kv[1], inv);
			}
			return picks;
		}

		/// <summary>Joins texts with ';'.</summary>
		private class TextList : ArrayList
		{
			public override string ToString()
			{
				return string.Join(";", (string[])ToArray(typeof(string)));
			}
		}

		#endregion

		#region Loading and listing

		/// <summary>The transaction of the record as the editors take it; ID -1 for a member transaction.</summary>
		internal TransactionData Load(int id)
		{
			DataRow row = Txns.Rows.Find(id);
			TransactionData t = new TransactionData();
			if (row == null)
				return t;
			ClubDatabase.Get(row, t);
			t.Index = id;
			int kind = t.ICA_Type;
			t.Type = (TransactionData.TransType)(int)row["TransType"];
			if ((int)row["TransType"] < 0)
				t.ID = -1;
			foreach (DictionaryEntry e in Picks(row))
				t.SharesSold[e.Key] = e.Value;
			foreach (string r in Split((string)row["Received"]))
			{
				string[] p = r.Split(':');
				TransactionData.MergerStruct m = new TransactionData.MergerStruct();
				m.securityId = int.Parse(p[0]);
				m.sharesReceived = decimal.Parse(p[1], inv);
				m.pricePerShare = decimal.Parse(p[2], inv);
				t.MergerList.Add(m);
			}
			if (t.SecurityIndex > 0)
				t.SharesOwned = SharesBefore(t.SecurityIndex, t.Date, id);
			if (kind == TAccount.SPLIT)
				Ratio((double)row["Ratio"], t);
			if (kind == TAccount.CHARITY)
				t.Amount += t.Total;
			if (kind == TAccount.FOREIGN_TAX)
				foreach (DataRow r in Txns.Select("ICA_Type = " + TAccount.SECURITY_INCOME + " AND SecurityIndex = " + t.SecurityIndex))
					if ((DateTime)r["Date"] == t.Date)
						t.Dividend += (decimal)r["Amount"];
			return t;
		}

		/// <summary>The split ratio as small whole numbers (Split1 for Split2), e.g. 3 for 2.</summary>
		private static void Ratio(double ratio, TransactionData t)
		{
			t.Split1 = t.Split2 = 1;
			for (int q = 1; q <= 100; q++)
				if (Math.Abs(ratio * q - Math.Round(ratio * q)) < 1e-6)
				{
					t.Split1 = (int)Math.Round(ratio * q);
					t.Split2 = q;
					break;
				}
		}

		/// <summary>The transactions (TransactionData) in the date range that name one of the accounts or securities.</summary>
		internal ArrayList List(ArrayList accountIds, ArrayList securityIds, DateTime start, DateTime end)
		{
			ArrayList list = new ArrayList();
			foreach (DataRow r in Ordered(start.Date))
			{
				if ((DateTime)r["Date"] > end)
					break;
				int id = (int)r["ID"];
				bool named = accountIds.Contains(r["AccountIndex"]) || accountIds.Contains(r["AccountIndex2"])
					|| securityIds.Contains(r["SecurityIndex"]);
				foreach (DataRow l in LinesOf(id))
					named = named || accountIds.Contains(l["Account"]) || securityIds.Contains(l["Security"]);
				if (named)
				{
					TransactionData d = Load(id);
					// Purchases and sales keep their cash in Total; the search shows it as the amount.
					if (d.Amount == 0)
						d.Amount = d.Total;
					list.Add(d);
				}
			}
			return list;
		}

		/// <summary>
		/// The id of a transaction of the kind, date and amount in another account than the one
		/// given (0: none); accountId gets its account.
		/// </summary>
		internal int FindSameDay(int kind, DateTime date, decimal amount, int excludeAccountId, out int accountId)
		{
			foreach (DataRow r in Txns.Select("ICA_Type = " + kind + " AND AccountIndex <> " + excludeAccountId))
				if ((DateTime)r["Date"] == date.Date && (decimal)r["Amount"] == amount)
				{
					accountId = (int)r["AccountIndex"];
					return (int)r["ID"];
				}
			accountId = 0;
			return 0;
		}

		/// <summary>Sets date to the earliest line date (which: 0 any, 1 of a member, 2 of a security), if any.</summary>
		internal void FirstDate(int which, ref DateTime date)
		{
			bool found = false;
			DateTime first = DateTime.MaxValue;
			foreach (DataRow l in Lines.Rows)
				if (which == 0 || which == 1 && (int)l["Member"] > 0 || which == 2 && (int)l["Security"] > 0)
				{
					found = true;
					if ((DateTime)l["Date"] < first)
						first = (DateTime)l["Date"];
				}
			if (found)
				date = first;
		}

		#endregion

		#region Balances, lots and values

		/// <summary>The cash of the account (0: of all) at the end of the date, leaving out a transaction (0: none).</summary>
		internal decimal Cash(int accountId, DateTime date, int excludeId)
		{
			decimal sum = 0;
			foreach (DataRow l in Lines.Rows)
			{
				int a = (int)l["Account"];
				if (a > 0 && (accountId == 0 || a == accountId) && (DateTime)l["Date"] <= date && (int)l["Transaction"] != excludeId)
					sum += (decimal)l["Cash"];
			}
			return sum;
		}

		/// <summary>The shares of the security at the end of the date, leaving out a transaction (0: none).</summary>
		internal double Shares(int securityId, DateTime date, int excludeId)
		{
			double sum = 0;
			foreach (DataRow l in Lines.Select("Security = " + securityId + " AND Lot > 0"))
				if ((DateTime)l["Date"] <= date && (int)l["Transaction"] != excludeId)
					sum += (double)l["Shares"];
			return sum;
		}

		/// <summary>The shares of the security before the transaction at date.</summary>
		private double SharesBefore(int securityId, DateTime date, int id)
		{
			double sum = 0;
			foreach (CLot lot in LotsBefore(securityId, date, id))
				sum += lot.Shares;
			return sum;
		}

		/// <summary>The shares and basis of a lot before the transaction at date.</summary>
		private void LotState(int lot, DateTime date, int id, out double shares, out double basis)
		{
			shares = basis = 0;
			foreach (DataRow l in Lines.Select("Lot = " + lot))
				if (Before(l, date, id))
				{
					shares += (double)l["Shares"];
					basis += (double)l["Basis"];
				}
		}

		/// <summary>The lots of the security holding shares before the transaction at date.</summary>
		private ArrayList LotsBefore(int securityId, DateTime date, int id)
		{
			return HeldLots(securityId, delegate(DataRow l) { return Before(l, date, id); });
		}

		/// <summary>The lots (CLot) of the security holding shares at the end of the date, leaving out a transaction (0: none).</summary>
		internal ArrayList Lots(int securityId, DateTime date, int excludeId)
		{
			return HeldLots(securityId, delegate(DataRow l) { return (DateTime)l["Date"] <= date && (int)l["Transaction"] != excludeId; });
		}

		/// <summary>The lots of the security with shares left in the lines counted, oldest first.</summary>
		private ArrayList HeldLots(int securityId, Predicate<DataRow> counts)
		{
			ArrayList lots = new ArrayList();
			foreach (DataRow r in db["Lots"].Select("Security = " + securityId, "Date, ID"))
			{
				CLot lot = new CLot();
				lot.ID = (int)r["ID"];
				lot.SecurityID = securityId;
				lot.Date = (DateTime)r["Date"];
				foreach (DataRow l in Lines.Select("Lot = " + lot.ID))
					if (counts(l))
					{
						lot.Shares += (double)l["Shares"];
						lot.CostBasis += (double)l["Basis"];
					}
				if (lot.Shares > 0.00001)
					lots.Add(lot);
			}
			return lots;
		}

		/// <summary>
		/// The security's price at the end of the date: from the latest valuation at or before it
		/// (quoteDate its date), else the lots' cost per share (quoteDate MinValue).
		/// </summary>
		private decimal Price(int securityId, DateTime date, int excludeId, out DateTime quoteDate)
		{
			quoteDate = DateTime.MinValue;
			decimal price = 0;
			foreach (DataRow v in db["Valuations"].Select("Security = " + securityId))
			{
				DateTime d = (DateTime)v["Date"];
				if (d <= date && d > quoteDate)
				{
					quoteDate = d;
					price = (decimal)v["Price"];
				}
			}
			if (quoteDate != DateTime.MinValue)
				return price;
			double shares = 0, basis = 0;
			foreach (CLot lot in Lots(securityId, date, excludeId))
			{
				shares += lot.Shares;
				basis += lot.CostBasis;
			}
			return shares == 0 ? 0 : (decimal)(basis / shares);
		}

		/// <summary>Every security (DesktopSecurity) with its shares and price at the end of the date.</summary>
		internal ArrayList Securities(DateTime date, int excludeId)
		{
			ArrayList list = new ArrayList();
			foreach (int id in db.Ids("Securities"))
			{
				DesktopSecurity s = new DesktopSecurity();
				ClubDatabase.Get(db.Find("Securities", id), s);
				s.shares = Shares(id, date, excludeId);
				DateTime quoteDate;
				s.price = (double)Price(id, date, excludeId, out quoteDate);
				s.QuoteDate = quoteDate;
				list.Add(s);
			}
			return list;
		}

		/// <summary>The securities held at the end of the date (DesktopSecurity with shares and price), by name.</summary>
		internal ArrayList Holdings(DateTime date, int excludeId)
		{
			ArrayList list = new ArrayList();
			foreach (DesktopSecurity s in Securities(date, excludeId))
				if (Math.Abs(s.shares) > 0.00001)
					list.Add(s);
			list.Sort();
			return list;
		}

		/// <summary>Cash plus shares x price at the end of the date, leaving out a transaction.</summary>
		private decimal ClubValue(DateTime date, int excludeId)
		{
			decimal value = Cash(0, date, excludeId);
			foreach (DesktopSecurity s in Holdings(date, excludeId))
				value += Math.Round((decimal)s.shares * (decimal)s.price, 2);
			return value;
		}

		/// <summary>The members' units at the end of the date (of one member, or all: 0), leaving out a transaction.</summary>
		private decimal Units(int memberId, DateTime date, int excludeId)
		{
			decimal sum = 0;
			foreach (DataRow l in Lines.Select(memberId > 0 ? "Member = " + memberId : "Member > 0"))
				if ((DateTime)l["Date"] <= date && (int)l["Transaction"] != excludeId)
					sum += (decimal)l["Units"];
			return sum;
		}

		/// <summary>
		/// The unit value (club value over units) at the end of the date, or at the latest
		/// valuation at or before it (atValuation; beginning balances value the club at their date
		/// too); the starting value when there is no valuation then, or no units.
		/// </summary>
		internal decimal UnitValue(DateTime date, bool atValuation, int excludeId)
		{
			if (atValuation)
			{
				ArrayList dates = ValuationDates();
				foreach (DataRow r in Txns.Select("ICA_Type IN (" + TAccount.OPENING_BALANCE_ACCOUNT + ", " + TAccount.OPENING_BALANCE_SECURITY
					+ ", " + TAccount.OPENING_BALANCE_MEMBER + ", " + TAccount.OPENING_BALANCE_EARNINGS + ")"))
					dates.Add(r["Date"]);
				dates.Sort();
				int i = dates.Count - 1;
				while (i >= 0 && (DateTime)dates[i] > date)
					i--;
				if (i < 0)
					return StartingUnitValue;
				date = (DateTime)dates[i];
			}
			decimal units = Units(0, date, excludeId);
			return units <= 0 ? StartingUnitValue : ClubValue(date, excludeId) / units;
		}

		/// <summary>The year's dividends per security that paid any (CDistSec).</summary>
		internal ArrayList SecurityDividends(int year)
		{
			Hashtable sums = new Hashtable();
			foreach (DataRow r in Txns.Select("ICA_Dis_Type = " + TAccount.DIST_DIVIDEND + " AND SecurityIndex > 0"))
				if (((DateTime)r["Date"]).Year == year)
					sums[r["SecurityIndex"]] = (sums[r["SecurityIndex"]] == null ? 0m : (decimal)sums[r["SecurityIndex"]]) + (decimal)r["Amount"];
			ArrayList list = new ArrayList();
			foreach (int id in db.Ids("Securities"))
				if (sums[id] != null)
					list.Add(new CDistSec(id, (string)db.Find("Securities", id)["cse_name"], (double)(decimal)sums[id]));
			return list;
		}

		/// <summary>
		/// Turns the year's distributions of interest paid by common stocks into dividends (a
		/// common stock pays dividends); true if any was changed.
		/// </summary>
		internal bool ConvertToDividends(int year)
		{
			bool changed = false;
			foreach (DataRow r in Txns.Select("SecurityIndex > 0 AND (ICA_Type = " + TAccount.SECURITY_INCOME + " OR ICA_Type = " + TAccount.DRIP_BUY
				+ ") AND (ICA_Dis_Type = " + TAccount.DIST_INTEREST + " OR ICA_Dis_Type = " + TAccount.DIST_TAX_FREE_INTEREST + ")"))
			{
				DataRow s = db.Find("Securities", (int)r["SecurityIndex"]);
				if (((DateTime)r["Date"]).Year == year && (int)s["cse_type"] == 1 && (int)s["cse_subtype"] == 1)
				{
					r["ICA_Dis_Type"] = r["DividendType"] = TAccount.DIST_DIVIDEND;
					changed = true;
				}
			}
			return changed;
		}

		#endregion

		#region Valuations

		/// <summary>The valuation dates, earliest first.</summary>
		internal ArrayList ValuationDates()
		{
			ArrayList dates = new ArrayList();
			foreach (DataRow v in db["Valuations"].Select("", "Date"))
				if (!dates.Contains(v["Date"]))
					dates.Add(v["Date"]);
			return dates;
		}

		/// <summary>Stores the prices of the securities (Security.price) at the date, in place of any there.</summary>
		internal void SetValuation(DateTime date, ArrayList securities)
		{
			date = date.Date;
			foreach (DataRow v in db["Valuations"].Select("", "Date"))
				if ((DateTime)v["Date"] == date)
					db["Valuations"].Rows.Remove(v);
			foreach (Security s in securities)
				db["Valuations"].Rows.Add(date, s.ID, (decimal)s.price);
			Audit(date);
		}

		/// <summary>The prices (ValuationData) of the valuations in the query's range, of its security or of all (-1), by date.</summary>
		internal ArrayList ValuationList(ValuationQuery q)
		{
			ArrayList list = new ArrayList();
			foreach (DataRow v in db["Valuations"].Select(q.securityId > 0 ? "Security = " + q.securityId : "", "Date"))
			{
				DateTime d = (DateTime)v["Date"];
				int security = (int)v["Security"];
				decimal price = (decimal)v["Price"];
				if (d >= q.startDate.Date && d <= q.endDate)
					list.Add(new Reports.Shared.ValuationData(security, d, price, Math.Round((decimal)Shares(security, d, 0) * price, 2)));
			}
			return list;
		}

		#endregion

		#region Members

		private string MemberName(int memberId)
		{
			DesktopMember m = new DesktopMember();
			ClubDatabase.Get(db.Find("Members", memberId), m);
			return m.GetDisplayName();
		}

		/// <summary>A new deposit list, dated today, with a deposit for each member (active ones only unless showInactive).</summary>
		internal MemberDepositList NewDepositList(bool showInactive)
		{
			MemberDepositList list = new MemberDepositList();
			list.TransactionDate = DateTime.Today;
			foreach (int id in db.Ids("Members"))
				if (showInactive || (bool)db.Find("Members", id)["IsActive"])
					list.DepositList.Add(new MemberDepositList.MemberDeposit(id, MemberName(id)));
			return list;
		}

		/// <summary>The deposit list of the saved payments or fees, with every active member and those in it.</summary>
		internal MemberDepositList LoadDepositList(int id)
		{
			DataRow row = Txns.Rows.Find(id);
			MemberDepositList list = new MemberDepositList();
			list.TransactionType = (int)row["ICA_Type"];
			list.TransactionDate = (DateTime)row["Date"];
			list.Remarks = (string)row["Remarks"];
			list.DepositorListIndex = (int)row["AccountIndex"];
			DataRow[] lines = LinesOf(id);
			foreach (int member in db.Ids("Members"))
			{
				MemberDepositList.MemberDeposit d = new MemberDepositList.MemberDeposit(member, MemberName(member));
				bool listed = (bool)db.Find("Members", member)["IsActive"];
				foreach (DataRow l in lines)
					if ((int)l["Member"] == member)
					{
						listed = true;
						d.Remark = (string)l["Remark"];
						if (list.TransactionType == TAccount.DEPOSIT_CASH)
							d.Payment = (decimal)l["Cash"];
						else
							d.Fee = (decimal)l["Cash"];
					}
				if (listed)
					list.DepositList.Add(d);
			}
			return list;
		}

		/// <summary>
		/// Books the deposit list: new (id 0) as a payments and a fees transaction, or in place of
		/// the transaction with the id given.
		/// </summary>
		internal void SaveDepositList(MemberDepositList list, int id)
		{
			if (id != 0)
			{
				SaveMemberRecord(Txns.Rows.Find(id), (int)Txns.Rows.Find(id)["ICA_Type"], list);
				return;
			}
			foreach (int kind in new int[] { TAccount.DEPOSIT_CASH, TAccount.MEMBER_FEE })
				foreach (MemberDepositList.MemberDeposit d in list.DepositList)
					if ((kind == TAccount.DEPOSIT_CASH ? d.Payment : d.Fee) != 0)
					{
						SaveMemberRecord(null, kind, list);
						break;
					}
		}

		/// <summary>Writes a payments or fees record of the list, with its members' amounts, and books it.</summary>
		private void SaveMemberRecord(DataRow row, int kind, MemberDepositList list)
		{
			if (row == null)
			{
				row = Txns.NewRow();
				row["ID"] = NextId(Txns);
				row["Pending"] = false;
				row["ExDivDate"] = DateTime.MinValue;
				Txns.Rows.Add(row);
			}
			int id = (int)row["ID"];
			DateTime date = list.TransactionDate.Date;
			row["TransType"] = -1;
			row["SecurityIndex"] = row["MemberIndex"] = -1;
			row["ICA_Type"] = kind;
			row["Date"] = date;
			row["Remarks"] = list.Remarks ?? "";
			row["AccountIndex"] = list.DepositorListIndex;
			decimal total = 0;
			foreach (DataRow l in LinesOf(id))
				Lines.Rows.Remove(l);
			foreach (MemberDepositList.MemberDeposit d in list.DepositList)
			{
				decimal cash = kind == TAccount.DEPOSIT_CASH ? d.Payment : d.Fee;
				if (cash != 0)
					Line(id, date, list.DepositorListIndex, 0, 0, d.MemberId, cash, 0, 0, 0, 0, d.Remark ?? "");
				total += cash;
			}
			row["Amount"] = total;
			Book(row);
			AuditAfter(date, id);
		}

		/// <summary>Every member's share of every member transaction (MemberTransaction) from start to end, of one member or all (0 or less).</summary>
		internal ArrayList MemberTransactions(int memberId, DateTime start, DateTime end)
		{
			ArrayList list = new ArrayList();
			foreach (DataRow r in Ordered(start.Date))
			{
				if ((DateTime)r["Date"] > end)
					break;
				foreach (DataRow l in LinesOf((int)r["ID"]))
					if ((int)l["Member"] > 0 && (memberId <= 0 || (int)l["Member"] == memberId))
					{
						MemberTransaction m = new MemberTransaction();
						m.Id = (int)r["ID"];
						m.TransactionTypeId = (int)r["ICA_Type"];
						m.TransactionDate = (DateTime)r["Date"];
						m.MemberId = (int)l["Member"];
						m.Units = (decimal)l["Units"];
						m.Amount = (decimal)l["Cash"];
						m.Remarks = (string)l["Remark"];
						m.GlobalRemarks = (string)r["Remarks"];
						list.Add(m);
					}
			}
			return list;
		}

		/// <summary>The member transactions from start to end, each an ArrayList of its members' shares (of one member, or all).</summary>
		internal ArrayList GroupedMemberTransactions(int memberId, DateTime start, DateTime end)
		{
			ArrayList groups = new ArrayList();
			ArrayList group = null;
			foreach (MemberTransaction m in MemberTransactions(memberId, start, end))
			{
				if (group == null || ((MemberTransaction)group[0]).Id != m.Id)
					groups.Add(group = new ArrayList());
				group.Add(m);
			}
			return groups;
		}

		/// <summary>A withdrawal of all of the member's units at the date, at the unit value of the latest valuation, in cash.</summary>
		internal Withdrawal NewWithdrawal(int memberId, DateTime date)
		{
			Withdrawal w = new Withdrawal();
			w.MemberId = memberId;
			w.TransactionDate = date;
			w.Units = Units(memberId, date, 0);
			w.Amount = Math.Round(w.Units * UnitValue(date, true, 0), 2);
			w.DollarAmount = w.Amount;
			w.CashOnly = true;
			return w;
		}

		/// <summary>
		/// Books the withdrawal (in place of the member's pending one, which it completes). Left
		/// pending when new with a payout date after its date: then nothing is booked yet.
		/// </summary>
		internal void SaveWithdrawal(Withdrawal w)
		{
			DataRow[] pending = Txns.Select("ICA_Type = " + TAccount.WITHDRAWAL + " AND Pending = true AND MemberIndex = " + w.MemberId);
			DataRow row = pending.Length > 0 ? pending[0] : Txns.NewRow();
			if (pending.Length == 0)
			{
				row["ID"] = NextId(Txns);
				row["ExDivDate"] = DateTime.MinValue;
				row["Pending"] = !w.PayoutDate.IsNull && w.PayoutDate.Value.Date > w.TransactionDate.Date;
				Txns.Rows.Add(row);
			}
			else
				row["Pending"] = false;
			row["TransType"] = -1;
			row["SecurityIndex"] = -1;
			row["ICA_Type"] = TAccount.WITHDRAWAL;
			row["Date"] = w.TransactionDate.Date;
			row["PayoutDate"] = w.PayoutDate.IsNull ? (object)DBNull.Value : w.PayoutDate.Value.Date;
			row["MemberIndex"] = w.MemberId;
			row["AccountIndex"] = w.CashAccountId;
			row["Amount"] = w.Amount;
			row["Units"] = w.Units;
			row["NetTotal"] = w.DollarAmount;
			row["FeePercentage"] = w.FeePercentageValue;
			row["FeeAmount"] = w.FeeAmountValue;
			row["Remarks"] = w.Remarks ?? "";
			TextList picks = new TextList();
			decimal shares = 0;
			foreach (CLot lot in w.SharesFromLot.Values)
			{
				picks.Add(lot.ID + "=" + lot.Shares.ToString("R", inv));
				shares += (decimal)(lot.Shares * lot.Price);
			}
			row["Picks"] = picks.ToString();
			row["Total"] = Math.Round(shares, 2);
			if (w.IsFull)
				db.Find("Members", w.MemberId)["IsActive"] = false;
			Book(row);
			AuditAfter((DateTime)row["Date"], (int)row["ID"]);
		}

		/// <summary>The pending withdrawals: member id to a line describing it.</summary>
		internal SortedList PendingWithdrawals()
		{
			SortedList list = new SortedList();
			foreach (DataRow r in Txns.Select("ICA_Type = " + TAccount.WITHDRAWAL + " AND Pending = true"))
				list[r["MemberIndex"]] = MemberName((int)r["MemberIndex"]) + ": " + ((decimal)r["NetTotal"]).ToString("C")
					+ " withdrawn " + ((DateTime)r["Date"]).ToShortDateString() + ", to be paid "
					+ ((DateTime)r["PayoutDate"]).ToShortDateString();
			return list;
		}

		/// <summary>
		/// Allocates the year's income, expenses and realised gains to the members by the units
		/// each held at the date of each (equally among members holding units, for an expense or
		/// income shared equally), in place of any earlier allocation of the year; qualifying
		/// gives the qualifying fraction of each security's dividends.
		/// </summary>
		internal void Distribute(int year, Hashtable qualifying)
		{
			foreach (DataRow a in db["Allocations"].Select("Year = " + year))
				db["Allocations"].Rows.Remove(a);
			Hashtable shares = new Hashtable();
			foreach (DataRow r in Ordered(new DateTime(year, 1, 1)))
			{
				DateTime date = (DateTime)r["Date"];
				if (date.Year > year)
					break;
				int kind = (int)r["ICA_Type"], dis = (int)r["ICA_Dis_Type"];
				decimal amount = (decimal)r["Amount"];
				if (kind == TAccount.CHARITY)
					amount += (decimal)r["Total"];
				if (kind == TAccount.EXPENSE || kind == TAccount.CHARITY || kind == TAccount.FOREIGN_TAX || kind == TAccount.CHARGES_PAID)
					amount = -amount;
				else if (!(kind == TAccount.ACCOUNT_INCOME || kind == TAccount.OTHER_INCOME
					|| (kind == TAccount.SECURITY_INCOME || kind == TAccount.DRIP_BUY) && dis != TAccount.DIST_RETURN_OF_CAPITAL))
					amount = 0;
				double q = qualifying != null && dis == TAccount.DIST_DIVIDEND && qualifying[r["SecurityIndex"]] != null
					? Convert.ToDouble(qualifying[r["SecurityIndex"]]) : 0;
				Allocate(shares, date, kind, dis, amount, (decimal)q * amount, (bool)r["EqualAllocation"]);
				foreach (DataRow l in LinesOf((int)r["ID"]))
					if ((double)l["Gain"] != 0)
					{
						DataRow lot = db.Find("Lots", (int)l["Lot"]);
						bool longTerm = lot != null && ((DateTime)lot["Date"]).AddYears(1) < (DateTime)l["Date"];
						Allocate(shares, date, TAccount.SELL_SECURITY, longTerm ? TAccount.DIST_US_LTCG : TAccount.DIST_US_STCG,
							(decimal)(double)l["Gain"], 0, false);
					}
			}
			foreach (DictionaryEntry e in shares)
			{
				string[] k = ((string)e.Key).Split(':');
				decimal[] v = (decimal[])e.Value;
				db["Allocations"].Rows.Add(year, int.Parse(k[0]), int.Parse(k[1]), int.Parse(k[2]), Math.Round(v[0], 2), Math.Round(v[1], 2));
			}
		}

		/// <summary>Adds each member's part of an amount (and of its qualifying part) at the date to the sums.</summary>
		private void Allocate(Hashtable sums, DateTime date, int kind, int dis, decimal amount, decimal qualifying, bool equally)
		{
			if (amount == 0)
				return;
			Hashtable units = new Hashtable();
			decimal total = 0;
			foreach (int member in db.Ids("Members"))
			{
				decimal u = Units(member, date, 0);
				if (u > 0)
				{
					units[member] = equally ? 1 : u;
					total += equally ? 1 : u;
				}
			}
			foreach (DictionaryEntry e in units)
			{
				string key = e.Key + ":" + kind + ":" + dis;
				decimal[] sum = (decimal[])sums[key] ?? new decimal[2];
				sum[0] += amount * (decimal)e.Value / total;
				sum[1] += qualifying * (decimal)e.Value / total;
				sums[key] = sum;
			}
		}

		#endregion

		#region Reconciliation

		/// <summary>
		/// The account's reconciliation for the year: the items of the account up to the end of
		/// the year not cleared in this or an earlier year (marked if cleared in a later one), the
		/// ending balance and state saved, and the sum cleared in this and earlier years.
		/// </summary>
		internal ReconciliationData Reconciliation(int accountId, int year)
		{
			ReconciliationData data = new ReconciliationData();
			data.AccountId = accountId;
			data.Year = year;
			DataRow[] saved = db["Reconciliations"].Select("Account = " + accountId + " AND Year = " + year);
			if (saved.Length > 0)
			{
				data.EndBalance = (decimal)saved[0]["EndBalance"];
				data.Complete = (bool)saved[0]["Complete"];
			}
			Hashtable cleared = new Hashtable();
			foreach (DataRow c in db["Cleared"].Select("Account = " + accountId))
				cleared[c["Transaction"]] = c["Year"];
			DateTime end = new DateTime(year, 12, 31);
			Hashtable items = new Hashtable();
			foreach (DataRow l in Lines.Select("Account = " + accountId, "Date"))
			{
				int id = (int)l["Transaction"];
				if ((DateTime)l["Date"] > end)
					continue;
				if (cleared[id] != null && (int)cleared[id] <= year)
				{
					data.ReconciledBalance += (decimal)l["Cash"];
					continue;
				}
				ReconciliationData.Item item = (ReconciliationData.Item)items[id];
				if (item == null)
				{
					DataRow r = Txns.Rows.Find(id);
					item = new ReconciliationData.Item();
					item.ID = id;
					item.TransDate = (DateTime)l["Date"];
					item.Description = TAccount.TransactionText((int)r["ICA_Type"]) + ((string)r["Remarks"] == "" ? "" : " - " + r["Remarks"]);
					item.Marked = cleared[id] != null;
					items[id] = item;
					data.transList.Add(item);
				}
				item.Amount += (decimal)l["Cash"];
			}
			return data;
		}

		/// <summary>Stores the reconciliation: the items it lists marked as cleared in its year (those cleared before stay so), the ending balance and whether it is complete.</summary>
		internal void SaveReconciliation(ReconciliationData data)
		{
			foreach (ReconciliationData.Item item in data.transList)
			{
				foreach (DataRow c in db["Cleared"].Select("Account = " + data.AccountId + " AND Transaction = " + item.ID + " AND Year = " + data.Year))
					db["Cleared"].Rows.Remove(c);
				if (item.Marked)
					db["Cleared"].Rows.Add(item.ID, data.AccountId, data.Year);
			}
			DataRow[] saved = db["Reconciliations"].Select("Account = " + data.AccountId + " AND Year = " + data.Year);
			DataRow row = saved.Length > 0 ? saved[0] : db["Reconciliations"].Rows.Add(data.AccountId, data.Year);
			row["EndBalance"] = data.EndBalance;
			row["Complete"] = data.Complete;
		}

		#endregion
	}
}
