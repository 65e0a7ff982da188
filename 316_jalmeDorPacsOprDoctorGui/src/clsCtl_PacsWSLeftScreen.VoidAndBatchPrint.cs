/*
 * Controller logic for the diagnosis room's main screen. It covers voiding an audited report,
 * batch printing the checked audited rows of m_dgvPatientInfo, searching cases by registration
 * number, clearing the query controls and refocusing the registration box. The methods share state
 * held on the controller: m_objViewer (the form and its CurrentVO), m_dtbResult (the last search
 * result) and the intFlat flag. Batch printing sets CurrentVO and intFlat around each
 * m_mthPrintDirect call, then restarts m_bgwSelectRecord.
 */
using System;
using jalmeDor.Pacs.Print.Gui;
using System.Data;
using System.Windows.Forms;
//windows.base.gui
using jalmeDor.Base.Gui;
//pubkit.Global
using jalmeDor.Base.Global.Info;
//pubkit.login
using jalmeDor.Base.Login;

using jalmeDor.Pacs.Base.Gui;
//pacs.object
using jalmeDor.Pacs.ValueObject;
//pacs.control
using jalmeDor.Pacs.Control.Gui;
//pubkit.utility
using jalmeDor.Pub.Utility;
//pacs.opr.file
using jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui;

