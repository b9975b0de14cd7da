using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Database;
using JalmeTro.ClubAccounting.WizardStateInfo;
using JalmeTro.Util;

namespace JalmeTro.ClubAccounting.Desktop
{
	/// <summary>
	/// A club as the program works with it: its members, securities, cash accounts and options,
	/// kept in its club file. Every change is written to the file at once and then reported to
	/// the observers (a delete without audit waits for the end of its batch).
	/// </summary>
	public class DesktopClub : Club, IObservable
	{
		private static readonly string[] countries = "USA|Afghanistan|Albania|Algeria|Andorra|Angola|Antigua and Barbuda|Argentina|Armenia|Australia|Austria|Azerbaijan|Bahrain|Bangladesh|Barbados|Belarus|Belgium|Belize|Benin|Bhutan|Bolivia|Bosnia and Herzegovina |Botswana|Brazil|Bulgaria|Burkina Faso|Burundi|Cambodia|Cameroon|Canada|Cape Verde|Central African Republic|Chad|Chile|China|Colombia|Comoros|Congo|Costa Rica|Cote D\'Ivoire|Croatia|Cuba|Cyprus|Czech Republic|Democratic People\'s Republic of Korea|Democratic Republic of the Congo|Denmark|Dominica|Dominican Republic|Ecuador|Egypt|El Salvador|Eritrea|Estonia|Ethopia|Fiji|Finland|Former Yugoslav Republic of Macedonia|France|Gabon|Gambia|Georgia|Germany|Ghana|Greece|Grenada|Guatemala|Guinea|Guyana|Haiti|Holy See|Honduras|Hungary|Iceland|India|Indonesia|Iran (Islamic Rep. of)|Iraq|Ireland|Israel|Italy|Jamaica|Japan|Jordan|Kazakhstan|Kenya|Kiribati|Kuwait|Kyrgyzstan|Lao People\'s Democratic Republic|Latvia|Lebanon|Lesotho|Libyan Arab Jamahiriya|Liberia|Lithuania|Luxembourg|Madagascar|Malawi|Malaysia|Maldives|Mali|Malta|Marshall Islands|Mauritania|Mauritius|Mexico|Micronesia (Federated States of)|Monaco|Mongolia|Morocco|Mozambique|Myanmar|Namibia|Nepal|Netherlands|New Zealand|Nicaragua|Niger|Nigeria|Niue|Norway|Oman|Pakistan|Palau|Panama|Papua New Guinea|Paraguay|Peru|Philippines|Poland|Portugal|Qatar|Republic of Korea|Republic of Moldova|Romania|Russian Federation|Rwanda|Saint Christopher and Nevis|Saint Lucia|Saint Vincent and the Grenadines|Samoa|San Marino|Saudi Arabia|Senegal|Serbia and Montenegro 6)|Seychelles|Slovakia|Slovenia|Solomon Islands|South Africa|Spain|Sri Lanka|Sudan|Suriname|Sweden|Switzerland|Syrian Arab Republic|Tajikistan|Thailand|Togo|Tunisia|Turkey|Turkmenistan|Uganda|Ukraine|United Arab Emirates|United Kingdom |United Republic of Tanzania|Uruguay|Uzbekistan|Vanuatu|Venezuela|Vietnam|Yemen|Zambia|Zimbabwe".Split('|');
		private static readonly string[] sizes = { "Small", "Medium", "Large" };
		private static readonly string[] sectors = { "Energy", "Materials", "Industrials", "Consumer Discretionary",
			"Consumer Staples", "Health Care", "Financials", "Information Technology", "Telecommunications Services", "Utitlities" };
		private static readonly string[] industries = { "Energy", "Materials", "Capital Goods",
			"Commercial Services & Supplies", "Transportation", "Automobiles & Components",
			"Consumer Durables & Apparel", "Consumer Services", "Media", "Retailing", "Food & Staples Retailing",
			"Food, Beverage & Tobacco", "Household & Personal Products", "Health Care Equipment & Services",
			"Pharmaceuticals & Biotechnology", "Banks", "Diversified Financials", "Insurance", "Real Estate",
			"Software & Services", "Technology Hardware & Equipment", "Semiconductors & Semiconductor Equipment",
			"Telecommunication Services", "Utilities" };

