using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Base.Utility.Gui;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 超声工作站 (深圳版): the form's load and its background loads (request list, templates), which the designer
    /// wires but no part holds. The load follows the controller's own initialisers.
    /// </summary>
    public partial class frmBultrasoundWorkStation_SZ
    {
        private void frmBultrasoundWorkStation_Load(object sender, EventArgs e)
        {
            clsLogText objLog = new clsLogText();
            try
            {
                m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                m_datCurrentDate = DateTime.Now;
                if (string.IsNullOrEmpty(m_strBSTypeID))
                {
                    // the controller's default type filter (超声, 腔内超声)
                    m_strBSTypeID = "3, 4";
                }
                m_objManager = new clsImageFileManager();
                m_objThreadPool = new clsImageUploadQueue();
                m_objTemplate = new clsTemplateClient(this, LoginInfo.m_strEmpID, LoginInfo.m_strDepartmentID);
                m_mthWireEvent();

                objController.m_mthCheckUserRole();
                objController.m_mthSetDoctorDefaultConfig();
                objController.m_mthInitDept();
                objController.m_mthInitMechine();
                objController.m_mthInitCheckRoom();
                objController.m_mthInitDoctorData(m_txtApplyDoctor, string.Empty, true);
                objController.m_mthInitDoctorData(m_txtReportDoctor, string.Empty, false);
                objController.m_mthInitBI_RADS();
                objController.m_mthSetCheckPart(m_strBSTypeID);
                objController.m_mthCheckViedoCard();
                m_mthSetCameraList();
                objController.m_mthClearOverDueDir();
                objController.m_mthClearAllInfo();
            }
            catch (Exception objEx)
            {
                objLog.LogError(objEx.ToString());
            }

            if (!m_bgwApplyList.IsBusy) m_bgwApplyList.RunWorkerAsync();
            if (!m_bgwRegAndFinishList.IsBusy) m_bgwRegAndFinishList.RunWorkerAsync();
            if (!m_bgwTemplate.IsBusy) m_bgwTemplate.RunWorkerAsync();
        }

        /// <summary>申请列表 (worker thread)</summary>
        private void m_bgwApplyList_DoWork(object sender, DoWorkEventArgs e)
        {
            ListViewItem[] arrItem = null;
            try
            {
                objController.m_mthGetApplyList(out arrItem);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
            e.Result = arrItem;
        }

        private void m_bgwApplyList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                lsvApplyList.Items.Clear();
                if (e != null && e.Error == null && e.Result is ListViewItem[])
                {
                    objController.m_mthListControlInvoke(lsvApplyList, (ListViewItem[])e.Result);
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        /// <summary>常用模板 (worker thread)</summary>
        private void m_bgwTemplate_DoWork(object sender, DoWorkEventArgs e)
        {
            DataTable dtbTemplate = null;
            try
            {
                objController.m_mthGetTemplateInfo(LoginInfo.m_strEmpID, LoginInfo.m_strDepartmentID, out dtbTemplate);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
            e.Result = dtbTemplate;
        }

        private void m_bgwTemplate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e != null && e.Error == null)
                {
                    objController.m_mthInitTemplateTree(e.Result as DataTable);
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        /// <summary>业务列表可用/不可用 (may be called from the list worker)</summary>
        private void m_mthSetListViewEnable(bool p_blnEnable)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool>(m_mthSetListViewEnable), p_blnEnable);
                return;
            }
            lsvApplyList.Enabled = p_blnEnable;
            lsvRegisterList.Enabled = p_blnEnable;
            lsvFinishList.Enabled = p_blnEnable;
        }
    }
}
