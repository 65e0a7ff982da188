/*
 * Declares a contract for receiving a child form plus a show-method string.
 */
using System.Windows.Forms;

namespace jalmeDor.Ana.Control.Gui
{
    public interface IAdmissible
    {
        void m_mthSetCurrentForm(Form p_frmChild, string p_strShowMethod);
    }
}
