// Stand-in for the third-party wizard library (namespace ActiproSoftware.Wizard, not available
// here): WizardPageCancelEventHandler.
namespace ActiproSoftware.Wizard
{
	/// <summary>
	/// Handles a page's Next or Back click.
	/// </summary>
	public delegate void WizardPageCancelEventHandler(object sender, WizardPageCancelEventArgs e);
}
