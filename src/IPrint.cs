/*
 * Declares print and page-setup commands, each with a matching Status handler taking
 * CommandEventArgs.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
    public interface IPrint
    {
        void Print(object sender, CommandEventArgs e);
        void PrintStatus(object sender, CommandEventArgs e);
        void PageSetup(object sender, CommandEventArgs e);
        void PageSetupStatus(object sender, CommandEventArgs e);
    }
}
