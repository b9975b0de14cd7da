using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace JalmeTro.ClubAccounting.Database
{
	/// <summary>
	/// The club file: one DataSet with a table per kind of record, written as XML with its schema
	/// after every change and read back when the club is opened. Records are copied to and from
	/// the model objects by name: a column fills the property of the same name.
	/// </summary>
	public class ClubDatabase
	{
		/// <summary>
		/// Version of the tables below, kept in the file; a file of another version is refused.
		/// Raise it whenever a table or column is added, removed or changed.
		/// </summary>
		public const int SchemaVersion = 2;

		/// <summary>
		/// Every table of the club file, the one place where they are defined: the table's name,
		/// then its columns as "Name:type". Types: text (the default), int, bool, double, decimal,
		/// date; "key" is the record's int id, assigned by the club (first column only); the name
		/// of an earlier table is an int id referring to a record of that table (see IsReferenced).
		/// </summary>
		private static readonly string[][] Tables = {
			new string[] { "Club", "Name", "SerialNum", "SchemaVersion:int" },
			new string[] { "Options", "AutoUpdate:bool", "ShowBackupWarningOnExit:bool", "ExportPath",
				"HomePageDownloadsOnlinePrices:bool", "ShowCompoundAnnualReturn:bool", "DefaultAccount:int" },
			new string[] { "Members", "ID:key", "FirstName", "Initial", "LastName", "Street1", "Street2",
				"City", "State", "Zip", "CountryIndex:int", "Contact", "Role", "SSN", "HomePh", "WorkPh",
				"Fax", "Email", "IsActive:bool" },
			new string[] { "Securities", "ID:key", "cse_name", "cse_symbol", "cse_description", "cse_type:int",
				"cse_subtype:int", "drip:bool", "tax_free:bool", "uses_average_cost:bool",
				"CalculateReturnsForEntireHistory:bool", "SizeIndex:int", "SectorIndex:int",
				"IndustryIndex:int", "active:bool" },
			new string[] { "Accounts", "cca_id:key", "cca_full_name", "cca_brief_name",
				"cca_is_petty_cash:bool", "Active:bool" },
			new string[] { "ReportOrientations", "Report", "Orientation:int" },
			new string[] { "WizardTasks", "Wizard:int", "name1", "name2", "status:int" },
			// A transaction (TransactionData's fields by name; TransType is TransactionData.Type, -1
			// for a member transaction). Picks: lot=shares;... taken from lots. Received:
			// security:shares:price;... of a merger or spinoff.
			new string[] { "Transactions", "ID:key", "TransType:int", "ICA_Type:int", "ICA_Dis_Type:int", "Date:date",
				"AccountIndex:int", "AccountIndex2:int", "SecurityIndex:Securities", "MemberIndex:int", "Amount:decimal",
				"Remarks", "NumShares:decimal", "PricePerShare:decimal", "Commission:decimal", "ServiceCharge:decimal",
				"NetTotal:decimal", "Total:decimal", "DividendType:int", "ExDivDate:date", "MoneyMarket:bool",
				"SharesReceived:decimal", "SharesAfter:decimal", "Ratio:double", "CashInLieu:decimal",
				"EqualAllocation:bool", "Deductible:bool", "TaxFree:bool", "Units:decimal", "TypeIndex:int", "Picks",
				"Received", "FeePercentage:decimal", "FeeAmount:decimal", "Pending:bool", "PayoutDate:date" },
			// A lot: opened by a transaction in a security; Source is the lot it came from (merger, spinoff).
			new string[] { "Lots", "ID:key", "Transaction:Transactions", "Security:Securities", "Date:date", "Source:int" },
			// What a transaction books, at the line's date: Cash moves the Account (if any) and is the
			// Member's amount (if any); Shares and Basis of a Lot; Gain realised; Units of the Member.
			new string[] { "Lines", "Transaction:Transactions", "Date:date", "Account:int", "Security:Securities",
				"Lot:int", "Member:int", "Cash:decimal", "Shares:double", "Basis:double", "Gain:double",
				"Units:decimal", "Remark" },
			new string[] { "Valuations", "Date:date", "Security:Securities", "Price:decimal" },
			new string[] { "Reconciliations", "Account:int", "Year:int", "EndBalance:decimal", "Complete:bool" },
			// A transaction cleared in an account's reconciliation of a year.
			new string[] { "Cleared", "Transaction:int", "Account:int", "Year:int" },
			// A member's share of the year's income (Kind a TAccount ledger kind, DisType a DIST_ kind) or
			// expenses, with its qualifying dividends.
			new string[] { "Allocations", "Year:int", "Member:int", "Kind:int", "DisType:int", "Amount:decimal",
				"Qualifying:decimal" },
		};

		private readonly string path;
		private DataSet data;

		/// <summary>Opens the club file at path.</summary>
		public ClubDatabase(string path)
		{
			this.path = path;
			Read();
		}

		private ClubDatabase(string path, DataSet data)
		{
			this.path = path;
			this.data = data;
		}

		/// <summary>A new club for the file at path (not written yet) holding only its name and empty tables.</summary>
		public static ClubDatabase Create(string path, string name)
		{
			ClubDatabase db = new ClubDatabase(path, NewDataSet());
			DataRow club = db["Club"].NewRow();
			club["Name"] = name;
			club["SchemaVersion"] = SchemaVersion;
			db["Club"].Rows.Add(club);
			db["Options"].Rows.Add(db["Options"].NewRow());
			return db;
		}

		/// <summary>The file the club is kept in.</summary>
		public string FilePath
		{
			get { return path; }
		}

		/// <summary>A table of the club by name.</summary>
		public DataTable this[string table]
		{
			get { return data.Tables[table]; }
		}

		/// <summary>The single row of a one-row table (Club, Options).</summary>
		public DataRow Row(string table)
		{
			return data.Tables[table].Rows[0];
		}

		/// <summary>An empty DataSet with every table of the club file.</summary>
		private static DataSet NewDataSet()
		{
			DataSet ds = new DataSet("ClubAccounting");
			foreach (string[] spec in Tables)
			{
				DataTable t = ds.Tables.Add(spec[0]);
				for (int i = 1; i < spec.Length; i++)
				{
					string[] parts = spec[i].Split(':');
					string type = parts.Length > 1 ? parts[1] : "text";
					DataColumn c = t.Columns.Add(parts[0], ColumnType(type));
					if (type == "key")
						t.PrimaryKey = new DataColumn[] { c };
					else if (ds.Tables.Contains(type))
						c.ExtendedProperties["References"] = type;
					if (c.DataType != typeof(DateTime))
						c.DefaultValue = c.DataType == typeof(string) ? (object)"" : Convert.ChangeType(0, c.DataType);
				}
			}
			return ds;
		}

		private static Type ColumnType(string type)
		{
			switch (type)
			{
				case "text": return typeof(string);
				case "bool": return typeof(bool);
				case "double": return typeof(double);
				case "decimal": return typeof(decimal);
				case "date": return typeof(DateTime);
				default: return typeof(int);
			}
		}

		/// <summary>
		/// Reads a club file (the club's own or an exported one); throws ClubDatabaseException with
		/// SchemaVersionMismatch for a file of another schema version.
		/// </summary>
		public static DataSet ReadFile(string path)
		{
			DataSet ds = NewDataSet();
			try
			{
				ds.ReadXml(path, XmlReadMode.IgnoreSchema);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is XmlException)
			{
				throw new ClubDatabaseException(0, "The club file " + path + " can't be read: " + e.Message, e);
			}
			DataTable club = ds.Tables["Club"];
			if (club.Rows.Count != 1 || !SchemaVersion.Equals(club.Rows[0]["SchemaVersion"]))
				throw new ClubDatabaseException(ClubDatabaseExceptionReason.SchemaVersionMismatch,
					"The club file " + path + " was written by another version of Club Accounting (schema version "
					+ (club.Rows.Count == 1 ? club.Rows[0]["SchemaVersion"] : "unknown") + "; this version reads " + SchemaVersion + ").");
			return ds;
		}

		/// <summary>Re-reads the club from its file.</summary>
		public void Read()
		{
			data = ReadFile(path);
		}

		/// <summary>Writes the club to its file.</summary>
		public void Save()
		{
			Write(path);
		}

		/// <summary>
		/// Writes the club's tables with their schema, as UTF-8 without a byte order mark, so the
		/// file starts with "&lt;?xml ".
		/// </summary>
		public void Write(string file)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			settings.Indent = true;
			using (XmlWriter w = XmlWriter.Create(file, settings))
			{
				data.WriteXml(w, XmlWriteMode.WriteSchema);
			}
		}

		/// <summary>
		/// Replaces every record with those of another club file's DataSet (read with ReadFile);
		/// the club's own name and serial number stay.
		/// </summary>
		public void ReplaceRecords(DataSet other)
		{
			foreach (DataTable t in data.Tables)
			{
				if (t.TableName == "Club")
					continue;
				t.Clear();
				foreach (DataRow r in other.Tables[t.TableName].Rows)
					t.ImportRow(r);
			}
			if (this["Options"].Rows.Count == 0)
				this["Options"].Rows.Add(this["Options"].NewRow());
		}

		/// <summary>Removes every record but the club's own row and its options.</summary>
		public void ClearRecords()
		{
			foreach (DataTable t in data.Tables)
				if (t.TableName != "Club" && t.TableName != "Options")
					t.Clear();
		}

		/// <summary>The ids of a table's records, in id order.</summary>
		public ArrayList Ids(string table)
		{
			ArrayList ids = new ArrayList();
			foreach (DataRow r in this[table].Select("", this[table].PrimaryKey[0].ColumnName))
				ids.Add(r[0]);
			return ids;
		}

		/// <summary>The record of a table with the id given, or null.</summary>
		public DataRow Find(string table, int id)
		{
			return this[table].Rows.Find(id);
		}

		/// <summary>Adds the object as a new record with the next free id, which it is given too.</summary>
		public DataRow Add(string table, object o)
		{
			DataTable t = this[table];
			int id = 1;
			foreach (DataRow r in t.Rows)
				id = Math.Max(id, (int)r[0] + 1);
			DataRow row = t.NewRow();
			Put(o, row);
			row[0] = id;
			t.Rows.Add(row);
			Get(row, o);
			return row;
		}

		/// <summary>
		/// True if a record of any table refers to the record of the table given (a column whose
		/// type is that table's name).
		/// </summary>
		public bool IsReferenced(string table, int id)
		{
			foreach (DataTable t in data.Tables)
				foreach (DataColumn c in t.Columns)
					if (table.Equals(c.ExtendedProperties["References"]) && t.Select(c.ColumnName + " = " + id).Length > 0)
						return true;
			return false;
		}

		/// <summary>Copies the object's properties into the row's columns of the same names (not the key).</summary>
		public static void Put(object o, DataRow row)
		{
			foreach (DataColumn c in row.Table.Columns)
			{
				PropertyInfo p = Property(o, c);
				if (p != null && p.CanRead && Array.IndexOf(c.Table.PrimaryKey, c) < 0)
					row[c] = p.GetValue(o, null) ?? DBNull.Value;
			}
		}

		/// <summary>Copies the row's columns into the object's properties of the same names.</summary>
		public static void Get(DataRow row, object o)
		{
			foreach (DataColumn c in row.Table.Columns)
			{
				PropertyInfo p = Property(o, c);
				if (p != null && p.GetSetMethod(true) != null && row[c] != DBNull.Value)
					p.SetValue(o, row[c], null);
			}
		}

		private static PropertyInfo Property(object o, DataColumn c)
		{
			return o.GetType().GetProperty(c.ColumnName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}
	}
}
