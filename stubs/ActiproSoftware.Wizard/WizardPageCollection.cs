// Stand-in for the third-party wizard library (namespace ActiproSoftware.Wizard, not available
// here): WizardPageCollection.
using System.Collections.ObjectModel;

namespace ActiproSoftware.Wizard
{
	/// <summary>
	/// The pages of a wizard in their order: a page's position is its index.
	/// </summary>
	public class WizardPageCollection : Collection<WizardPage>
	{
		private readonly Wizard owner;

		internal WizardPageCollection(Wizard owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// Appends the pages in the order given.
		/// </summary>
		public void AddRange(WizardPage[] pages)
		{
			foreach (WizardPage page in pages)
				Add(page);
		}

		/// <summary>
		/// Puts the page, hidden, in the wizard's page area.
		/// </summary>
		protected override void InsertItem(int index, WizardPage item)
		{
			base.InsertItem(index, item);
			owner.PageAdded(item);
		}
	}
}
