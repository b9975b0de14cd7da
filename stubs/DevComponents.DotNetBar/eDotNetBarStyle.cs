// Stand-in for the third-party menu library (namespace DevComponents.DotNetBar, not available
// here): eDotNetBarStyle.
namespace DevComponents.DotNetBar
{
	/// <summary>
	/// The look of the menu bar (the menu strip keeps its own look whatever the style).
	/// </summary>
	public enum eDotNetBarStyle
	{
		Office2007
	}
}
