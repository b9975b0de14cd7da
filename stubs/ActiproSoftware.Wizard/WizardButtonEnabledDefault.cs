// Stand-in for the third-party wizard library (namespace ActiproSoftware.Wizard, not available
// here): WizardButtonEnabledDefault.
namespace ActiproSoftware.Wizard
{
	/// <summary>
	/// Whether a page enables one of the wizard's buttons.
	/// </summary>
	public enum WizardButtonEnabledDefault
	{
		True
	}
}
