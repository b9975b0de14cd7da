namespace JalmeTro.ClubAccounting.WizardStateInfo
{
	/// <summary>
	/// The state of a task in a wizard's task list; Comment is a line of text, not a task.
	/// </summary>
	public enum TaskStatus
	{
		Inactive,
		Comment,
		Complete,
		Active,
		Skipped
	}
}