		private readonly ArrayList observers = new ArrayList();
		private readonly ClubFactory factory = new ClubFactory();
		private AppOptions appOptions;
		private ClubData clubData;
		private WizardInfo wizardInfo;

		/// <summary>Opens the club kept in the file given.</summary>
		internal DesktopClub(string path) : this(new ClubDatabase(path))
		{
		}

		private DesktopClub(ClubDatabase db) : base(db)
		{
			wizardInfo = new WizardInfo(this);
			ReadProfile();
		}

		/// <summary>Creates a new club file with the name given and opens it.</summary>
		internal static DesktopClub Create(string path, string name)
		{
			ClubDatabase db = ClubDatabase.Create(path, name);
			ClubDatabase.Put(new AppOptions(), db.Row("Options"));
			db.Row("Options")["DefaultAccount"] = -1;
			db.Save();
			return new DesktopClub(db);
		}

		/// <summary>Writes the club to its file and tells the observers.</summary>
		internal void Changed()
		{
			db.Save();
			Notify();
		}

		private void Notify()
		{
			clubData.Refresh(Ledger);
			foreach (IObserver o in (ArrayList)observers.Clone())
				o.ModelChanged(this, EventArgs.Empty);
		}

		private void ReadProfile()
		{
			appOptions = new AppOptions();
			ClubDatabase.Get(db.Row("Options"), appOptions);
			clubData = new ClubData();
			clubData.Refresh(Ledger);
			clubData.clubSerialNum = (string)db.Row("Club")["SerialNum"];
		}

		#region Club, profile and options

		/// <summary>The club's name in a form usable in a file name, e.g. "Smith_Family_Club".</summary>
		public string CanonicalName
		{
			get { return MakeCanonical(Name); }
		}

