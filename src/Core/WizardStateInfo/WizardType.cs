namespace JalmeTro.ClubAccounting.WizardStateInfo
{
	/// <summary>
	/// The wizards whose task lists can be saved to finish later.
	/// </summary>
	public enum WizardType
	{
		MonthlyPreMeetingWizard,
		MonthlyPostMeetingWizard,
		YearEnd
	}
}
