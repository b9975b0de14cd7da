// Stand-in for the third-party report library (CrystalDecisions.Shared), not available here:
// PaperOrientation.
namespace CrystalDecisions.Shared
{
	/// <summary>
	/// Which way a report's page is turned.
	/// </summary>
	public enum PaperOrientation
	{
		/// <summary>Taller than wide.</summary>
		Portrait,
		/// <summary>Wider than tall.</summary>
		Landscape
	}
}
