/*
 * Declares two petty-cash commands, journal and contributions, each paired with a Status handler
 * taking the same CommandEventArgs.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
    public interface IPettyCash
    {
        void PettyCashJournal(object sender, CommandEventArgs e);
        void PettyCashJournalStatus(object sender, CommandEventArgs e);

        void PettyCashContributions(object sender, CommandEventArgs e);
        void PettyCashContributionsStatus(object sender, CommandEventArgs e);
    }
}
