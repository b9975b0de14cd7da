// Stand-in for the third-party SourceGrid2.VisualModels.IVisualModel (grid control), not available here.
using System.Drawing;

namespace SourceGrid2.VisualModels
{
	/// <summary>How a cell looks: alignment, font and colours.</summary>
	public interface IVisualModel
	{
		SourceLibrary.Drawing.ContentAlignment TextAlignment { get; set; }

		Font Font { get; set; }

		Color ForeColor { get; set; }

		Color BackColor { get; set; }
	}
}
