// Stand-in for the third-party wizard library (namespace ActiproSoftware.Wizard, not available
// here): WindowsClassicWizardRenderer.
namespace ActiproSoftware.Wizard
{
	/// <summary>
	/// The classic look of a wizard (the wizard forms create one and never hand it over; the
	/// Wizard control has only its own look).
	/// </summary>
	public class WindowsClassicWizardRenderer
	{
	}
}
