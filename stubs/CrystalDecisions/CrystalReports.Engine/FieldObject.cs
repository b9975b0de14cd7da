// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: FieldObject.
namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// A field of the layout that shows a value of a table column or a total of one.
	/// </summary>
	public class FieldObject : ReportObject
	{
		/// <summary>Creates a field object one line (240 twips) high.</summary>
		public FieldObject(string name, int left, int width) : base(name, left, width, 240)
		{
		}
	}
}
