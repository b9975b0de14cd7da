namespace JalmeTro.ClubAccounting.WizardStateInfo
{
	/// <summary>
	/// A task of a saved wizard: its two name parts and its state.
	/// </summary>
	public class TaskItem
	{
		public TaskItem(string name1, string name2, TaskStatus status)
		{
			this.name1 = name1;
			this.name2 = name2;
			this.status = status;
		}

		public string name1 { get; }

		public string name2 { get; }

		public TaskStatus status { get; }
	}
}
