using System;
using System.Collections;
using System.Data;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// Computes the data of the club's reports from its records: each method gives the tables
	/// (by the names its report control binds) of one report. Every figure comes from the
	/// ledger's lines (the cash of an account, the shares, basis and gain of a lot, the units of a
	/// member) read with the record that booked them.
	/// </summary>
	public class ReportsDelegate
	{
		private readonly DesktopClub club;

		public ReportsDelegate(DesktopClub club)
		{
			this.club = club;
		}

		#region Reading the ledger

		/// <summary>The transaction records from start to end (dates included), in booking order.</summary>
		private ArrayList Records(DateTime start, DateTime end)
		{
			ArrayList rows = new ArrayList();
			foreach (DataRow r in club.db["Transactions"].Select("", "Date, ID"))
				if ((DateTime)r["Date"] >= start.Date && (DateTime)r["Date"] <= end.Date && !(bool)r["Pending"])
					rows.Add(r);
			return rows;
		}

		/// <summary>
		/// The lines of the filter (a DataTable.Select filter on Lines) dated from start to end, in
		/// booking order (by date, then record).
		/// </summary>
		private ArrayList Lines(string filter, DateTime start, DateTime end)
		{
			ArrayList rows = new ArrayList();
			foreach (DataRow l in club.db["Lines"].Select(filter, "Date, Transaction"))
				if ((DateTime)l["Date"] >= start.Date && (DateTime)l["Date"] <= end.Date)
					rows.Add(l);
			return rows;
		}

		/// <summary>The sum of a column of the lines of the filter up to the end of the date.</summary>
		private decimal Sum(string column, string filter, DateTime date)
		{
			decimal sum = 0;
			foreach (DataRow l in Lines(filter, DateTime.MinValue, date))
				sum += Convert.ToDecimal(l[column]);
			return sum;
		}

		private DataRow Record(DataRow line)
		{
			return club.db["Transactions"].Rows.Find(line["Transaction"]);
		}

		private static int Kind(DataRow record)
		{
			return (int)record["ICA_Type"];
		}

		/// <summary>The record's amount: the total of a purchase, sale or security balance, else its Amount.</summary>
		private static decimal Amount(DataRow record)
		{
			int kind = Kind(record);
			return kind == TAccount.BUY_SECURITY || kind == TAccount.SELL_SECURITY || kind == TAccount.OPENING_BALANCE_SECURITY
				? (decimal)record["Total"] : (decimal)record["Amount"];
		}

		private string SecurityName(object id)
		{
			DataRow s = club.db.Find("Securities", Convert.ToInt32(id));
			return s == null ? "" : (string)s["cse_name"];
		}

		private string MemberName(object id)
		{
			return club.GetMemberData(Convert.ToInt32(id)).GetDisplayName();
		}

		/// <summary>The record's security, member and remarks, as one line.</summary>
		private string Description(DataRow record)
		{
			ArrayList parts = new ArrayList();
			if ((int)record["SecurityIndex"] > 0)
				parts.Add(SecurityName(record["SecurityIndex"]));
			if ((int)record["MemberIndex"] > 0)
				parts.Add(MemberName(record["MemberIndex"]));
			if ((string)record["Remarks"] != "")
				parts.Add(record["Remarks"]);
			return string.Join(" - ", (string[])parts.ToArray(typeof(string)));
		}

		/// <summary>The member's units at the end of the date.</summary>
		private decimal Units(int member, DateTime date)
		{
			return Sum("Units", member > 0 ? "Member = " + member : "Member > 0", date);
		}

		/// <summary>The member's deposits and beginning balance paid in, less withdrawals, up to the end of the date.</summary>
		private decimal PaidIn(int member, DateTime date)
		{
			decimal sum = 0;
			foreach (DataRow l in Lines("Member = " + member, DateTime.MinValue, date))
			{
				int kind = Kind(Record(l));
				if (kind == TAccount.DEPOSIT_CASH || kind == TAccount.OPENING_BALANCE_MEMBER || kind == TAccount.WITHDRAWAL)
					sum += (decimal)l["Cash"];
			}
			return sum;
		}

		/// <summary>The member's units at the unit value of the end of the date.</summary>
		private decimal Value(int member, DateTime date)
		{
			return Math.Round(Units(member, date) * club.Ledger.UnitValue(date, false, 0), 2);
		}

		/// <summary>A member's row: name, units, value at the date, paid in, earnings, % of the club and the gain since the date given.</summary>
		private void AddMember(DataTable table, int member, DateTime date, DateTime since)
		{
			decimal units = Units(member, date), all = Units(0, date), value = Value(member, date), paid = PaidIn(member, date);
			decimal gain = value - Value(member, since) - (paid - PaidIn(member, since));
			table.Rows.Add(MemberName(member), Math.Round(units, 4), value, paid, value - paid,
				all == 0 ? 0 : Math.Round(100 * units / all, 2), gain);
		}

		private const string MemberColumns = "Member|Units:decimal|Value:decimal|Paid In:decimal|Earnings:decimal|Percent of Club:decimal|Gain Since Start:decimal";

		/// <summary>
		/// Adds a table to the data set: its columns as "Name:type|..." (types: text by default,
		/// date, decimal, double, int).
		/// </summary>
		private static DataTable Table(DataSet data, string name, string columns)
		{
			DataTable t = data.Tables.Add(name);
			foreach (string c in columns.Split('|'))
			{
				string[] p = c.Split(':');
				t.Columns.Add(p[0], p.Length == 1 ? typeof(string) : p[1] == "date" ? typeof(DateTime)
					: p[1] == "decimal" ? typeof(decimal) : p[1] == "double" ? typeof(double) : typeof(int));
			}
			return t;
		}

		/// <summary>Adds to the table a row per distinct value of a column with the sums of the other columns given.</summary>
		private static void Totals(DataTable from, string key, DataTable to, params string[] sums)
		{
			Hashtable rows = new Hashtable();
			foreach (DataRow r in from.Rows)
			{
				DataRow t = (DataRow)rows[r[key]];
				if (t == null)
					rows[r[key]] = t = to.Rows.Add(r[key]);
				foreach (string s in sums)
					t[s] = (t[s] is DBNull ? 0m : (decimal)t[s]) + (decimal)r[s];
			}
		}

		private static void Progress(IProgressHandler progress, double fraction)
		{
			if (progress != null)
				progress.Progress(fraction);
		}

		#endregion

		#region Reports from the queries

		/// <summary>
		/// The valuation statement at the report date: MemberTable (each member holding units
		/// then: units, value, paid in, earnings, share of the club and gain since the start date)
		/// and SummaryTable (the club's cash, securities, value, units and unit value).
		/// </summary>
		public DataSet GetValuationStatementData(DateTime reportDate, DateTime startDate, IProgressHandler progress)
		{
			DataSet data = new DataSet("ValuationStatement");
			DataTable members = Table(data, "MemberTable", MemberColumns);
			foreach (int id in club.GetMemberIdList())
				if (Units(id, reportDate) != 0 || PaidIn(id, reportDate) != 0)
					AddMember(members, id, reportDate, startDate);
			Progress(progress, 0.6);
			DataTable summary = Table(data, "SummaryTable",
				"Date:date|Cash:decimal|Securities:decimal|Total Value:decimal|Units:decimal|Unit Value:decimal|Start Date:date|Start Unit Value:decimal");
			decimal cash = club.Ledger.Cash(0, reportDate, 0), securities = 0;
			foreach (Security s in club.Ledger.Holdings(reportDate, 0))
				securities += Math.Round((decimal)s.shares * (decimal)s.price, 2);
			summary.Rows.Add(reportDate.Date, cash, securities, cash + securities, Math.Round(Units(0, reportDate), 4),
				Math.Round(club.Ledger.UnitValue(reportDate, false, 0), 4), startDate.Date, Math.Round(club.Ledger.UnitValue(startDate, false, 0), 4));
			return data;
		}

		/// <summary>
		/// The units ledger of the members from start to end: LedgerTable (for each member the
		/// units brought forward, then each of the member's transactions with its units and the
		/// running balance) and MemberTable (each member's figures at the end, the gain since the
		/// returns date, and the page the member starts on).
		/// </summary>
		public DataSet GetIndividualValuationData(ArrayList memberIds, DateTime start, DateTime end, DateTime returnsDate, bool onePerPage, IProgressHandler progress)
		{
			DataSet data = new DataSet("IndividualValuation");
			DataTable ledger = Table(data, "LedgerTable", "Member|Date:date|Transaction|Amount:decimal|Unit Value:decimal|Units:decimal|Unit Balance:decimal");
			DataTable members = Table(data, "MemberTable", MemberColumns + "|Page:int");
			for (int i = 0; i < memberIds.Count; i++)
			{
				int id = (int)memberIds[i];
				string name = MemberName(id);
				decimal balance = Units(id, start.AddDays(-1));
				ledger.Rows.Add(name, start.Date, "Balance Forward", null, null, null, Math.Round(balance, 4));
				foreach (DataRow l in Lines("Member = " + id, start, end))
				{
					decimal units = (decimal)l["Units"], amount = (decimal)l["Cash"];
					balance += units;
					ledger.Rows.Add(name, l["Date"], TAccount.TransactionText(Kind(Record(l))), amount,
						units == 0 ? (object)DBNull.Value : Math.Round(amount / units, 4), Math.Round(units, 4), Math.Round(balance, 4));
				}
				AddMember(members, id, end, returnsDate);
				members.Rows[i]["Page"] = onePerPage ? i + 1 : 1;
				Progress(progress, 0.1 + 0.8 * (i + 1) / memberIds.Count);
			}
			return data;
		}

		/// <summary>
		/// SecurityTransactionsTable: for each security, its transactions from start to end (the
		/// shares, cash, basis and gain each booked in it, and the shares held after), with the
		/// valuations of that time if includeValuations.
		/// </summary>
		public DataSet GetSecurityTransactionsHistoryData(ArrayList securityIds, DateTime start, DateTime end, bool includeValuations, IProgressHandler progress)
		{
			DataSet data = new DataSet("SecurityTransactionsHistory");
			DataTable table = Table(data, "SecurityTransactionsTable",
				"Security|Date:date|Transaction|Shares:double|Price:decimal|Amount:decimal|Cost Basis:double|Gain:double|Shares Held:double");
			foreach (int id in securityIds)
			{
				string name = SecurityName(id);
				SortedList rows = new SortedList();
				foreach (DataRow l in Lines("Security = " + id, start, end))
				{
					string key = ((DateTime)l["Date"]).ToString("yyyyMMdd") + ":" + ((int)l["Transaction"]).ToString("D9");
					DataRow row = (DataRow)rows[key];
					if (row == null)
						rows[key] = row = table.NewRow();
					row["Date"] = l["Date"];
					row["Transaction"] = TAccount.TransactionText(Kind(Record(l)));
					row["Shares"] = Math.Round((row["Shares"] is DBNull ? 0 : (double)row["Shares"]) + (double)l["Shares"], 4);
					row["Amount"] = (row["Amount"] is DBNull ? 0 : (decimal)row["Amount"]) + (decimal)l["Cash"];
					row["Cost Basis"] = Math.Round((row["Cost Basis"] is DBNull ? 0 : (double)row["Cost Basis"]) + (double)l["Basis"], 2);
					row["Gain"] = Math.Round((row["Gain"] is DBNull ? 0 : (double)row["Gain"]) + (double)l["Gain"], 2);
				}
				if (includeValuations)
					foreach (DataRow v in club.db["Valuations"].Select("Security = " + id))
						if ((DateTime)v["Date"] >= start.Date && (DateTime)v["Date"] <= end.Date)
						{
							DataRow row = table.NewRow();
							row["Date"] = v["Date"];
							row["Transaction"] = "Valuation";
							row["Price"] = v["Price"];
							rows[((DateTime)v["Date"]).ToString("yyyyMMdd") + ":~"] = row;
						}
				foreach (DataRow row in rows.Values)
				{
					row["Security"] = name;
					double shares = club.Ledger.Shares(id, (DateTime)row["Date"], 0);
					row["Shares Held"] = Math.Round(shares, 4);
					if ((string)row["Transaction"] == "Valuation")
						row["Amount"] = Math.Round((decimal)shares * (decimal)row["Price"], 2);
					else if ((double)row["Shares"] != 0 && (decimal)row["Amount"] != 0)
						row["Price"] = Math.Round(Math.Abs((decimal)row["Amount"] / (decimal)(double)row["Shares"]), 4);
					table.Rows.Add(row);
				}
			}
			Progress(progress, 0.9);
			return data;
		}

		/// <summary>
		/// The transactions from start to end by kind: SumTable (cash at the start, the cash each
		/// kind moved, cash at the end), BuySellTransfer and BuySellTotals (what moved shares),
		/// CashReinvested, CashReinSubTotals (by security) and CashReinTotals (distributions in
		/// cash and reinvested), StockDiv and StockDivTotals (splits), MemDep and MemDepTotals
		/// (members' transactions), CashInExp and CashInExpSubTotals (cash income and expenses).
		/// The subtotal tables stay empty without subtotals.
		/// </summary>
		public DataSet GetTransactionsSummary(DateTime start, DateTime end, bool subtotals, IProgressHandler progress)
		{
			DataSet data = new DataSet("TransactionsSummary");
			DataTable sum = Table(data, "SumTable", "Item|Amount:decimal");
			DataTable moves = Table(data, "BuySellTransfer", "Date:date|Transaction|Security|Shares:double|Amount:decimal");
			DataTable moveTotals = Table(data, "BuySellTotals", "Transaction|Amount:decimal");
			DataTable dist = Table(data, "CashReinvested", "Date:date|Security|Distribution|Cash:decimal|Reinvested:decimal");
			DataTable distTotals = Table(data, "CashReinTotals", "Total|Cash:decimal|Reinvested:decimal");
			DataTable distSubtotals = Table(data, "CashReinSubTotals", "Security|Cash:decimal|Reinvested:decimal");
			DataTable splits = Table(data, "StockDiv", "Date:date|Security|Shares:double|Cash in Lieu:decimal");
			DataTable splitTotals = Table(data, "StockDivTotals", "Total|Cash in Lieu:decimal");
			DataTable deposits = Table(data, "MemDep", "Date:date|Member|Transaction|Amount:decimal|Units:decimal");
			DataTable depositTotals = Table(data, "MemDepTotals", "Member|Amount:decimal|Units:decimal");
			DataTable cash = Table(data, "CashInExp", "Date:date|Transaction|Account|Description|Amount:decimal");
			DataTable cashSubtotals = Table(data, "CashInExpSubTotals", "Transaction|Amount:decimal");

			SortedList byKind = new SortedList();
			foreach (DataRow l in Lines("Account > 0", start, end))
			{
				int kind = Kind(Record(l));
				if (kind != TAccount.TRANSFER)
					byKind[kind] = (byKind[kind] == null ? 0m : (decimal)byKind[kind]) + (decimal)l["Cash"];
			}
			sum.Rows.Add("Cash at Start", club.Ledger.Cash(0, start.AddDays(-1), 0));
			foreach (DictionaryEntry e in byKind)
				sum.Rows.Add(TAccount.TransactionText((int)e.Key), e.Value);
			sum.Rows.Add("Cash at End", club.Ledger.Cash(0, end, 0));
			Progress(progress, 0.3);

			foreach (DataRow r in Records(start, end))
			{
				int kind = Kind(r), id = (int)r["ID"];
				string text = TAccount.TransactionText(kind);
				DataRow[] lines = club.db["Lines"].Select("Transaction = " + id);
				if (kind == TAccount.SECURITY_INCOME || kind == TAccount.DRIP_BUY)
					dist.Rows.Add(r["Date"], SecurityName(r["SecurityIndex"]), TAccount.DistributionNames((int)r["ICA_Dis_Type"]),
						kind == TAccount.SECURITY_INCOME ? r["Amount"] : 0m, kind == TAccount.DRIP_BUY ? r["Amount"] : 0m);
				else if (kind == TAccount.SPLIT)
					splits.Rows.Add(r["Date"], SecurityName(r["SecurityIndex"]), Math.Round((double)Sum(lines, "Shares", "Lot", 0), 4), r["CashInLieu"]);
				else if (kind == TAccount.ACCOUNT_INCOME || kind == TAccount.OTHER_INCOME || kind == TAccount.EXPENSE
					|| kind == TAccount.CHARGES_PAID || kind == TAccount.FOREIGN_TAX || kind == TAccount.CHARITY)
					cash.Rows.Add(r["Date"], text, club.GetAccountName((int)r["AccountIndex"]), Description(r), Sum(lines, "Cash", "Account", 0));
				if (kind != TAccount.SPLIT && kind != TAccount.DRIP_BUY)
				{
					Hashtable shown = new Hashtable();
					foreach (DataRow l in lines)
						if ((int)l["Security"] > 0 && (int)l["Lot"] > 0 && shown[l["Security"]] == null)
						{
							shown[l["Security"]] = l;
							moves.Rows.Add(r["Date"], text, SecurityName(l["Security"]),
								Math.Round((double)Sum(lines, "Shares", "Lot", (int)l["Security"]), 4),
								Sum(lines, "Cash", "Account", (int)l["Security"]));
						}
				}
				foreach (DataRow l in lines)
					if ((int)l["Member"] > 0)
						deposits.Rows.Add(l["Date"], MemberName(l["Member"]), text, l["Cash"], Math.Round((decimal)l["Units"], 4));
			}
			Progress(progress, 0.8);
			Totals(moves, "Transaction", moveTotals, "Amount");
			Totals(deposits, "Member", depositTotals, "Amount", "Units");
			distTotals.Rows.Add("Total", dist.Compute("Sum(Cash)", ""), dist.Compute("Sum(Reinvested)", ""));
			splitTotals.Rows.Add("Total", splits.Compute("Sum([Cash in Lieu])", ""));
			if (subtotals)
			{
				Totals(dist, "Security", distSubtotals, "Cash", "Reinvested");
				Totals(cash, "Transaction", cashSubtotals, "Amount");
			}
			return data;
		}

		/// <summary>The sum of a column of the lines with a lot or account (of: "Lot", "Account"), of the security (0: any).</summary>
		private static decimal Sum(DataRow[] lines, string column, string of, int security)
		{
			decimal sum = 0;
			foreach (DataRow l in lines)
				if ((int)l[of] > 0 && (security == 0 || (int)l["Security"] == security))
					sum += Convert.ToDecimal(l[column]);
			return sum;
		}

		/// <summary>
		/// The journal and ledger from start to end: JournalTable (every transaction with its
		/// description and amount) and LedgerTable (for each cash account the balance brought
		/// forward, then each transaction's cash in it with the running balance).
		/// </summary>
		public DataSet GetCompleteJournalData(DateTime start, DateTime end, IProgressHandler progress)
		{
			DataSet data = new DataSet("CompleteJournalLedger");
			DataTable journal = Table(data, "JournalTable", "Number:int|Date:date|Transaction|Description|Amount:decimal");
			DataTable ledger = Table(data, "LedgerTable", "Account|Date:date|Transaction|Description|Amount:decimal|Balance:decimal");
			foreach (DataRow r in Records(start, end))
				journal.Rows.Add(r["ID"], r["Date"], TAccount.TransactionText(Kind(r)), Description(r), Amount(r));
			Progress(progress, 0.4);
			foreach (int account in club.GetAccountIdList())
			{
				string name = club.GetAccountName(account);
				decimal balance = club.Ledger.Cash(account, start.AddDays(-1), 0);
				ledger.Rows.Add(name, start.Date, "Balance Forward", "", null, balance);
				foreach (DataRow l in Lines("Account = " + account, start, end))
				{
					DataRow r = Record(l);
					balance += (decimal)l["Cash"];
					ledger.Rows.Add(name, l["Date"], TAccount.TransactionText(Kind(r)),
						(int)l["Member"] > 0 ? MemberName(l["Member"]) : Description(r), l["Cash"], balance);
				}
			}
			return data;
		}

		/// <summary>AddressTable: the members' names and addresses, one label each.</summary>
		public DataSet GetAddressLabels(ArrayList memberIds, IProgressHandler progress)
		{
			DataSet data = new DataSet("AddressLabels");
			DataTable table = Table(data, "AddressTable", "Name|Street 1|Street 2|City, State Zip|Country");
			ArrayList countries = club.GetCountryList();
			foreach (int id in memberIds)
			{
				DesktopMember m = club.GetMemberData(id);
				table.Rows.Add(m.Name, m.Street1, m.Street2, (m.City + ", " + m.State + " " + m.Zip).Trim(' ', ','),
					m.CountryIndex > 0 && m.CountryIndex < countries.Count ? countries[m.CountryIndex] : "");
			}
			return data;
		}

		/// <summary>The members' names, addresses and contact details as CSV lines (string), a header line first.</summary>
		public ArrayList GetExportMemberAddressesReportData(ArrayList memberIds, IProgressHandler progress)
		{
			ArrayList lines = new ArrayList();
			lines.Add("First Name,Initial,Last Name,Street 1,Street 2,City,State,Zip,Country,Home Phone,Work Phone,Fax,Email");
			ArrayList countries = club.GetCountryList();
			foreach (int id in memberIds)
			{
				DesktopMember m = club.GetMemberData(id);
				string[] fields = { m.FirstName, m.Initial, m.LastName, m.Street1, m.Street2, m.City, m.State, m.Zip,
					m.CountryIndex >= 0 && m.CountryIndex < countries.Count ? (string)countries[m.CountryIndex] : "",
					m.HomePh, m.WorkPh, m.Fax, m.Email };
				for (int i = 0; i < fields.Length; i++)
					if (fields[i].IndexOfAny(new char[] { ',', '"', '\n' }) >= 0)
						fields[i] = "\"" + fields[i].Replace("\"", "\"\"") + "\"";
				lines.Add(string.Join(",", fields));
			}
			return lines;
		}

		#endregion

		#region Reports shown directly

		/// <summary>
		/// The club's assets at the end of the date: AssetTable (cash, then each security held with
		/// its shares, price, value and share of the total) and Info (the club, date, total value, units
		/// and unit value).
		/// </summary>
		public DataSet GetClubAssetsData(DateTime date, IProgressHandler progress)
		{
			DataSet data = new DataSet("ClubAssets");
			DataTable assets = Table(data, "AssetTable", "Asset|Shares:double|Price:decimal|Value:decimal|Percent:decimal");
			assets.Rows.Add("Cash", null, null, club.Ledger.Cash(0, date, 0));
			foreach (Security s in club.Ledger.Holdings(date, 0))
				assets.Rows.Add(s.cse_name, Math.Round(s.shares, 4), (decimal)s.price, Math.Round((decimal)s.shares * (decimal)s.price, 2));
			decimal total = (decimal)assets.Compute("Sum(Value)", "");
			foreach (DataRow r in assets.Rows)
				r["Percent"] = total == 0 ? 0 : Math.Round(100 * (decimal)r["Value"] / total, 2);
			Table(data, "Info", "Club|Date:date|Total Value:decimal|Units:decimal|Unit Value:decimal").Rows.Add(club.Name, date.Date, total,
				Math.Round(Units(0, date), 4), Math.Round(club.Ledger.UnitValue(date, false, 0), 4));
			return data;
		}

		/// <summary>
		/// The capital gains from start to end: DataTable (each lot sold, or cash of a merger, with
		/// its dates, shares, proceeds, basis, gain and term), DataCGDTable (capital gain
		/// distributions) and SummaryTable (short and long term gains, distributions, total).
		/// </summary>
		public DataSet GetClubCapitalGainsData(DateTime start, DateTime end, IProgressHandler progress)
		{
			DataSet data = new DataSet("ClubCapitalGains");
			DataTable gains = Table(data, "DataTable", "Security|Acquired:date|Sold:date|Shares:double|Proceeds:decimal|Cost Basis:decimal|Gain:decimal|Term");
			DataTable cgd = Table(data, "DataCGDTable", "Security|Date:date|Distribution|Amount:decimal");
			decimal shortTerm = 0, longTerm = 0;
			foreach (DataRow l in Lines("Gain <> 0", start, end))
			{
				DataRow lot = club.db.Find("Lots", (int)l["Lot"]);
				bool isLong = lot != null && ((DateTime)lot["Date"]).AddYears(1) < (DateTime)l["Date"];
				decimal gain = Math.Round((decimal)(double)l["Gain"], 2), basis = Math.Round(-(decimal)(double)l["Basis"], 2);
				if (lot == null)
					basis = Math.Round((decimal)l["Cash"] - gain, 2);
				gains.Rows.Add(SecurityName(l["Security"]), lot == null ? DBNull.Value : lot["Date"], l["Date"],
					Math.Round(-(double)l["Shares"], 4), basis + gain, basis, gain, isLong ? "Long" : "Short");
				if (isLong)
					longTerm += gain;
				else
					shortTerm += gain;
			}
			foreach (DataRow r in Records(start, end))
			{
				int dis = (int)r["ICA_Dis_Type"];
				if ((Kind(r) == TAccount.SECURITY_INCOME || Kind(r) == TAccount.DRIP_BUY) && dis >= TAccount.DIST_US_STCG)
					cgd.Rows.Add(SecurityName(r["SecurityIndex"]), r["Date"], TAccount.DistributionNames(dis), r["Amount"]);
			}
			decimal distributions = cgd.Rows.Count == 0 ? 0 : (decimal)cgd.Compute("Sum(Amount)", "");
			DataTable summary = Table(data, "SummaryTable", "Item|Amount:decimal");
			summary.Rows.Add("Short Term Gains", shortTerm);
			summary.Rows.Add("Long Term Gains", longTerm);
			summary.Rows.Add("Capital Gain Distributions", distributions);
			summary.Rows.Add("Total", shortTerm + longTerm + distributions);
			return data;
		}

		/// <summary>
		/// The expenses from start to end: DataTable (each expense, charge, foreign tax or
		/// donation with its amount) and SummaryTable (the total of each kind, then the total).
		/// </summary>
		public DataSet GetClubExpensesData(DateTime start, DateTime end, IProgressHandler progress)
		{
			DataSet data = new DataSet("ClubExpenses");
			DataTable table = Table(data, "DataTable", "Date:date|Transaction|Account|Description|Amount:decimal");
			foreach (DataRow r in Records(start, end))
			{
				int kind = Kind(r);
				if (kind == TAccount.EXPENSE || kind == TAccount.CHARGES_PAID || kind == TAccount.FOREIGN_TAX || kind == TAccount.CHARITY)
					table.Rows.Add(r["Date"], TAccount.TransactionText(kind), club.GetAccountName((int)r["AccountIndex"]), Description(r),
						(decimal)r["Amount"] + (kind == TAccount.CHARITY ? (decimal)r["Total"] : 0));
			}
			DataTable summary = Table(data, "SummaryTable", "Transaction|Amount:decimal");
			Totals(table, "Transaction", summary, "Amount");
			summary.Rows.Add("Total", table.Rows.Count == 0 ? 0m : table.Compute("Sum(Amount)", ""));
			return data;
		}

		/// <summary>Adds a row with the text given first and 0 in every other column.</summary>
		private static DataRow ZeroRow(DataTable table, string text)
		{
			DataRow row = table.Rows.Add(text);
			for (int i = 1; i < table.Columns.Count; i++)
				row[i] = 0m;
			return row;
		}

		/// <summary>The last year whose income and expenses were allocated (DesktopClub.Distribute); 0 if none.</summary>
		public int LastAllocatedYear
		{
			get
			{
				int year = 0;
				foreach (DataRow a in club.db["Allocations"].Rows)
					year = Math.Max(year, (int)a["Year"]);
				return year;
			}
		}

		private const string AllocationColumns = "Short Term:decimal|Mid Term:decimal|Long Term:decimal|Tax Free:decimal|Misc Income:decimal|Qualified Dividends:decimal|Expenses:decimal|Total:decimal";

		/// <summary>
		/// The year's allocation (DesktopClub.Distribute): OneTable (each member's share of the
		/// short, mid and long term gains, tax-free income, other income, qualified dividends and
		/// expenses), PerUnitTable (the totals per unit held at the end of the year) and
		/// TotAllocatedTable (the totals).
		/// </summary>
		public DataSet GetAllocationIncomeData(int year, IProgressHandler progress)
		{
			DataSet data = new DataSet("AllocationIncome");
			DataTable one = Table(data, "OneTable", "Member|" + AllocationColumns);
			DataTable total = Table(data, "TotAllocatedTable", "Member|" + AllocationColumns);
			DataRow sums = ZeroRow(total, "Total");
			Hashtable rows = new Hashtable();
			foreach (DataRow a in club.db["Allocations"].Select("Year = " + year, "Member"))
			{
				DataRow row = (DataRow)rows[a["Member"]];
				if (row == null)
					rows[a["Member"]] = row = ZeroRow(one, MemberName(a["Member"]));
				int kind = (int)a["Kind"], dis = (int)a["DisType"];
				string column = dis == TAccount.DIST_US_STCG ? "Short Term" : dis == TAccount.DIST_US_LTCG ? "Long Term"
					: dis == TAccount.DIST_US_MTCG || dis == TAccount.DIST_US_5YCG ? "Mid Term" : dis == TAccount.DIST_TAX_FREE_INTEREST ? "Tax Free"
					: kind == TAccount.EXPENSE || kind == TAccount.CHARITY || kind == TAccount.FOREIGN_TAX || kind == TAccount.CHARGES_PAID ? "Expenses" : "Misc Income";
				foreach (DataRow r in new DataRow[] { row, sums })
				{
					r[column] = (decimal)r[column] + (decimal)a["Amount"];
					r["Qualified Dividends"] = (decimal)r["Qualified Dividends"] + (decimal)a["Qualifying"];
					r["Total"] = (decimal)r["Total"] + (decimal)a["Amount"];
				}
			}
			DataTable perUnit = Table(data, "PerUnitTable", "Member|" + AllocationColumns);
			decimal units = Units(0, new DateTime(year, 12, 31));
			DataRow per = ZeroRow(perUnit, "Per Unit");
			for (int i = 1; i < perUnit.Columns.Count && units != 0; i++)
				per[i] = Math.Round((decimal)sums[i] / units, 4);
			return data;
		}

		/// <summary>
		/// SecurityDividendsTable: each distribution paid from start to end, by security then
		/// date, with its amount split into qualified (dividends) and non-qualified (the other kinds).
		/// </summary>
		public DataSet GetSecurityDividendsData(DateTime start, DateTime end, IProgressHandler progress)
		{
			DataSet data = new DataSet("SecurityDividends");
			DataTable table = Table(data, "SecurityDividendsTable", "Security|Date:date|Distribution|Qualified:decimal|Non-qualified:decimal|Amount:decimal");
			foreach (DataRow r in Records(start, end))
				if (Kind(r) == TAccount.SECURITY_INCOME || Kind(r) == TAccount.DRIP_BUY)
				{
					bool dividend = (int)r["ICA_Dis_Type"] == TAccount.DIST_DIVIDEND;
					table.Rows.Add(SecurityName(r["SecurityIndex"]), r["Date"], TAccount.DistributionNames((int)r["ICA_Dis_Type"]),
						dividend ? r["Amount"] : 0m, dividend ? 0m : r["Amount"], r["Amount"]);
				}
			table.DefaultView.Sort = "Security, Date";
			data.Tables.Remove(table);
			data.Tables.Add(table.DefaultView.ToTable());
			return data;
		}

		/// <summary>
		/// SecurityTable: the security's shares, price, value and cost basis at the start, at each
		/// of its valuations after it and at the end.
		/// </summary>
		public DataSet GetSecurityPerformanceData(int securityId, DateTime start, DateTime end, IProgressHandler progress)
		{
			DataSet data = new DataSet("SecurityPerformance");
			DataTable table = Table(data, "SecurityTable", "Date:date|Shares:double|Price:decimal|Value:decimal|Cost Basis:decimal");
			ArrayList dates = new ArrayList();
			dates.Add(start.Date);
			foreach (DataRow v in club.db["Valuations"].Select("Security = " + securityId, "Date"))
				if ((DateTime)v["Date"] > start.Date && (DateTime)v["Date"] < end.Date)
					dates.Add(v["Date"]);
			dates.Add(end.Date);
			foreach (DateTime date in dates)
				foreach (Security s in club.Ledger.Securities(date, 0))
					if (s.ID == securityId)
					{
						double basis = 0;
						foreach (CLot lot in club.Ledger.Lots(securityId, date, 0))
							basis += lot.CostBasis;
						table.Rows.Add(date, Math.Round(s.shares, 4), (decimal)s.price, Math.Round((decimal)s.shares * (decimal)s.price, 2), Math.Round((decimal)basis, 2));
					}
			return data;
		}

		#endregion
	}
}
