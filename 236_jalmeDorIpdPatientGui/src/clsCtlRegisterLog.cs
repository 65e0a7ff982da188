/*
 * Controller for a register-log form: it binds to the form in Set_GUI_Apperance, lets the user
 * pick a patient through a find dialog, then fills the form's grids with register log rows and, on
 * the second tab, detail log rows fetched by RegisterID through m_objManage. Set_GUI_Apperance
 * must run first, since the other methods use m_objViewer.
 */
using System;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Gui
{
    class clsCtlRegisterLog:clsController_Base
    {
        clsDcl_RegisterLog m_objManage; 
        frmRegisterLog m_objViewer;
        /// <summary>
        /// One find dialog is created with the controller and reused on every FindPatient call.
        /// </summary>
        frmCommonFind m_commonFind = new frmCommonFind();
        public clsCtlRegisterLog()
        {
            m_objManage = new clsDcl_RegisterLog();
        }
        /// <summary>
        /// 窗体载入
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form is not a frmRegisterLog.
            m_objViewer = (frmRegisterLog)frmMDI_Child_Base_in;

        }
        internal void FindPatient()
        {
            string strZyh = "";
            if (m_commonFind.ShowDialog() == DialogResult.OK)
            {
                strZyh = m_commonFind.Zyh;
                m_objViewer.m_ucPatientInfo.Status = EnmPatientStatus.Preregiested;
                m_objViewer.m_ucPatientInfo.m_mthFind(strZyh, 2);
                return;
            }
            // Cancelling the dialog hides the form and sets m_cancle.
            m_objViewer.Hide();
            m_objViewer.m_cancle = true;
        }
        internal void GetLogData()
        {
            // An empty RegisterID means no patient is loaded, so nothing is fetched.
            if (m_objViewer.m_ucPatientInfo.RegisterID == "")
            {
                return;
            }
            try
            {
                DataTable dtRegisterLog;
                m_objManage.GetRegisterLogByRegId(m_objViewer.m_ucPatientInfo.RegisterID, out dtRegisterLog);
                m_objViewer.m_dwRegister.Retrieve(dtRegisterLog);
            }
            catch (Exception ex)
            {
                // Any failure in fetching or binding is reported in a message box instead of
                // propagating.
                clsMessageBox.Show(ex.Message);
            }
        }
        internal void SelectEdIndexChanged()
        {
            // Index 1 is the second tab; its detail rows are fetched again each time it becomes
            // selected.
            if (m_objViewer.m_tcRecord.SelectedIndex == 1)
            {
                DataTable dtRegisterDetailLog;
                m_objManage.GetRegisterDetailLogByRegId(m_objViewer.m_ucPatientInfo.RegisterID, out dtRegisterDetailLog);
                m_objViewer.m_dwRegisterDetail.Retrieve(dtRegisterDetailLog);
            }
        }
    }
}
