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

		/// <summary>The saved tasks of the wizard, in their order.</summary>
		private ArrayList Rows(WizardType type)
		{
			ArrayList rows = new ArrayList();
			foreach (DataRow r in club.db["WizardTasks"].Rows)
				if ((int)r["Wizard"] == (int)type)
					rows.Add(r);
			return rows;
		}

		/// <summary>True if a task list of this wizard is saved.</summary>
		public bool IsWizardSaved(WizardType type)
		{
			return Rows(type).Count > 0;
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
				club.db["WizardTasks"].Rows.Remove(r);
		}
	}
}
