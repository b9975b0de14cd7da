using System;
using System.IO;
using System.Reflection;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using Microsoft.Win32;

namespace ClubAccounting.Tests
{
	/// <summary>
	/// A registry key under HKCU and a data folder of the test's own (the key's DataPath), for
	/// ClubManagers on them; both are removed on Dispose.
	/// </summary>
	internal sealed class TestClubs : IDisposable
	{
		/// <summary>The test's registry key under HKCU.</summary>
		public readonly string Key = @"SOFTWARE\JalmeTro\Club Accounting Tests\" + Guid.NewGuid().ToString("N");

		/// <summary>The test's data folder, the key's DataPath.</summary>
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "ca-tests-" + Guid.NewGuid().ToString("N"));

		public TestClubs()
		{
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Key))
				k.SetValue("DataPath", Folder);
		}

		/// <summary>A new manager on the test's key, as the main form sets it up.</summary>
		public ClubManager Manager()
		{
			return new ClubManager { RegistryKey = Key };
		}

		/// <summary>A manager whose current club is a new club of the name given.</summary>
		public ClubManager With(string name)
		{
			ClubManager m = Manager();
			m.AddClub(name);
			return m;
		}

		/// <summary>Adds a cash account of the brief name given to the club; returns its id.</summary>
		public static int Account(DesktopClub club, string name)
		{
			CAccount a = new CAccount();
			a.cca_brief_name = name;
			club.AddAccountData(a);
			return a.cca_id;
		}

		/// <summary>Adds a security of the name given to the club; returns its id.</summary>
		public static int Security(DesktopClub club, string name)
		{
			DesktopSecurity s = club.Factory.MakeSecurity(club);
			s.cse_name = name;
			club.AddSecurityData(s);
			return s.ID;
		}

		/// <summary>Adds a member of the names given to the club; returns its id.</summary>
		public static int Member(DesktopClub club, string first, string last)
		{
			DesktopMember m = club.Factory.MakeMember(club);
			m.FirstName = first;
			m.LastName = last;
			club.AddMemberData(m);
			return m.ID;
		}

		/// <summary>The member's units, the sum of the units of its member transactions.</summary>
		public static decimal Units(DesktopClub club, int member)
		{
			decimal units = 0;
			foreach (MemberTransaction m in club.GetMemberTransactionList())
				if (m.MemberId == member)
					units += m.Units;
			return units;
		}

		/// <summary>A private field of a form or screen.</summary>
		public static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>Calls an event handler of a form or screen as its control raises it.</summary>
		public static void Handle(object o, string handler, EventArgs e)
		{
			o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, e });
		}

		public void Dispose()
		{
			Registry.CurrentUser.DeleteSubKeyTree(Key, false);
			if (Directory.Exists(Folder))
				Directory.Delete(Folder, true);
		}
	}
}
