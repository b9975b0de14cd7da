// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: ObjectFormat.
namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// How a report object shows.
	/// </summary>
	public class ObjectFormat
	{
		/// <summary>True hides the object.</summary>
		public bool EnableSuppress { get; set; }
	}
}
