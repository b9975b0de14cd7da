using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using JalmeTro.Util;
using Microsoft.Win32;

namespace JalmeTro.ClubAccounting.Desktop
{
	/// <summary>
	/// The list of clubs and the current club, kept under RegistryKey in HKEY_CURRENT_USER: the
	/// value "Clubs" lists the club files, "CurrentClub" names the current one, and "DataPath"
	/// (if present) is the data folder new club files go to; without it the folder is
	/// "JalmeTro\Club Accounting" in the user's application data. Observers are told when the
	/// list or the current club changes.
	/// </summary>
	public class ClubManager : Component, IObservable
	{
		private string registryKey;
		private ClubCollection clubs;
		private DesktopClub current;
		private readonly ArrayList observers = new ArrayList();

		/// <summary>The key under HKEY_CURRENT_USER; set it before Clubs is read.</summary>
		public string RegistryKey
		{
			get { return registryKey; }
			set { registryKey = value; }
		}

		private RegistryKey OpenKey()
		{
			return Registry.CurrentUser.CreateSubKey(registryKey);
		}

		/// <summary>The full path of the folder the club files are kept in.</summary>
		private string DataFolder(RegistryKey key)
		{
			string folder = (string)key.GetValue("DataPath") ?? Path.Combine(Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "JalmeTro"), "Club Accounting");
			return Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// The clubs, opened on first use; throws ClubDatabaseException when a club file is of
		/// another version (SchemaVersionMismatch) or lies outside the data folder
		/// (ConflictingClubDataPath).
		/// </summary>
		public ClubCollection Clubs
		{
			get
			{
				if (clubs == null)
				{
					ClubCollection list = new ClubCollection();
					using (RegistryKey key = OpenKey())
					{
						string folder = DataFolder(key);
						foreach (string file in (string[])key.GetValue("Clubs", new string[0]))
						{
							if (!string.Equals(Path.GetDirectoryName(file), folder, StringComparison.OrdinalIgnoreCase))
								throw new ClubDatabaseException(ClubDatabaseExceptionReason.ConflictingClubDataPath,
									"The club file " + file + " is not in the club data folder " + folder + ".");
							list.Add(new DesktopClub(file));
						}
					}
					clubs = list;
				}
				return clubs;
			}
		}

		/// <summary>The club being worked on (the one remembered, else the first; null if none).</summary>
		public DesktopClub CurrentClub
		{
			get
			{
				if (current == null && Clubs.Count > 0)
				{
					using (RegistryKey key = OpenKey())
						current = Find((string)key.GetValue("CurrentClub")) ?? Clubs[0];
				}
				return current;
			}
			set
			{
				current = value;
				using (RegistryKey key = OpenKey())
				{
					if (value == null)
						key.DeleteValue("CurrentClub", false);
					else
						key.SetValue("CurrentClub", value.db.FilePath);
				}
				Notify();
			}
		}

		private DesktopClub Find(string file)
		{
			foreach (DesktopClub club in Clubs)
				if (club.db.FilePath == file)
					return club;
			return null;
		}

		/// <summary>Creates a club of the name given in the data folder and makes it the current club.</summary>
		public void AddClub(string name)
		{
			ClubCollection list = Clubs;
			string file;
			using (RegistryKey key = OpenKey())
			{
				string folder = DataFolder(key);
				Directory.CreateDirectory(folder);
				string stem = Path.Combine(folder, DesktopClub.MakeCanonical(name));
				file = stem + ".xml";
				for (int i = 2; File.Exists(file); i++)
					file = stem + " (" + i + ").xml";
			}
			DesktopClub club = DesktopClub.Create(file, name.Trim());
			list.Add(club);
			SaveList();
			CurrentClub = club;
		}

		/// <summary>Removes the club from the list and deletes its file.</summary>
		public void DeleteClub(DesktopClub club)
		{
			Clubs.Remove(club);
			File.Delete(club.db.FilePath);
			SaveList();
			if (current == club)
				CurrentClub = Clubs.Count > 0 ? Clubs[0] : null;
			else
				Notify();
		}

		private void SaveList()
		{
			ArrayList files = new ArrayList();
			foreach (DesktopClub club in Clubs)
				files.Add(club.db.FilePath);
			using (RegistryKey key = OpenKey())
				key.SetValue("Clubs", (string[])files.ToArray(typeof(string)));
		}

		private void Notify()
		{
			foreach (IObserver o in (ArrayList)observers.Clone())
				o.ModelChanged(this, EventArgs.Empty);
		}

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