		/// <summary>The name with everything but letters, digits, '-' and '_' made '_'.</summary>
		internal static string MakeCanonical(string name)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in name.Trim())
				sb.Append(char.IsLetterOrDigit(c) || c == '-' ? c : '_');
			return sb.Length > 0 ? sb.ToString() : "Club";
		}

		/// <summary>The club's profile; UpdateProfile stores changes made to it.</summary>
		public ClubData ClubData
		{
			get { return clubData; }
		}

		/// <summary>Stores the profile (the serial number) in the club file.</summary>
		public void UpdateProfile()
		{
			db.Row("Club")["SerialNum"] = clubData.clubSerialNum ?? "";
			Changed();
		}

		/// <summary>
		/// Removes all of the club's records (members, securities, cash accounts, transactions,
		/// ...); its name, serial number and options stay.
		/// </summary>
		public void ClearData()
		{
			db.ClearRecords();
			db.Row("Options")["DefaultAccount"] = -1;
			Changed();
		}

		/// <summary>The program's options; SaveAppOptions stores changes made to them.</summary>
		public AppOptions AppOptions
		{
			get { return appOptions; }
		}

		/// <summary>Stores the program's options in the club file.</summary>
		public void SaveAppOptions()
		{
			ClubDatabase.Put(appOptions, db.Row("Options"));
			Changed();
		}

		/// <summary>Makes new members and securities.</summary>
		public ClubFactory Factory
		{
			get { return factory; }
		}

		/// <summary>The saved task lists of the wizards.</summary>
		public WizardInfo WizardInfo
		{
			get { return wizardInfo; }
		}

		/// <summary>Re-reads the club from its file and tells the observers.</summary>
		public void Load()
		{
			Load(true, false);
		}

		/// <summary>
		/// Re-reads the club from its file (only if force; it is read when opened) and tells the
		/// observers. downloadPrices asks the online quote service, which can't be reached: the
		/// prices stay those of the valuations, and QuotesErrorMessage says why.
		/// </summary>
		public void Load(bool force, bool downloadPrices)
		{
			if (downloadPrices)
				QuotesErrorMessage = QuoteServiceUnavailable;
			if (!force)
				return;
			db.Read();
			ReadProfile();
			Notify();
		}

		/// <summary>The orientation last chosen on the report screen, or the default given.</summary>
		public int GetReportOrientation(Control report, int defaultOrientation)
		{
			DataRow[] rows = db["ReportOrientations"].Select("Report = '" + report.GetType().Name + "'");
			return rows.Length > 0 ? (int)rows[0]["Orientation"] : defaultOrientation;
		}

		/// <summary>Remembers the orientation chosen on the report screen.</summary>
		public void SetReportOrientation(Control report, int orientation)
		{
			DataRow[] rows = db["ReportOrientations"].Select("Report = '" + report.GetType().Name + "'");
			if (rows.Length > 0)
				rows[0]["Orientation"] = orientation;
			else
				db["ReportOrientations"].Rows.Add(report.GetType().Name, orientation);
			Changed();
		}

		/// <summary>The countries a member's address can name; DesktopMember.CountryIndex points into it.</summary>
		public ArrayList GetCountryList()
		{
			return new ArrayList(countries);
		}

		/// <summary>The company sizes; DesktopSecurity.SizeIndex points into it.</summary>
		public ArrayList GetCompanySizes()
		{
			return new ArrayList(sizes);
		}

		/// <summary>The company sectors; DesktopSecurity.SectorIndex points into it.</summary>
		public ArrayList GetCompanySectors()
		{
			return new ArrayList(sectors);
		}

		/// <summary>The company industries; DesktopSecurity.IndustryIndex points into it.</summary>
		public ArrayList GetCompanyIndustries()
		{
			return new ArrayList(industries);
		}

		#endregion

		#region Members

		/// <summary>The ids of all members, active or not.</summary>
		public ArrayList GetMemberIdList()
		{
			return db.Ids("Members");
		}

		/// <summary>A copy of the member's record; SetMemberData stores changes made to it.</summary>
		public DesktopMember GetMemberData(int memberId)
		{
			DesktopMember m = new DesktopMember();
			ClubDatabase.Get(db.Find("Members", memberId), m);
			return m;
		}

		/// <summary>Adds a member made by Factory.MakeMember; the member is given its id.</summary>
		public void AddMemberData(DesktopMember member)
		{
			db.Add("Members", member);
			Changed();
		}

		/// <summary>Stores the member's fields in the record with the id given.</summary>
		public void SetMemberData(int memberId, DesktopMember member)
		{
			ClubDatabase.Put(member, db.Find("Members", memberId));
			Changed();
		}

		#endregion

		#region Securities

		/// <summary>The ids of all securities, active or not.</summary>
		public ArrayList GetSecurityIdList()
		{
			return db.Ids("Securities");
		}

		/// <summary>A copy of the security's record with the club's shares of it (the sale editor shows them); SetSecurityData stores changes made to it.</summary>
		public DesktopSecurity GetSecurityData(int securityId)
		{
			DesktopSecurity s = new DesktopSecurity();
			ClubDatabase.Get(db.Find("Securities", securityId), s);
			s.shares = Ledger.Shares(securityId, DateTime.MaxValue, 0);
			return s;
		}

		/// <summary>Adds a security made by Factory.MakeSecurity; the security is given its id.</summary>
		public void AddSecurityData(DesktopSecurity security)
		{
			db.Add("Securities", security);
			Changed();
		}

		/// <summary>Stores the security's fields in the record with the id given.</summary>
		public void SetSecurityData(int securityId, DesktopSecurity security)
		{
			ClubDatabase.Put(security, db.Find("Securities", securityId));
			Changed();
		}

		/// <summary>
		/// Deletes the security unless a record of the club refers to it; false if refused.
		/// </summary>
		public bool DeleteSecurity(int securityId)
		{
			if (db.IsReferenced("Securities", securityId))
				return false;
			db["Securities"].Rows.Remove(db.Find("Securities", securityId));
			Changed();
			return true;
		}

		#endregion

		#region Cash accounts

		/// <summary>The ids of all cash accounts, active or not, in the order they were added.</summary>
		public ArrayList GetAccountIdList()
		{
			return db.Ids("Accounts");
		}

		/// <summary>A copy of the account's record; SetAccountData stores changes made to it.</summary>
		public CAccount GetAccountData(int accountId)
		{
			CAccount a = new CAccount();
			ClubDatabase.Get(db.Find("Accounts", accountId), a);
			return a;
		}

		/// <summary>The account's short name; "" for an id that names no account.</summary>
		public string GetAccountName(int accountId)
		{
			DataRow row = db.Find("Accounts", accountId);
			return row == null ? "" : (string)row["cca_brief_name"];
		}

		/// <summary>The account's position in GetAccountIdList, or -1.</summary>
		public int GetAccountIndexByID(int accountId)
		{
			return GetAccountIdList().IndexOf(accountId);
		}

		/// <summary>Adds a new account; the account is given its id (cca_id).</summary>
		public void AddAccountData(CAccount account)
		{
			db.Add("Accounts", account);
			Changed();
		}

		/// <summary>Stores the account's fields in the record with the id given.</summary>
		public void SetAccountData(int accountId, CAccount account)
		{
			ClubDatabase.Put(account, db.Find("Accounts", accountId));
			Changed();
		}

		/// <summary>The account list position last used for a transaction, or the default given.</summary>
		public int GetDefaultAccount(int defaultIndex)
		{
			int index = (int)db.Row("Options")["DefaultAccount"];
			return index >= 0 ? index : defaultIndex;
		}

		/// <summary>Remembers the account list position used for a transaction (a preference: the screens are not reloaded, as a reload would drop the entries being saved).</summary>
		public void SetDefaultAccount(int index)
		{
			db.Row("Options")["DefaultAccount"] = index;
			db.Save();
		}

		#endregion

		#region Transactions

		/// <summary>Why the online quotes last asked for could not be had; "" if none were asked for.</summary>
		public string QuotesErrorMessage { get; private set; } = "";

		private const string QuoteServiceUnavailable = "The online quote service can't be reached.";

		/// <summary>
		/// The transactions (TransactionData) from startDate to endDate, in date order, that name
		/// one of the accounts or one of the securities given (member transactions too, when they
		/// move one of the accounts); the only caller passes true for the flag, which selects
		/// nothing further.
		/// </summary>
		public ArrayList GetTransactionList(ArrayList accountIds, ArrayList securityIds, DateTime startDate, DateTime endDate, bool flag)
		{
			return Ledger.List(accountIds, securityIds, startDate, endDate);
		}

		/// <summary>The transaction with the record id given, to edit; its ID is -1 for a member transaction.</summary>
		public TransactionData GetTransactionData(int transactionId)
		{
			return Ledger.Load(transactionId);
		}

		/// <summary>Deletes the transaction with what it booked; audit re-derives what follows it, saves and tells the observers (without it, a silent step of a batch that RunAudit ends).</summary>
		public void DeleteTransaction(int transactionId, bool audit)
		{
			DateTime date = Ledger.Delete(transactionId);
			if (!audit)
				return;
			Ledger.Audit(date);
			Changed();
		}

		/// <summary>Books every transaction from the date on again, so lots, balances and units follow earlier changes.</summary>
		public void RunAudit(DateTime date)
		{
			RunAudit(date, true);
		}

		/// <summary>Books every transaction from the date on again; the flag is kept for the callers and changes nothing.</summary>
		public void RunAudit(DateTime date, bool flag)
		{
			Ledger.Audit(date);
			Changed();
		}

		/// <summary>
		/// Books a transfer of the amount from one account to another (account ids), as a new
		/// record (transactionId 0) or in place of the one with the id given.
		/// </summary>
		public void SaveTransferCash(DateTime date, int fromAccountId, int toAccountId, double amount, int transactionId, string remarks, IProgressHandler progress)
		{
			TransactionData t = transactionId == 0 ? new TransactionData() : Ledger.Load(transactionId);
			t.Type = TransactionData.TransType.TransferCash;
			t.Date = date;
			t.AccountIndex2 = fromAccountId;
			t.AccountIndex = toAccountId;
			t.Amount = (decimal)amount;
			t.Remarks = remarks;
			Ledger.Save(t);
			Changed();
			if (progress != null)
				progress.Progress(1.0);
		}

		/// <summary>The id of an income into another account than the one given, of the amount on the date (0: none); accountId gets its account.</summary>
		public int IncomeTransactionExists(DateTime date, decimal amount, int excludeAccountId, out int accountId)
		{
			return Ledger.FindSameDay(TAccount.OTHER_INCOME, date, amount, excludeAccountId, out accountId);
		}

		/// <summary>The id of an expense from another account than the one given, of the amount on the date (0: none); accountId gets its account.</summary>
		public int ExpenseTransactionExists(DateTime date, decimal amount, int excludeAccountId, out int accountId)
		{
			return Ledger.FindSameDay(TAccount.EXPENSE, date, amount, excludeAccountId, out accountId);
		}

		/// <summary>
		/// Every security (DesktopSecurity, inactive ones too) with the club's shares and the
		/// price at the end of the date; downloadPrices asks the online quote service (see
		/// QuotesErrorMessage).
		/// </summary>
		public ArrayList loadAllSecurities(DateTime date, bool downloadPrices)
		{
			return loadAllSecurities(date, downloadPrices, 0, false);
		}

		/// <summary>As loadAllSecurities(date, downloadPrices), leaving out the transaction with the id given (0: none).</summary>
		public ArrayList loadAllSecurities(DateTime date, bool downloadPrices, int excludeId)
		{
			return loadAllSecurities(date, downloadPrices, excludeId, false);
		}

		/// <summary>As loadAllSecurities(date, downloadPrices, excludeId); the last flag is kept for the caller and changes nothing.</summary>
		public ArrayList loadAllSecurities(DateTime date, bool downloadPrices, int excludeId, bool flag)
		{
			QuotesErrorMessage = downloadPrices ? QuoteServiceUnavailable : "";
			return Ledger.Securities(date, excludeId);
		}

		/// <summary>The lots (CLot) of the security holding shares at the end of the date, leaving out the transaction with the id given (0: none).</summary>
		public ArrayList getSaleableSecurityBlocks(int securityId, DateTime date, int excludeId)
		{
			return Ledger.Lots(securityId, date, excludeId);
		}

		/// <summary>The prices (ValuationData) of the valuations in the query's range, of its security or of all (-1).</summary>
		public ArrayList GetValuationList(ValuationQuery query)
		{
			return Ledger.ValuationList(query);
		}

		/// <summary>Deletes the valuation at the date.</summary>
		public void DeleteValuation(DateTime date)
		{
			Ledger.SetValuation(date, new ArrayList());
			Changed();
		}

		#endregion

		#region Member transactions

		/// <summary>A new deposit list: one deposit per member (active members only unless showInactive), dated today.</summary>
		public MemberDepositList GetNewMemberDepositList(bool showInactive)
		{
			return Ledger.NewDepositList(showInactive);
		}

		/// <summary>The saved deposits (or fees) of the member transaction with the id given, to edit.</summary>
		public MemberDepositList GetExistingMemberDepositList(int transactionId)
		{
			return Ledger.LoadDepositList(transactionId);
		}

		/// <summary>
		/// Books the deposits: payments buy units at the unit value of the latest valuation, fees
		/// buy none. transactionId 0 books a new list (payments and fees as two transactions);
		/// otherwise the list replaces the transaction with that id.
		/// </summary>
		public void EnterMemberDeposits(MemberDepositList list, int transactionId, IProgressHandler progress)
		{
			Ledger.SaveDepositList(list, transactionId);
			Changed();
			if (progress != null)
				progress.Progress(1.0);
		}

		/// <summary>Every member's share of every member transaction (MemberTransaction), in date order.</summary>
		public ArrayList GetMemberTransactionList()
		{
			return Ledger.MemberTransactions(0, DateTime.MinValue, DateTime.MaxValue);
		}

		/// <summary>
		/// The member transactions from start to end that concern the member (0: any), each as an
		/// ArrayList of its members' shares (MemberTransaction), in date order.
		/// </summary>
		public ArrayList GetNewMemberTransactionList(int memberId, DateTime start, DateTime end)
		{
			return Ledger.GroupedMemberTransactions(memberId, start, end);
		}

		/// <summary>A withdrawal of all of the member's units at the date, at the unit value of the latest valuation, paid in cash.</summary>
		public Withdrawal GetNewMemberWithdrawal(int memberId, DateTime date)
		{
			return Ledger.NewWithdrawal(memberId, date);
		}

		/// <summary>
		/// Books the withdrawal: the units leave the member at TransactionDate; DollarAmount is
		/// paid from CashAccountId, or in cash and the lots of SharesFromLot. A payout date after
		/// the transaction date leaves it pending; saving a withdrawal of a member with a pending
		/// one completes it (books this one in its place, paid).
		/// </summary>
		public void SaveMemberWithdrawal(Withdrawal withdrawal, IProgressHandler progress)
		{
			Ledger.SaveWithdrawal(withdrawal);
			Changed();
			if (progress != null)
				progress.Progress(1.0);
		}

		/// <summary>The pending withdrawals: member id to a line describing it.</summary>
		public SortedList GetPendingWithdrawals()
		{
			return Ledger.PendingWithdrawals();
		}

		/// <summary>
		/// Turns the year's distributions recorded as interest from common stocks into dividends,
		/// so they are listed for the qualifying part (EnterAdditional1099DivInfo).
		/// </summary>
		public void ConvertNoncommnIncomeToDividends(int year)
		{
			if (Ledger.ConvertToDividends(year))
				Changed();
		}

		/// <summary>
		/// Allocates the year's income, expenses and gains to the members by their units (in place
		/// of any earlier allocation of the year); qualifying gives each security's qualifying
		/// fraction of its dividends (security id to double).
		/// </summary>
		public void Distribute(int year, Hashtable qualifying, IProgressHandler progress)
		{
			Ledger.Distribute(year, qualifying);
			Changed();
			if (progress != null)
				progress.Progress(1.0);
		}

		#endregion

		#region Reconciliation

		/// <summary>
		/// The account's reconciliation for the year: the saved one if any, else a new one, with the
		/// items up to the end of the year not cleared in it or in earlier reconciliations.
		/// </summary>
		public ReconciliationData GetReconciliationData(int accountId, int year, bool flag)
		{
			return Ledger.Reconciliation(accountId, year);
		}

		/// <summary>Stores the reconciliation: the items marked cleared, the ending balance and whether it is complete.</summary>
		public void SaveReconciliationData(ReconciliationData data)
		{
			Ledger.SaveReconciliation(data);
			Changed();
		}

		#endregion

		#region Export and import

		/// <summary>
		/// Writes the club's data to the file in the club file's own XML form; false with the
		/// reason in error if the file can't be written.
		/// </summary>
		public bool ExportData(string file, IProgressHandler progress, out string error)
		{
			error = "";
			try
			{
				db.Write(file);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				error = e.Message;
				return false;
			}
			progress.Progress(1.0);
			return true;
		}

		/// <summary>
		/// Replaces the club's records (not its name and serial number) with those of a file
		/// written by ExportData; false if the file can't be read or is of another version.
		/// </summary>
		public bool ImportData(string file, IProgressHandler progress)
		{
			DataSet data;
			try
			{
				data = ClubDatabase.ReadFile(file);
			}
			catch (ClubDatabaseException)
			{
				return false;
			}
			progress.Progress(0.5);
			db.ReplaceRecords(data);
			ReadProfile();
			Changed();
			progress.Progress(1.0);
			return true;
		}

		/// <summary>
		/// The earlier version's data files ("assets" header, ncadata.dat) are in a format this
		/// version can't read: always false, with error saying so.
		/// </summary>
		public bool ImportDataJALVEFEN2(string file, string startupPath, IProgressHandler progress, out string error)
		{
			error = "This version of Club Accounting can't read the data files of its earlier version ("
				+ Path.GetFileName(file) + ").";
			return false;
		}

		#endregion

		#region IObservable Members

		public void AddObserver(IObserver observer)
		{
			observers.Add(observer);
		}

		public void RemoveObserver(IObserver observer)
		{
			observers.Remove(observer);
		}

		#endregion
	}
}
