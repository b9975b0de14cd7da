/*
 * Pairs a context-help command handler with its matching status handler.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
    public interface IContextHelp
    {
        void ContextHelp(object sender, CommandEventArgs e );
        void ContextHelpStatus(object sender, CommandEventArgs e );
	}
}
