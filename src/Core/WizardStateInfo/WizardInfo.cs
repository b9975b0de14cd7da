using System.Collections;
using System.Data;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.WizardStateInfo
{
	/// <summary>
	/// The task lists of the wizards saved to finish later, kept in the club file.
	/// </summary>
	public class WizardInfo
	{
		private readonly DesktopClub club;

		internal WizardInfo(DesktopClub club)
		{
			this.club = club;
		}

		private DataRow[] Rows(WizardType type)
		{
			return club.db["WizardTasks"].Select("Wizard = " + (int)type);
		}

		/// <summary>True if a task list of this wizard is saved.</summary>
		public bool IsWizardSaved(WizardType type)
		{
			return Rows(type).Length > 0;
		}

		/// <summary>Adds the saved tasks (TaskItem) of the wizard to the list, in their order.</summary>
		public void Load(WizardType type, ArrayList tasks)
		{
			foreach (DataRow r in Rows(type))
				tasks.Add(new TaskItem((string)r["name1"], (string)r["name2"], (TaskStatus)(int)r["status"]));
		}

		/// <summary>Saves the wizard's tasks (TaskItem) in place of any saved before.</summary>
		public void Save(WizardType type, ArrayList tasks)
		{
			Remove(type);
			DataTable t = club.db["WizardTasks"];
			foreach (TaskItem item in tasks)
				t.Rows.Add((int)type, item.name1 ?? "", item.name2 ?? "", (int)item.status);
			club.Changed();
		}

		/// <summary>Forgets the wizard's saved tasks.</summary>
		public void Unsave(WizardType type)
		{
			Remove(type);
			club.Changed();
		}

		private void Remove(WizardType type)
		{
			foreach (DataRow r in Rows(type))
				r.Delete();
			club.db["WizardTasks"].AcceptChanges();
		}
	}
}