using System.IO;
using System.Linq;
using System.Threading;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Pacs.Opr.Doctor.Svc;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// 诊断室主界面控制器
    /// </summary>
    public partial class clsCtl_PacsWSLeftScreen : clsController_Base
    {
        /// <summary>
        /// 获取表t_sys_setting配置标志
        /// </summary>
        /// <param name="p_strsetid_chr"></param>
        /// <param name="p_strMODULEID_CHR"></param>
        /// <param name="p_strOutResult"></param>
        /// <returns></returns>
        public long m_strGetsetstatusFromt_sys_setting(string p_strsetid_chr, string p_strMODULEID_CHR, out string p_strOutResult)
        {
            // Passes the setting id and module id straight to clsDcl_PACS and returns its code and
            // out value unchanged.
            clsDcl_PACS objPACS = new clsDcl_PACS();
            return objPACS.m_strGetsetstatusFromt_sys_setting(p_strsetid_chr, p_strMODULEID_CHR, out p_strOutResult);

        }

        /// <summary>
        /// 得到datatable中对应的行号的序号
        /// </summary>
        /// <param name="p_intDataGridViewRowIndex">eg：2</param>
        /// <returns>注：返回的序号可能会大于等于datagridview行的最大行数</returns>
        public int m_intGetDataTableIndex(int p_intDataGridViewRowIndex)
        {
            // The grid index is the fallback: if no row of m_dtbResult has the same order id, the
            // caller gets the grid index back. For example, if grid row 2 holds order "A" and
            // m_dtbResult row 5 holds "A", the result is 5.
            int iReturnRowIndex = p_intDataGridViewRowIndex;//过渡
            string strOrderID = m_objViewer.m_dgvPatientInfo["ORDER_ID_CHR", iReturnRowIndex].Value.ToString().Trim();

            // The first match wins because of the break. The grid value is trimmed, but the table
            // value is compared as stored.
            for (int i = 0, j = m_dtbResult.Rows.Count; i < j; i++)
            {
                if (m_dtbResult.Rows[i]["ORDER_ID_CHR"].ToString() == strOrderID)
                {
                    iReturnRowIndex = i;
                    break;
                }
            }

            return iReturnRowIndex;
        }

        /// <summary>
        /// 作废 
        /// </summary>
        public int m_mthCancellation()
        {
            // iRet is not assigned again anywhere below, so every path of this method returns -1.
            int iRet = -1;
            if (m_objViewer.CurrentVO != null)
            {
                // Only status 2 (audited) can be voided; any other status falls through with no
                // message.
                if (m_objViewer.CurrentVO.m_strStatus == 2)
                {
                    clsGetCurrentTime objGet = new clsGetCurrentTime();
                    // Voiding is refused while fewer than 24 hours have passed since the audit.
                    // For example, audited Monday 10:00 and now Tuesday 09:00: 10:00 Tuesday is
                    // later than 09:00, so the request is blocked.
                    if (m_objViewer.CurrentVO.m_dtAduitDate.AddHours(24) > objGet.m_dtmDateTimeNow())
                    {
                        MessageBox.Show("报告在审核24小时之后才可以作废，您的操作已经被系统禁止！");
                        return iRet;
                    }
                    
                    bool bl = false;
                    clsPublic cpublic = new clsPublic();
                    // The permission check uses the employee who verifies by password in this
                    // dialog, not the logged-in user. Cancelling the dialog leaves the report
                    // untouched.
                    frmVerifyEmpByPwd frm = new frmVerifyEmpByPwd();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        bl = cpublic.m_blnCheckPermission(frm.m_StrEmpID, "科主任");
                        if (!bl)
                        {
                            MessageBox.Show("只有科主任才能作废该报告，您的操作已经被系统禁止！");
                            return iRet;
                        }
                        // The status becomes 3 on CurrentVO before m_mthGetDataFromControls runs.
                        m_objViewer.CurrentVO.m_strStatus = 3;
                        m_mthGetDataFromControls();
                    }
                }
            }
            else
            {
                // Reached only when no report is current (CurrentVO is null).
                MessageBox.Show("请先审核!");
            }

            return iRet;
        }

        /// <summary>
        /// 在未关闭非指征或发生超过一天的报告状态下可重新发送。
        /// 1.检查医生部分的报告内容对应的节点全部清空
        /// 2.检查医生标识对应的节点全部清空
        /// 3.检查医生诊断意见对应的节点全部清空
        /// 4.审核医生部分对应的节点全部清空
        /// 5.确诊医生部分对应的节点全部清空
        /// </summary>
        /// <param name="p_strOrderIDNew">检查号</param>
        /// <param name="p_strOrderID">原检查号</param>
        /// <param name="p_strMODIFY_DAT">审核日期</param>
        /// <param name="p_strMODIFY_DATNew">重发后的检查日期</param>
        /// <returns></returns>
        public Int64 m_lngReuseImageReport(out string p_strOrderIDNew,
                                                  string p_strOrderID,
                                                  string p_strMODIFY_DAT,
                                                  out string p_strMODIFY_DATNew)
        {
            string p_strRetMessage = "";
            p_strOrderIDNew = "";
            p_strMODIFY_DATNew = "";

            return -1;
        }

        #region 批量更新打印状态 为了正确的挑出RIS明确提示当前状态为召回的数据
        /// <summary>
        /// Sends the report id and new print status to the image-report service through a fresh
        /// proxy, and returns the service's count.
        /// </summary>
        internal long m_mthUpdateReportPrintStatus(string p_strReportID, int p_intStatus)
        {
            long num = 0L;
            Inf_clsImageReport obj = clsServiceProxyFactory.Create<Inf_clsImageReport>();
            // The update is scoped to the current hjalriria.
            num = obj.m_lngUpdatePrintStatus(p_strReportID, p_intStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return num;
        }
        #endregion


        /// <summary>
        /// 批量打印 用于检查流程包括生成摄影片和报告单，报告单进行审核
        /// </summary>
        public void m_mthBatchPrintReport()
        {
            // Collects the grid rows whose checkbox cell holds true; a null cell counts as
            // unchecked.
            var rows = m_objViewer.m_dgvPatientInfo.Rows.Cast<DataGridViewRow>().Where(row => { return row.Cells["colCheckBox"].Value != null && (bool)row.Cells["colCheckBox"].Value == true; }).ToList();
            if (rows != null && rows.Count > 0)
            {
                //非已审核记录都剔除
                var exists = rows.Where(row => { return row.Cells["colEditStatus"].Value.ToString() != "2"; }).ToList();//返回未审核的记录
                // A single unaudited row among the checked ones cancels the whole batch, and
                // nothing is printed. For example, checked rows with statuses 2, 2 and 1 produce
                // the message only.
                if (exists.Count > 0)
                {
                    MessageBox.Show("选中的记录中存在未审核的记录.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // Re-selects the audited rows. After the check above, this is the same set as
                    // rows.
                    exists = rows.Where(row => { return row.Cells["colEditStatus"].Value.ToString() == "2"; }).ToList();//返回已审核的记录

                    // The delegate runs under the wait form. Report info for each row is loaded
                    // inside the loop, while the viewer update and the print run through
                    // o.Context.Send.
                    WaittingUI.WaittingForWork(o =>
                    {
                        for (int i = 0; i < exists.Count; i++)
                        {
                            // The position is shown one-based, e.g. "共3项，正在打印第1项" for the first of
                            // three.
                            o.UpdateMessage(string.Format("共{0}项，正在打印第{1}项，请稍等片刻...", exists.Count, i + 1));//更新提示信息

                            string strOrderID = exists[i].Cells["ORDER_ID_CHR"].Value.ToString();//检查号
                            clsImageReportInfo entity = m_objGetReportInfo(strOrderID);

                            o.Context.Send(obj =>
                            {
                                //执行打印
                                intFlat = 1;//跳过审核的验证
                                try
                                {
                                    // CurrentVO is replaced for each printed row, so after the
                                    // batch it holds the last report handled.
                                    m_objViewer.CurrentVO = entity; //给当前选中项赋值
                                    m_mthPrintDirect();    //执行打印
                                }
                                catch (Exception ex)
                                {
                                    clsLogText objLogError = new clsLogText();
                                    objLogError.LogError(ex);
                                }
                                finally
                                {
                                    // intFlat is reset even when printing throws, so the audit
                                    // check applies again to later single prints.
                                    intFlat = 0;//还原逻辑
                                }
                            }, null);
                            Thread.Sleep(50);//不要间隔太短，否则打印二次丢失！
                        }
                    }, null, "系统提示", "正在查询中，请稍等片刻...");

                    // The record search is restarted to reload the grid after printing. It is
                    // skipped while the worker is busy, because RunWorkerAsync on a running
                    // BackgroundWorker throws InvalidOperationException.
                    if (!m_objViewer.m_bgwSelectRecord.IsBusy)
                    {
                        m_objViewer.m_bgwSelectRecord.RunWorkerAsync();
                    }
                }
            }
            else
            {
                MessageBox.Show("没有勾选需要打印的记录，请勾选后再打印.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// 检索病例
        /// </summary>
        public DataTable m_mthSelectRegNO(string p_strRegNO)
        {
            // m_dtbResult is cleared first. A blank or whitespace registration number, or a failed
            // query, therefore returns null and leaves the shared table null for
            // m_intGetDataTableIndex.
            m_dtbResult = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strRegNO))
                {
                    // The returned code is ignored; the result comes only from the out table.
                    var res = m_objDomain.m_lngGetPacsRptRecordByRegNO(p_strRegNO, out m_dtbResult);

                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller sees null.
                clsLogText objLogError = new clsLogText();
                objLogError.LogError(ex.ToString());
            }

            return m_dtbResult;
        }

        /// <summary>
        /// 清除查询条件
        /// </summary>
        public void m_mthCleanQueryCriteria()
        {
            // All resets run in one try block, so an exception part way through stops the
            // remaining controls from being cleared.
            try
            {
                m_objViewer.m_txtPatientID.Text = "";
                m_objViewer.m_txtPatientName.Text = "";
                // SelectedIndex -1 leaves the combo box with no selection.
                m_objViewer.m_cboSex.SelectedIndex = -1;
                m_objViewer.m_txtInpatientID.Text = "";
                m_objViewer.m_txtImageNo.Text = "";
                if (true)
                {
                    // For the check-part box and the doctor and department controls below, both
                    // Text and SelectedText are blanked.
                    var _with2 = m_objViewer.m_cboCheckPart;
                    _with2.Text = "";
                    _with2.SelectedText = "";
                }
                m_objViewer.m_txtEXAMINEDESCNew.Text = "";

                m_objViewer.m_txtDiseaseType.Text = "";
                m_objViewer.m_cboReportState.SelectedIndex = -1;
                m_objViewer.m_cboPatientFrom.SelectedIndex = -1;
                m_objViewer.m_cboImageType.SelectedIndex = -1;
                m_objViewer.cboReportFrom.SelectedIndex = -1;
                if (true)
                {
                    var _with3 = m_objViewer.m_ctlSendDoctor;
                    _with3.Text = "";
                    _with3.SelectedText = "";
                }
                if (true)
                {
                    var _with4 = m_objViewer.m_ctlReportDoctor;
                    _with4.Text = "";
                    _with4.SelectedText = "";
                }
                if (true)
                {
                    var _with5 = m_objViewer.m_ctlConfirmtDoctor;
                    _with5.Text = "";
                    _with5.SelectedText = "";
                }
                if (true)
                {
                    var _with6 = m_objViewer.m_ctlSignDoctor;
                    _with6.Text = "";
                    _with6.SelectedText = "";
                }
                if (true)
                {
                    var _with7 = m_objViewer.m_ctbDept;
                    _with7.Text = "";
                    _with7.SelectedText = "";
                }

                // Unchecks the date filter, so the date range no longer restricts the next query.
                m_objViewer.m_chkCheckDate.Checked = false;
            }
            catch (Exception ex)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 登记号信息框获取光标
        /// </summary>
        public void m_mthRegNOFocus()
        {
            try
            {
                // The box is cleared and focused only when m_blnSelectRegNO is set; otherwise the
                // method does nothing.
                if (m_blnSelectRegNO == true)
                {
                    m_objViewer.m_txtRegisterNO.Text = "";
                    m_objViewer.m_txtRegisterNO.Focus();
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError(ex.ToString());
            }
        }
    }
}
