/*
 * Internal contract for assigning an IContentHost; the call returns a bool.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal interface IContentPrivate
	{
		bool AssignHost(IContentHost host);
	}
}
