// Stand-in for the third-party SourceLibrary.Drawing.ContentAlignment (the grid's text alignment), not available here.
namespace SourceLibrary.Drawing
{
	/// <summary>
	/// Where a cell places its text and image; the values equal those of System.Drawing.ContentAlignment.
	/// </summary>
	public enum ContentAlignment
	{
		MiddleLeft = 16,
		MiddleCenter = 32,
		MiddleRight = 64
	}
}
