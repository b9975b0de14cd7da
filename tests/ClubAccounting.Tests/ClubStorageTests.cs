/*
 * These tests check that clubs and their records survive being written and read back. TestClubs
 * supplies the storage folder and registry key, and each test builds a fresh ClubManager through
 * clubs.Manager() after making changes, so the assertions test what was stored rather than what is
 * held in memory. The class passes itself as observer and progress handler: it counts model-change
 * notifications in changes and keeps the last reported fraction in progress. xUnit creates a new
 * instance for each test, and Dispose releases that instance's TestClubs.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.WizardStateInfo;
using JalmeTro.Util;
using Microsoft.Win32;
using Xunit;

namespace ClubAccounting.Tests
{
	/// <summary>
	/// Implements IObserver and IProgressHandler so that tests can pass this to AddObserver,
	/// ExportData and ImportData and then inspect the counters.
	/// </summary>
	public class ClubStorageTests : IDisposable, IObserver, IProgressHandler
	{
		private readonly TestClubs clubs = new TestClubs();
		/// <summary>
		/// Counts every ModelChanged call from any model this instance is registered on; the tests
		/// compare the total, such as 3 or 9.
		/// </summary>
		private int changes;
		/// <summary>
		/// Both Progress overloads overwrite this with the latest fraction and ignore the message,
		/// so only the final value can be checked.
		/// </summary>
		private double progress;

		public void Dispose()
		{
			clubs.Dispose();
		}

		void IObserver.ModelChanged(IObservable model, EventArgs e)
		{
			changes++;
		}

		void IProgressHandler.Progress(double fractionComplete)
		{
			progress = fractionComplete;
		}

		void IProgressHandler.Progress(double fractionComplete, string message)
		{
			progress = fractionComplete;
		}

		[Fact]
		public void ClubsAndTheCurrentClubAreFoundAgainFromANewManager()
		{
			ClubManager m = clubs.Manager();
			m.AddObserver(this);
			Assert.Equal(0, m.Clubs.Count);
			// AddClub makes the new club current, so after the second call the current club is
			// "Second/Club".
			m.AddClub("First Club");
			m.AddClub("Second/Club");
			Assert.Equal("Second/Club", m.CurrentClub.Name);
			// The slash in the display name becomes an underscore in CanonicalName, while Name
			// keeps it.
			Assert.Equal("Second_Club", m.CurrentClub.CanonicalName);
			m.CurrentClub = m.Clubs[0];
			// Three notifications are expected: two from the additions and one from changing the
			// current club.
			Assert.Equal(3, changes);

			// A second manager reads the same storage, so it finds both clubs and the current club
			// chosen just above.
			ClubManager again = clubs.Manager();
			Assert.Equal(2, again.Clubs.Count);
			Assert.Equal("First Club", again.CurrentClub.Name);
			again.DeleteClub(again.CurrentClub);
			Assert.Equal("Second/Club", clubs.Manager().CurrentClub.Name);
			// Once one club is deleted, its file is gone and the remaining club becomes current;
			// one file is left in the folder.
			Assert.Single(Directory.GetFiles(clubs.Folder));
		}

		[Fact]
		public void MembersSecuritiesAccountsOptionsAndWizardStateRoundTripThroughTheFile()
		{
			ClubManager m = clubs.Manager();
			m.AddClub("Round Trip Club");
			DesktopClub club = m.CurrentClub;
			club.AddObserver(this);
			DesktopMember member = club.Factory.MakeMember(club);
			member.FirstName = "Ann";
			member.Initial = "B";
			member.LastName = "Smith";
			member.CountryIndex = 2;
			member.SSN = "123456789";
			member.Role = "Treasurer";
			club.AddMemberData(member);
			DesktopSecurity security = club.Factory.MakeSecurity(club);
			security.cse_name = "Acme Corp";
			security.cse_symbol = "ACME";
			security.cse_type = 2;
			security.drip = true;
			// Picks the last sector; the reread value of 9 below means this setup has ten sectors.
			security.SectorIndex = club.GetCompanySectors().Count - 1;
			club.AddSecurityData(security);
			DesktopSecurity other = club.Factory.MakeSecurity(club);
			other.cse_name = "Gone Inc";
			club.AddSecurityData(other);
			CAccount account = new CAccount();
			account.cca_full_name = "First Bank";
			account.cca_brief_name = "Checking";
			account.cca_is_petty_cash = true;
			club.AddAccountData(account);
			account.cca_brief_name = "Main Checking";
			// Renames the account after adding it; the reread name must be the new one.
			club.SetAccountData(account.cca_id, account);
			club.SetDefaultAccount(0);
			club.AppOptions.ExportPath = clubs.Folder;
			club.SaveAppOptions();
			// Deletes the second security so that only the first is left in the reread id list.
			Assert.True(club.DeleteSecurity(other.ID));
			// The orientation stored for a Panel is read back as 1, while a Label gets the default
			// passed in, 0.
			club.SetReportOrientation(new Panel(), 1);
			club.WizardInfo.Save(WizardType.YearEnd, new ArrayList { new TaskItem("Enter", "dividends", TaskStatus.Complete),
				new TaskItem("Print", "reports", TaskStatus.Active) });
			// Nine notifications from the club are expected for the changes made since the
			// observer was added.
			Assert.Equal(9, changes);

			DesktopClub reread = clubs.Manager().CurrentClub;
			DesktopMember m2 = reread.GetMemberData((int)reread.GetMemberIdList()[0]);
			// GetDisplayName orders the parts as "Last, First Initial", while Name orders them as
			// "First Initial Last".
			Assert.Equal("Smith, Ann B", m2.GetDisplayName());
			Assert.Equal("Ann B Smith", m2.Name);
			Assert.Equal(new object[] { 2, "123456789", "Treasurer", true }, new object[] { m2.CountryIndex, m2.SSN, m2.Role, m2.IsActive });
			Assert.Equal(new object[] { security.ID }, reread.GetSecurityIdList().ToArray());
			DesktopSecurity s2 = reread.GetSecurityData(security.ID);
			Assert.Equal(new object[] { "Acme Corp", "ACME", 2, true, 9, true }, new object[] { s2.cse_name, s2.cse_symbol, s2.cse_type, s2.drip, s2.SectorIndex, s2.active });
			CAccount a2 = reread.GetAccountData(account.cca_id);
			Assert.Equal(new object[] { "First Bank", "Main Checking", true, true }, new object[] { a2.cca_full_name, reread.GetAccountName(a2.cca_id), a2.cca_is_petty_cash, a2.Active });
			Assert.Equal(0, reread.GetAccountIndexByID(account.cca_id));
			// The -1 fallback is not used, because account index 0 was stored as the default.
			Assert.Equal(0, reread.GetDefaultAccount(-1));
			Assert.Equal(clubs.Folder, reread.AppOptions.ExportPath);
			Assert.Equal(new[] { 1, 0 }, new[] { reread.GetReportOrientation(new Panel(), 0), reread.GetReportOrientation(new Label(), 0) });
			Assert.True(reread.WizardInfo.IsWizardSaved(WizardType.YearEnd));
			Assert.False(reread.WizardInfo.IsWizardSaved(WizardType.MonthlyPreMeetingWizard));
			ArrayList tasks = new ArrayList();
			reread.WizardInfo.Load(WizardType.YearEnd, tasks);
			TaskItem first = (TaskItem)tasks[0], second = (TaskItem)tasks[1];
			Assert.Equal(new object[] { "Enter", "dividends", TaskStatus.Complete, "reports", TaskStatus.Active },
				new object[] { first.name1, first.name2, first.status, second.name2, second.status });
			// Unsave is also written to storage: a new manager no longer sees the YearEnd wizard
			// as saved.
			reread.WizardInfo.Unsave(WizardType.YearEnd);
			Assert.False(clubs.Manager().CurrentClub.WizardInfo.IsWizardSaved(WizardType.YearEnd));
		}

		[Fact]
		public void AnExportImportedIntoAnotherClubGivesItsRecordsAndOldFilesAreRefused()
		{
			ClubManager m = clubs.Manager();
			m.AddClub("Exporting Club");
			DesktopClub from = m.CurrentClub;
			DesktopMember member = from.Factory.MakeMember(from);
			member.LastName = "Jones";
			from.AddMemberData(member);
			CAccount account = new CAccount();
			account.cca_brief_name = "Broker";
			from.AddAccountData(account);
			m.AddClub("Importing Club");
			DesktopClub to = m.CurrentClub;

			string file = Path.Combine(clubs.Folder, "export.icf");
			string error;
			Assert.True(from.ExportData(file, this, out error));
			// The export file is XML text.
			Assert.StartsWith("<?xml ", File.ReadAllText(file));
			Assert.True(to.ImportData(file, this));
			// The import reports completion to this handler, ending at 1.0.
			Assert.Equal(1.0, progress);
			// Importing the earlier version's data file is refused, and the reason is returned in
			// error.
			Assert.False(to.ImportDataJALVEFEN2(Path.Combine(clubs.Folder, "ncadata.dat"), clubs.Folder, this, out error));
			Assert.Contains("can't read the data files of its earlier version", error);

			// A new manager reads back the importing club as current, holding the exported member
			// and account.
			DesktopClub reread = clubs.Manager().CurrentClub;
			Assert.Equal("Importing Club", reread.Name);
			Assert.Equal("Jones", reread.GetMemberData((int)reread.GetMemberIdList()[0]).LastName);
			Assert.Equal("Broker", reread.GetAccountName((int)reread.GetAccountIdList()[0]));
		}

		[Fact]
		public void AFileOfAnotherSchemaVersionOrOutsideTheDataFolderIsRefused()
		{
			clubs.Manager().AddClub("Old Club");
			string file = Directory.GetFiles(clubs.Folder)[0];
			// Replaces the stored schema version with 0, so reading the club list throws
			// SchemaVersionMismatch.
			File.WriteAllText(file, File.ReadAllText(file).Replace("<SchemaVersion>" + JalmeTro.ClubAccounting.Database.ClubDatabase.SchemaVersion + "</SchemaVersion>", "<SchemaVersion>0</SchemaVersion>"));
			ClubDatabaseException e = Assert.Throws<ClubDatabaseException>(() => clubs.Manager().Clubs);
			Assert.Equal(ClubDatabaseExceptionReason.SchemaVersionMismatch, e.Reason);

			// Points the DataPath value under the test key at a different folder, and the manager
			// reports ConflictingClubDataPath.
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(clubs.Key))
				k.SetValue("DataPath", Path.Combine(clubs.Folder, "moved"));
			e = Assert.Throws<ClubDatabaseException>(() => clubs.Manager().Clubs);
			Assert.Equal(ClubDatabaseExceptionReason.ConflictingClubDataPath, e.Reason);
		}
	}
}
