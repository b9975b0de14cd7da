/*
 * Declares a show-inactive command handler paired with its Status handler.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
    public interface IShowInactive
    {
        void ShowInactive(object sender, CommandEventArgs e);
        void ShowInactiveStatus(object sender, CommandEventArgs e);
    }
}
