// Stand-in for the third-party report library (CrystalDecisions.Shared), not available here:
// RequestContext. The program only names the type (the cached reports' cache key parameter).
namespace CrystalDecisions.Shared
{
	/// <summary>
	/// The request a cached report is asked for.
	/// </summary>
	public class RequestContext
	{
	}
}
