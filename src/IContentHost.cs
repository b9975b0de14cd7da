/*
 * Defines an object that holds a readable and writable ContentControl.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
	public interface IContentHost
	{
		ContentControl Content{ get; set;}
	}
}
