/*
 * Declares seven edit commands: Undo, Redo, Cut, Copy, Paste, Delete and SelectAll. Each one has
 * an action handler and a Status handler with the same name plus the Status suffix, and an
 * implementer must supply all fourteen methods.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
    public interface IEditMenu
    {
        /// <summary>
        /// Every method here has the same (sender, CommandEventArgs) shape, so any one of them fits
        /// the same handler signature.
        /// </summary>
        void Undo(object sender, CommandEventArgs e);
        void UndoStatus(object sender, CommandEventArgs e);
        void Redo(object sender, CommandEventArgs e);
        void RedoStatus(object sender, CommandEventArgs e);
        void Cut(object sender, CommandEventArgs e);
        void CutStatus(object sender, CommandEventArgs e);
        void Copy(object sender, CommandEventArgs e);
        void CopyStatus(object sender, CommandEventArgs e);
        void Paste(object sender, CommandEventArgs e);
        void PasteStatus(object sender, CommandEventArgs e);
        void Delete(object sender, CommandEventArgs e);
        void DeleteStatus(object sender, CommandEventArgs e);
        void SelectAll(object sender, CommandEventArgs e);
        void SelectAllStatus(object sender, CommandEventArgs e);
    }
}
