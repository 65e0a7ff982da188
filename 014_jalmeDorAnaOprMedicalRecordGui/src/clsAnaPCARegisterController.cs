/*
 * Sets up doctor signing on the PCA registration form. The constructor takes the parent view as a
 * frmPCARegister, then binds two button and list pairs to one signature tool, using the logged-in
 * employee's ID.
 */
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    internal class clsAnaPCARegisterController
    {
        private frmPCARegister m_frmViewer;

        public clsAnaPCARegisterController(jalmeDor.Ana.Base.Gui.frmViewBase p_frmParent)
        {
            // This is a direct cast, so a parent of any other view type throws
            // InvalidCastException. It has to run before m_mthInitSignTool, which reads the form's
            // controls through m_frmViewer.
            this.m_frmViewer = (frmPCARegister)p_frmParent;
            m_mthInitSignTool();
        }

        private void m_mthInitSignTool()
        {
            jalmeDor.Ana.Base.Interface.clsSignatureTool objSignTool = new jalmeDor.Ana.Base.Interface.clsSignatureTool();
            // Both bindings use the same settings and the same global employee ID. They differ
            // only in which button and list view they connect.
            objSignTool.m_mthBind(m_frmViewer.m_cmdAnaDoctor, m_frmViewer.m_lsvAnaesthetist, 1, false, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            objSignTool.m_mthBind(m_frmViewer.m_cmdPcaDoctor, m_frmViewer.m_lsvPcaDoctor, 1, false, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
        }
    }
}
