/*
 * Lets callers set a current form together with a method name string, and obtain a Form for a
 * given Type.
 */
using System;
using System.Windows.Forms;

namespace jalmeDor.Ana.Base.Gui
{
    public interface IMainForm
    {
        void m_mthSetCurrentForm(Form frmCurrent, string p_strMethod);
        Form m_frmGetForm(Type p_type);
    }
}
