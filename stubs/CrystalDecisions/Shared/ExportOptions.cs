// Stand-in for the third-party report library (CrystalDecisions.Shared), not available here:
// ExportOptions. The program only names the type (for the cached reports' toolbox bitmap).
namespace CrystalDecisions.Shared
{
	/// <summary>
	/// Options of a report export (none: the stand-in exports nothing).
	/// </summary>
	public class ExportOptions
	{
	}
}
