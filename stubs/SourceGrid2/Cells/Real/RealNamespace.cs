// Stand-in for the third-party namespace SourceGrid2.Cells.Real, not available here: the program
// imports it (CustomSelection.cs, ViewEditTransactionsGrid.cs) but uses none of its types.
namespace SourceGrid2.Cells.Real
{
	/// <summary>Gives the namespace a type so that it exists.</summary>
	internal static class RealNamespace
	{
	}
}
