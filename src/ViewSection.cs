/*
 * Enumerates five view sections, with values running from Club at 0 to Securities at 4.
 */
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	public enum ViewSection
	{
		Club,
		Transactions,
		Valuations,
		Members,
		Securities
	};
}
