// Stand-in for the third-party wizard library (namespace ActiproSoftware.Wizard, not available
// here): WizardWelcomePage.
namespace ActiproSoftware.Wizard
{
	/// <summary>
	/// The first page of a wizard: an exterior page, filling the whole page area with no header.
	/// </summary>
	public class WizardWelcomePage : WizardPage
	{
		/// <summary>
		/// Creates an exterior page.
		/// </summary>
		public WizardWelcomePage()
		{
			IsInteriorPage = false;
		}
	}
}
