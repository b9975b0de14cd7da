// Stand-in for the third-party wizard library (namespace ActiproSoftware.Wizard, not available
// here): WizardPageCancelEventArgs.
using System.ComponentModel;

namespace ActiproSoftware.Wizard
{
	/// <summary>
	/// The arguments of a page's Next or Back click: setting Cancel stops the wizard's own move.
	/// </summary>
	public class WizardPageCancelEventArgs : CancelEventArgs
	{
	}
}
