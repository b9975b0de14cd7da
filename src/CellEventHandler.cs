/*
 * Declares the handler signature that takes a sender and CellEventArgs.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
	public delegate void CellEventHandler(object sender, CellEventArgs e);
}
