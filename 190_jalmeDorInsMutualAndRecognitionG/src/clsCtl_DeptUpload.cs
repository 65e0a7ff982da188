/*
 * Lists departments matching a keyword, a date range and an upload state, and sends single
 * departments to an external platform through YBProjectApiProvider or withdraws them from it.
 * m_mthQuery fills the grid and caches the rows in m_dtResult. m_strUpload looks the department up
 * in that cached table, so a query has to run before any upload; it then records the platform's
 * answer in upload history. m_strUnUpload calls the cancel endpoint and deletes that history only
 * once the platform accepts. Both methods return an empty string on success and readable message
 * text otherwise.
 */
using System;
using System.Linq;
using System.Text;
using jalmeDor.Ins.MutualAndRecognition.Gui.DomainController;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;
using jalmeDor.Ins.MutualAndRecognition.Common.Common;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// 控制科室信息上传与上传数据展示
    /// </summary>
    public class clsCtl_DeptUpload : Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set in Set_GUI_Apperance; m_mthQuery reads its filter controls and writes its grid, so
        /// the view must be set before any query.
        /// </summary>
        private frmDeptUpload m_objViewer;
        private clsDcl_Common m_objDomain;
        private clsDcl_MulRecognitionRecord m_objDclMRR;
        private Pub.Utility.clsLogText m_objLog;
        
        /// <summary>
        /// 设置UI
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if a form of any other type is passed in.
            this.m_objViewer = (frmDeptUpload)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Each provider is built on the first upload or cancel call and reused by later calls on
        /// this controller.
        /// </summary>
        private YBProjectApiProvider m_providerUpload = null;
        private YBProjectApiProvider m_providerUnUpload = null;
        private DataTable m_dtPlatXMLB = null;
        private DataTable m_dtPlatJYXM = null;
        private DataTable m_dtPlatBBDM = null;
        /// <summary>
        /// m_strUpload reads rows only from here, so a department that is not in the last query
        /// result is reported as not existing.
        /// </summary>
        private DataTable m_dtResult = null;//用于缓存数据，以免频繁查询

        public clsCtl_DeptUpload()
        {
            this.m_objDomain = new clsDcl_Common();
            this.m_objDclMRR = new clsDcl_MulRecognitionRecord();
            this.m_objLog = new clsLogText();
        }
     
        internal void m_mthQuery()
        {
            // Unbinding first leaves the grid empty while the query runs.
            m_objViewer.dgvData.DataSource = null;
            DataTable dtResult = null;
            // The worker fills the local dtResult, and the grid is bound to it right after this
            // call, so the code relies on the lambda having finished by the time WaittingForWork
            // returns. Both dates are sent as "yyyy-MM-dd HH:mm:ss" text, and the upload-state
            // combo is passed as its SelectedIndex.
            WaittingUI.WaittingForWork((o) =>
            {
                o.UpdateMessage("正在查询数据，请稍后...");
                clsDcl_MulRecognitionRecord m_objMRR = new clsDcl_MulRecognitionRecord();
                long res = m_objMRR.m_lngGetDeptList(this.m_objViewer.txtKeyword.Text.Trim()
                                            , this.m_objViewer.dtpReportDate1.Value.ToString("yyyy-MM-dd HH:mm:ss")
                                            , this.m_objViewer.dtpReportDate2.Value.ToString("yyyy-MM-dd HH:mm:ss")
                                            , this.m_objViewer.cbUploadState.SelectedIndex
                                            , out dtResult);
            }, null);
            m_dtResult = dtResult;
            m_objViewer.dgvData.DataSource = dtResult;
        }

        /// <summary>
        /// 科室上传
        /// </summary>
        /// <param name="p_strDeptID"></param>
        /// <returns></returns>
        public string m_strUpload(string p_strDeptID)
        {
            StringBuilder dtr_st_Msg = new StringBuilder();
            try
            {
                if (m_providerUpload == null)
                    m_providerUpload = YBProjectApiProvider.Build("upload/department");
                // A null ID is treated as empty, and single quotes are doubled for the DataTable
                // filter syntax: ID A'B gives DeptID_CHR='A''B'. Only the first matching row is
                // used.
                DataRow[] rowsData = m_dtResult.Select("DeptID_CHR='" + (p_strDeptID ?? "").Replace("'", "''") + "'");
                if (rowsData.Length == 0)
                    return "并不存在DeptID=" + p_strDeptID + "的记录。";
                DataRow m_row = rowsData[0];
                string m_strDeptID = m_row["DEPTID_CHR"].ToString();
                string m_strDeptName = m_row["DEPTNAME_VCHR"].ToString();
                clsDeptUpload_request m_request = new clsDeptUpload_request();

                m_request.YLJGDM = m_providerUpload.GetOrganCode();
                m_request.YYKSDM = m_row["DEPTID_CHR"].ToString();
                m_request.YYKSMC = m_strDeptName;
                m_request.KSJC = "";
                m_request.KSJJ = m_row["BRIEFINTRODUCTION_VCHR"].ToString();
                // The same national-code column feeds both WSJDM and YBDM, with "-" as the
                // fallback passed to UtilHelper.EmptyDefault.
                m_request.WSJDM = UtilHelper.EmptyDefault(m_row["NATIONALCODE_CHR"].ToString(),"-");
                m_request.YBDM = UtilHelper.EmptyDefault(m_row["NATIONALCODE_CHR"].ToString(),"-");
                m_request.KSXZ = m_row["xz"].ToString();
                m_request.KSFLBZ = m_row["zl"].ToString();
                m_request.SM = m_row["zzlx"].ToString();

                var m_resopnsYB = m_providerUpload.Excute<clsDeptUpload_request, ResponseWithJYDetails>(m_request);
                // CODE 1 means accepted. Both branches write a history row with type "3": status 0
                // on rejection and 1 on acceptance, each with the trimmed response message. Only a
                // rejection adds a "name:message" line to the returned text.
                if (m_resopnsYB.CODE != 1)
                {
                    m_objDclMRR.m_lngSaveUploadHis(m_strDeptID, "3", 0, m_resopnsYB.MESSAGE.Trim());
                    dtr_st_Msg.AppendLine(m_strDeptName + ":" + m_resopnsYB.MESSAGE);
                }
                else
                {
                    m_objDclMRR.m_lngSaveUploadHis(m_strDeptID, "3", 1, (m_resopnsYB.MESSAGE ?? "").Trim());
                }
            }
            catch (Exception ex)
            {
                dtr_st_Msg.AppendLine(ex.Message ?? "");
                this.m_objLog.LogError(ex);
                return ex.Message;
            }
            // Trim removes the newline added by AppendLine, so an accepted upload returns "".
            return dtr_st_Msg.ToString().Trim();
        }
        /// <summary>
        /// 科室取消上传
        /// </summary>
        /// <param name="p_strDeptID"></param>
        /// <returns></returns>
        public string m_strUnUpload(string p_strDeptID)
        {
            // Set only after the platform accepts. An early return on a rejection code, or an
            // exception, leaves it false, and then the finally block deletes nothing.
            bool b = false;
            try
            {
                if (m_providerUnUpload == null)
                    m_providerUnUpload = YBProjectApiProvider.Build("cancel/department");
                clsDeptUnUpload_request m_request = new clsDeptUnUpload_request();

                var m_resopnsYB = m_providerUnUpload.Excute<clsDeptUnUpload_request, ResponseWithJYDetails>(m_request);
                if (m_resopnsYB.CODE != 1)
                {
                    return m_resopnsYB.MESSAGE;
                }
                b = true;
            }
            catch (Exception ex)
            {
                this.m_objLog.LogError(ex);
                return ex.Message;
            }
            finally
            {
                // Removes the history rows for this ID under type "3", the same type that
                // m_strUpload writes.
                if (b) m_objDclMRR.m_lngDeleteUploadHis(p_strDeptID, "3");
            }
            return string.Empty;
        }
    }
}
