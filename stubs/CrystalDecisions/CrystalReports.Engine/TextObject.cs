// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: TextObject.
namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// A fixed text of the layout (club name, title, caption).
	/// </summary>
	public class TextObject : ReportObject
	{
		/// <summary>Creates a text object one line (240 twips) high.</summary>
		public TextObject(string name, string text, int left, int width) : base(name, left, width, 240)
		{
			Text = text;
		}

		/// <summary>The text shown.</summary>
		public string Text { get; set; }
	}
}
