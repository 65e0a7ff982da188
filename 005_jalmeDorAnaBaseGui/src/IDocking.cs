/*
 * Declares one parameterless, void call, SaveDockingPosition, for implementers to provide.
 */
using System.Windows.Forms;

namespace jalmeDor.Ana.Base.Gui
{
    public interface IDocking
    {
        void SaveDockingPosition();
    }
}
