/*
 * Lets an implementer hand back an array of ToolStripItem objects as its custom toolbar.
 */
using System.Windows.Forms;

namespace jalmeDor.Ana.Base.Gui
{
    public interface ICustomToolBar
    {
        ToolStripItem[] m_lstCustomToolBar();
    }
}
