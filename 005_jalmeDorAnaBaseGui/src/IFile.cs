/*
 * Groups six parameterless, void edit commands (save, delete, cut, copy, paste, new) for an
 * implementer to carry out.
 */
using System.Windows.Forms;

namespace jalmeDor.Ana.Base.Gui
{
    public interface IFile
    {
        void Save();
        void Delete();
        void Cut();
        void Copy();
        void Paste();
        void New();
    }
}
