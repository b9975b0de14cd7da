// Stand-in for the third-party namespace SourceLibrary.Forms, not available here: the program imports
// it (ViewDeleteValuationsGrid.cs) but uses none of its types, so it only has to exist.
namespace SourceLibrary.Forms
{
	/// <summary>Gives the namespace a type so that it exists.</summary>
	internal static class FormsNamespace
	{
	}
}
