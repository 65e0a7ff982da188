/*
 * Binds two signature buttons on the PCA register form to their list views, each with the
 * logged-in employee's ID, when the controller is constructed.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.ValueObject;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Ana.Base.Interface;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    class clsAnaPCARegisterController
    {
        private frmPCARegister m_frmViewer;

        public clsAnaPCARegisterController(frmViewBase p_frmParent)
        {
            // The cast throws InvalidCastException if the parent is not a frmPCARegister, so only
            // that form can host this controller.
            m_frmViewer = (frmPCARegister)p_frmParent;
            m_mthInitSignTool();
        }

        private void m_mthInitSignTool()
        {
            clsSignatureTool objSignatureTool = new clsSignatureTool();
            objSignatureTool.m_mthBind(m_frmViewer.m_cmdAnaDoctor, m_frmViewer.m_lsvAnaesthetist, 1, false, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            objSignatureTool.m_mthBind(m_frmViewer.m_cmdPcaDoctor, m_frmViewer.m_lsvPcaDoctor, 1, false, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
        }

    }
}
