/*
 * Drives the report-writing workflow of the left-hand PACS screen: it sets which buttons and text
 * boxes are usable for the loaded report's status, and it runs save, submit, audit and retract
 * (退审) against the domain object. Every action reads m_objViewer.CurrentVO and the report number
 * in m_txtRptID, writes the new status back into CurrentVO only when the domain call succeeds, and
 * ends in a finally block that disables its own button and then calls m_mthSetFunctionBtn. That
 * call resets all controls from the updated status. The auditor used by retract, and by audit
 * under one setting value, is the key/value pair in AduitLabel. That pair is filled by
 * m_mthSubmitLogin through the password dialog and cleared by m_mthQuitLogin or by a failed login.
 * Exceptions are written to the text log through clsLogText and never shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using jalmeDor.Pacs.Base.Gui;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using System.Threading.Tasks;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// 类名：报告书写左边界面控制器
    /// 功能描述：Pacs界面的控制类
    /// </summary>
    public partial class clsCtl_PacsWSLeftScreen : clsController_Base
    {
        #region 加载报告信息方法  NEWADD

        /// <summary>
        /// Resets every report button and editor from CurrentVO.m_strStatus, which is compared as a
        /// number despite its name. It is the common last step after save, submit, audit and
        /// retract. Status 4 is the value m_mthRetractReport writes after a successful 退审. A status
        /// outside -1..4 matches no branch, so the controls keep their previous state, while the
        /// grid refresh at the end still runs.
        /// </summary>
        public void m_mthSetFunctionBtn()
        {
            // Any exception, including one from the permission checks, is only logged, so the
            // controls may be left partly updated.
            try
            {
                // With no report loaded nothing is changed, so a button that a caller just
                // disabled stays disabled.
                if (m_objViewer.CurrentVO != null)
                {
                    // One permission helper serves the checks in the status 1 and status 2
                    // branches.
                    clsPublic objPulict = new clsPublic();

                    //状态 -1 初始化新报告 0 报告建立（新加载报告）1 报告提交 2 报告审核 3 报告撤销
                    if (m_objViewer.CurrentVO.m_strStatus == -1)
                    {
                        // Status -1 is a new, unsaved report. It can be saved but not submitted,
                        // and it has nothing to print yet.
                        m_mthSetReadOnly(false);
                        m_objViewer.m_btnTechnician.Enabled = true;
                        m_objViewer.m_btnRptSave.Enabled = true;
                        m_objViewer.m_btnRptSubmit.Enabled = false;
                        m_objViewer.m_btnRptAudit.Enabled = false;
                        m_objViewer.m_btnRptPrint.Enabled = false;
                        m_objViewer.m_btnRptPreview.Enabled = false;

                        m_objViewer.m_btnRptReject.Enabled = false;
                        m_objViewer.m_btnRptCancel.Enabled = false;

                        //设置所见内容为可编辑状态
                        m_objViewer.m_txtExamineDesc.Enabled = true;
                        m_objViewer.m_txtExaminePrompt.Enabled = true;

                        m_objViewer.m_txtLayerThickness.ReadOnly = false;
                        m_objViewer.m_txtLayerDistance.ReadOnly = false;

                        m_objViewer.m_chkNegative.Checked = false;
                        m_objViewer.m_chkPositive.Checked = false;

                        // In this state the editors are stamped with the report doctor whoever is
                        // logged in, unlike states 0, 1, 3 and 4, which compare the login with the
                        // report doctor first. An empty ID or name leaves the editor's previous
                        // value in place.
                        if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strReportDoctorID))
                        {
                            m_objViewer.m_txtExamineDesc.m_StrUserID = m_objViewer.CurrentVO.m_strReportDoctorID;
                            m_objViewer.m_txtExaminePrompt.m_StrUserID = m_objViewer.CurrentVO.m_strReportDoctorID;
                        }

                        if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strReportDoctorName))
                        {
                            m_objViewer.m_txtExamineDesc.m_StrUserName = m_objViewer.CurrentVO.m_strReportDoctorName;
                            m_objViewer.m_txtExaminePrompt.m_StrUserName = m_objViewer.CurrentVO.m_strReportDoctorName;
                        }

                        // Together with the black colour below, this marks the author's own edits,
                        // as opposed to the red used for other users in the later branches.
                        m_objViewer.m_txtExamineDesc.m_BlnCanModifyLast = true;
                        m_objViewer.m_txtExaminePrompt.m_BlnCanModifyLast = true;

                        this.m_mthSetRichTextModifyColor(m_objViewer, Color.Black);
                    }
                    else if (m_objViewer.CurrentVO.m_strStatus == 0)
                    {
                        // Status 0 is a saved report. It can be saved again or submitted, and
                        // auditing stays off until it has been submitted.
                        m_mthSetReadOnly(false);
                        m_objViewer.m_btnTechnician.Enabled = true;
                        m_objViewer.m_btnRptSave.Enabled = true;
                        m_objViewer.m_btnRptSubmit.Enabled = true;
                        m_objViewer.m_btnRptAudit.Enabled = false;
                        m_objViewer.m_btnRptPrint.Enabled = false;
                        m_objViewer.m_btnRptPreview.Enabled = false;

                        m_objViewer.m_btnRptReject.Enabled = false;
                        m_objViewer.m_btnRptCancel.Enabled = false;

                        m_objViewer.m_txtExamineDesc.Enabled = true;
                        m_objViewer.m_txtExaminePrompt.Enabled = true;

                        m_objViewer.m_txtLayerThickness.ReadOnly = false;
                        m_objViewer.m_txtLayerDistance.ReadOnly = false;
                        //编辑人是当前书写人，解除修改保护
                        if (m_objViewer.LoginInfo.m_strEmpID == m_objViewer.CurrentVO.m_strReportDoctorID)
                        {
                            if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strReportDoctorID))
                            {
                                m_objViewer.m_txtExamineDesc.m_StrUserID = m_objViewer.CurrentVO.m_strReportDoctorID;
                                m_objViewer.m_txtExaminePrompt.m_StrUserID = m_objViewer.CurrentVO.m_strReportDoctorID;
                            }

                            if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strReportDoctorName))
                            {
                                m_objViewer.m_txtExamineDesc.m_StrUserName = m_objViewer.CurrentVO.m_strReportDoctorName;
                                m_objViewer.m_txtExaminePrompt.m_StrUserName = m_objViewer.CurrentVO.m_strReportDoctorName;
                            }

                            m_objViewer.m_txtExamineDesc.m_BlnCanModifyLast = true;
                            m_objViewer.m_txtExaminePrompt.m_BlnCanModifyLast = true;
                            this.m_mthSetRichTextModifyColor(m_objViewer, Color.Black);
                        }
                        else
                        {
                            //否则设置当前编辑人为非书写人，并设置颜色
                            m_objViewer.m_txtExamineDesc.m_StrUserID = m_objViewer.LoginInfo.m_strEmpID;
                            m_objViewer.m_txtExamineDesc.m_StrUserName = m_objViewer.LoginInfo.m_strEmpName;
                            m_objViewer.m_txtExaminePrompt.m_StrUserID = m_objViewer.LoginInfo.m_strEmpID;
                            m_objViewer.m_txtExaminePrompt.m_StrUserName = m_objViewer.LoginInfo.m_strEmpName;

                            this.m_mthSetRichTextModifyColor(m_objViewer, Color.Red);
                        }
                    }
                    else if (m_objViewer.CurrentVO.m_strStatus == 1)
                    {
                        // Status 1 is a submitted report. Saving, submitting and the technician
                        // choice are closed, and only auditing is offered.
                        m_mthSetReadOnly(false);
                        m_objViewer.m_btnTechnician.Enabled = false;
                        m_objViewer.m_btnRptSave.Enabled = false;
                        m_objViewer.m_btnRptSubmit.Enabled = false;
                        m_objViewer.m_btnRptAudit.Enabled = true;

                        // Audit stays enabled if the user holds either permission, 影像审核 or 科主任. It
                        // is disabled only when both checks fail.
                        if (!objPulict.m_blnCheckPermission(this.m_objViewer.LoginInfo.m_strEmpID, "影像审核")
                            && !objPulict.m_blnCheckPermission(this.m_objViewer.LoginInfo.m_strEmpID, "科主任"))
                        {
                            m_objViewer.m_btnRptAudit.Enabled = false;//审核
                        }

                        m_objViewer.m_btnRptPrint.Enabled = false;
                        m_objViewer.m_btnRptPreview.Enabled = false;

                        m_objViewer.m_btnRptReject.Enabled = false;
                        m_objViewer.m_btnRptCancel.Enabled = false;

                        m_objViewer.m_txtExamineDesc.Enabled = true;
                        m_objViewer.m_txtExaminePrompt.Enabled = true;
                        if (m_objViewer.LoginInfo.m_strEmpID == m_objViewer.CurrentVO.m_strReportDoctorID)
                        {
                            if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strReportDoctorID))
                            {
                                m_objViewer.m_txtExamineDesc.m_StrUserID = m_objViewer.CurrentVO.m_strReportDoctorID;
                                m_objViewer.m_txtExaminePrompt.m_StrUserID = m_objViewer.CurrentVO.m_strReportDoctorID;
                            }

                            if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strReportDoctorName))
                            {
                                m_objViewer.m_txtExamineDesc.m_StrUserName = m_objViewer.CurrentVO.m_strReportDoctorName;
                                m_objViewer.m_txtExaminePrompt.m_StrUserName = m_objViewer.CurrentVO.m_strReportDoctorName;
                            }

                            m_objViewer.m_txtExamineDesc.m_BlnCanModifyLast = true;
                            m_objViewer.m_txtExaminePrompt.m_BlnCanModifyLast = true;
                            this.m_mthSetRichTextModifyColor(m_objViewer, Color.Black);
                        }
                        else
                        {
                            m_objViewer.m_txtExamineDesc.m_StrUserID = m_objViewer.LoginInfo.m_strEmpID;
                            m_objViewer.m_txtExamineDesc.m_StrUserName = m_objViewer.LoginInfo.m_strEmpName;
                            m_objViewer.m_txtExaminePrompt.m_StrUserID = m_objViewer.LoginInfo.m_strEmpID;
                            m_objViewer.m_txtExaminePrompt.m_StrUserName = m_objViewer.LoginInfo.m_strEmpName;
                            this.m_mthSetRichTextModifyColor(m_objViewer, Color.Red);
                        }
                    }
                    else if (m_objViewer.CurrentVO.m_strStatus == 2)
                    {
                        // Status 2 is an audited report. The whole form goes read-only, printing
                        // and preview open, and both editors and both date pickers are disabled.
                        // Only this branch touches the date pickers.
                        m_mthSetReadOnly(true);
                        m_objViewer.m_btnTechnician.Enabled = false;
                        m_objViewer.m_btnRptSave.Enabled = false;
                        m_objViewer.m_btnRptSubmit.Enabled = false;
                        m_objViewer.m_btnRptAudit.Enabled = false;
                        m_objViewer.m_btnRptPrint.Enabled = true;
                        m_objViewer.m_btnRptPreview.Enabled = true;

                        m_objViewer.m_btnRptReject.Enabled = true;//退审按钮可以访问
                        m_objViewer.m_btnRptCancel.Enabled = true;//作废按钮可以访问

                        // Same either-permission rule as in status 1: a user with neither
                        // permission cannot reject or void an audited report.
                        if (!objPulict.m_blnCheckPermission(this.m_objViewer.LoginInfo.m_strEmpID, "影像审核")
                            && !objPulict.m_blnCheckPermission(this.m_objViewer.LoginInfo.m_strEmpID, "科主任"))
                        {
                            m_objViewer.m_btnRptReject.Enabled = false;//退审按钮没有权限
                            m_objViewer.m_btnRptCancel.Enabled = false;//作废按钮没有权限
                        }

                        m_objViewer.m_txtExamineDesc.Enabled = false;
                        m_objViewer.m_txtExaminePrompt.Enabled = false;
                        m_objViewer.m_txtExamineDesc.Focus();
                        m_objViewer.m_dtpRptDate.Enabled = false;
                        m_objViewer.m_dtpAduitDate.Enabled = false;
                    }
                    else if (m_objViewer.CurrentVO.m_strStatus == 3)
                    {
                        // Status 3 allows saving only. Submit, audit, print and the technician
                        // choice stay closed, while the editors remain writable with the same
                        // author and non-author stamping as before.
                        m_mthSetReadOnly(false);
                        m_objViewer.m_btnTechnician.Enabled = false;
                        m_objViewer.m_btnRptSave.Enabled = true;
                        m_objViewer.m_btnRptSubmit.Enabled = false;
                        m_objViewer.m_btnRptAudit.Enabled = false;
                        m_objViewer.m_btnRptPrint.Enabled = false;
                        m_objViewer.m_btnRptPreview.Enabled = false;

                        m_objViewer.m_btnRptReject.Enabled = false;
                        m_objViewer.m_btnRptCancel.Enabled = false;

                        m_objViewer.m_txtExamineDesc.Enabled = true;
                        m_objViewer.m_txtExaminePrompt.Enabled = true;
                        //书写者是当前登录医生的话
                        if (m_objViewer.LoginInfo.m_strEmpID == m_objViewer.CurrentVO.m_strReportDoctorID)
                        {
                            if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strReportDoctorID))
                            {
                                m_objViewer.m_txtExamineDesc.m_StrUserID = m_objViewer.CurrentVO.m_strReportDoctorID;
                                m_objViewer.m_txtExaminePrompt.m_StrUserID = m_objViewer.CurrentVO.m_strReportDoctorID;
                            }

                            if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strReportDoctorName))
                            {
                                m_objViewer.m_txtExamineDesc.m_StrUserName = m_objViewer.CurrentVO.m_strReportDoctorName;
                                m_objViewer.m_txtExaminePrompt.m_StrUserName = m_objViewer.CurrentVO.m_strReportDoctorName;
                            }

                            m_objViewer.m_txtExamineDesc.m_BlnCanModifyLast = true;
                            m_objViewer.m_txtExaminePrompt.m_BlnCanModifyLast = true;
                            this.m_mthSetRichTextModifyColor(m_objViewer, Color.Black);
                        }
                        else
                        {
                            m_objViewer.m_txtExamineDesc.m_StrUserID = m_objViewer.LoginInfo.m_strEmpID;
                            m_objViewer.m_txtExamineDesc.m_StrUserName = m_objViewer.LoginInfo.m_strEmpName;
                            m_objViewer.m_txtExaminePrompt.m_StrUserID = m_objViewer.LoginInfo.m_strEmpID;
                            m_objViewer.m_txtExaminePrompt.m_StrUserName = m_objViewer.LoginInfo.m_strEmpName;
                            this.m_mthSetRichTextModifyColor(m_objViewer, Color.Red);
                        }
                    }
                    else if (m_objViewer.CurrentVO.m_strStatus == 4)
                    {
                        // Status 4 (set by a successful 退审) opens both save and audit. Unlike
                        // status 1, audit here is not limited by the permission check, although
                        // m_mthAduitReport still checks the auditor's role.
                        m_mthSetReadOnly(false);
                        m_objViewer.m_btnTechnician.Enabled = false;
                        m_objViewer.m_btnRptSave.Enabled = true;
                        m_objViewer.m_btnRptSubmit.Enabled = false;
                        m_objViewer.m_btnRptAudit.Enabled = true;
                        m_objViewer.m_btnRptPrint.Enabled = false;
                        m_objViewer.m_btnRptPreview.Enabled = false;
                        m_objViewer.m_btnRptReject.Enabled = false;
                        m_objViewer.m_btnRptCancel.Enabled = false;

                        m_objViewer.m_txtExamineDesc.Enabled = true;
                        m_objViewer.m_txtExaminePrompt.Enabled = true;
                        if (m_objViewer.LoginInfo.m_strEmpID == m_objViewer.CurrentVO.m_strReportDoctorID)
                        {
                            if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strReportDoctorID))
                            {
                                m_objViewer.m_txtExamineDesc.m_StrUserID = m_objViewer.CurrentVO.m_strReportDoctorID;
                                m_objViewer.m_txtExaminePrompt.m_StrUserID = m_objViewer.CurrentVO.m_strReportDoctorID;
                            }

                            if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strReportDoctorName))
                            {
                                m_objViewer.m_txtExamineDesc.m_StrUserName = m_objViewer.CurrentVO.m_strReportDoctorName;
                                m_objViewer.m_txtExaminePrompt.m_StrUserName = m_objViewer.CurrentVO.m_strReportDoctorName;
                            }

                            m_objViewer.m_txtExamineDesc.m_BlnCanModifyLast = true;
                            m_objViewer.m_txtExaminePrompt.m_BlnCanModifyLast = true;
                            this.m_mthSetRichTextModifyColor(m_objViewer, Color.Black);
                        }
                        else
                        {
                            m_objViewer.m_txtExamineDesc.m_StrUserID = m_objViewer.LoginInfo.m_strEmpID;
                            m_objViewer.m_txtExamineDesc.m_StrUserName = m_objViewer.LoginInfo.m_strEmpName;
                            m_objViewer.m_txtExaminePrompt.m_StrUserID = m_objViewer.LoginInfo.m_strEmpID;
                            m_objViewer.m_txtExaminePrompt.m_StrUserName = m_objViewer.LoginInfo.m_strEmpName;
                            this.m_mthSetRichTextModifyColor(m_objViewer, Color.Red);
                        }
                    }

                    // The patient-grid update runs on a thread-pool task, so this method returns
                    // without waiting. An exception thrown inside the task is outside the
                    // surrounding try and is not logged by its catch.
                    Task.Factory.StartNew(() =>
                    {
                        // The order ID and status are read when the task runs, not when it is
                        // queued, so a CurrentVO change in between is what the grid sees.
                        m_objDgvControlInvoke(m_objViewer.m_dgvPatientInfo, m_objViewer.CurrentVO.m_strOrderID, m_objViewer.CurrentVO.m_strStatus);
                    });
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp.ToString());
            }
        }

        #endregion

        #region 报告书写界面-按钮单击方法  NEWADD

        /// <summary>
        /// 提交审核人
        /// </summary>
        public void m_mthSubmitLogin()
        {
            // When an auditor is already held, the user must confirm before the login dialog
            // opens. Answering No keeps the current auditor.
            try
            {
                // Key is the auditor's employee ID and Value is the name. Both must be non-blank
                // to count as logged in; an empty pair means nobody is logged in.
                var aduitLogin = m_objViewer.AduitLabel;
                if (!string.IsNullOrWhiteSpace(aduitLogin.Key)
                    && !string.IsNullOrWhiteSpace(aduitLogin.Value))
                {
                    if (MessageBox.Show($"当前审核医师[{aduitLogin.Value}]已经登录，是否重新登录", "登录", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    m_mthShowLoginDialog(); //启动重新登录界面
                }
                else
                {
                    m_mthShowLoginDialog(); //启动重新登录界面
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp.ToString());
            }
        }

        /// <summary>
        /// Opens the password verification dialog and, on OK, makes the verified employee the
        /// auditor only if m_blnAduitRole accepts them.
        /// </summary>
        private void m_mthShowLoginDialog()
        {
            try
            {
                //重新登录
                var dialog = new jalmeDor.Base.Login.frmVerifyEmpByPwd();
                // Cancelling, or returning OK with a blank employee ID, leaves AduitLabel and the
                // audit controls unchanged.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (!string.IsNullOrWhiteSpace(dialog.m_StrEmpID))
                {
                    if (m_objViewer.m_blnAduitRole(dialog.m_StrEmpID))
                    {
                        m_objViewer.AduitLabel = new KeyValuePair<string, string>(dialog.m_StrEmpID, dialog.m_StrEmpName);
                        m_objViewer.m_mthSetAduitEnable(dialog.m_StrEmpID);
                    }
                    else
                    {
                        // A verified user without the audit role clears any auditor who was logged
                        // in before. A failed re-login therefore ends in an empty label, not the
                        // previous auditor.
                        m_objViewer.AduitLabel = new KeyValuePair<string, string>("", "");
                        m_objViewer.m_mthSetAduitEnable("");

                        MessageBox.Show("登录人员没有审核权限", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp.ToString());
            }
        }

        /// <summary>
        /// 退出审核人
        /// </summary>
        public void m_mthQuitLogin()
        {
            // Clears the auditor the same way a failed role check does. After this, retract always
            // reports missing permission, and audit does too unless the setting read in
            // m_mthAduitReport takes the global login instead. Unlike the other actions, it has no
            // try/catch.
            m_objViewer.AduitLabel = new KeyValuePair<string, string>("", "");
            m_objViewer.m_mthSetAduitEnable("");
        }

        /// <summary>
        /// 保存报告
        /// </summary>
        public void m_mthSaveReport()
        {
            // The finally block runs even on the early return below, but m_mthSetFunctionBtn does
            // nothing without a report, so the save button ends up disabled.
            try
            {
                if (m_objViewer.CurrentVO != null)
                {
                    // The boolean result of the save is not used here. Whatever the outcome, the
                    // buttons are recomputed from the unchanged status.
                    m_mthSaveReportData();
                }
                else
                {
                    MessageBox.Show("当前病人报告记录为空，保存报告前请先选择加载病人报告记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp.ToString());
            }
            finally
            {
                // The save button is disabled first, and then m_mthSetFunctionBtn turns it on
                // again if the current status allows saving, for example status 0 or 3.
                m_objBtnControlInvoke(m_objViewer.m_btnRptSave, false);
                m_mthSetFunctionBtn();
            }
        }

        /// <summary>
        /// 提交报告
        /// </summary>
        public void m_mthSubmitReport()
        {
            // Submission takes three steps in order: require a technician, save the form, then ask
            // the domain to submit the saved report number.
            try
            {
                if (m_objViewer.CurrentVO != null)
                {
                    // Without a technician name nothing is saved or submitted. Yes opens the
                    // technician picker, but the method still returns, so the user must press
                    // submit again.
                    if (string.IsNullOrWhiteSpace(m_objViewer.m_txtTechnicianName.Text.Trim()))
                    {
                        DialogResult result = MessageBox.Show("提交报告前，请先填写技师信息！是否填写？", "提交", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            m_mthSelectTechnician();
                        }
                        return;
                    }

                    // The report number is read before saving. If it is empty at that moment the
                    // save still runs, because it comes first in the condition, but the submit
                    // call is skipped.
                    string strRptID = m_objViewer.m_txtRptID.Text.Trim();
                    if (m_mthSaveReportData() && !string.IsNullOrWhiteSpace(strRptID))
                    {
                        // A result above zero counts as success. Zero or a negative value leaves
                        // the status as it was, with no message.
                        long lngRes = m_objDomain.m_lngSubmitReportData(strRptID);//提交报告
                        if (lngRes > 0)
                        {
                            // Only a new (-1) or saved (0) report moves to submitted (1).
                            // Submitting from status 3 or 4 saves and calls the domain but leaves
                            // the local status as it was.
                            if (m_objViewer.CurrentVO.m_strStatus == -1 || m_objViewer.CurrentVO.m_strStatus == 0)
                            {
                                m_objViewer.CurrentVO.m_strStatus = 1;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("当前病人报告记录为空，保存报告前请先选择加载病人报告记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp.ToString());
            }
            finally
            {
                // The status that was just set decides the button layout: after a successful
                // submit from 0, status 1 disables save and submit and offers audit to users with
                // permission.
                m_objBtnControlInvoke(m_objViewer.m_btnRptSubmit, false);
                m_mthSetFunctionBtn();
            }

        }

        /// <summary>
        /// 报告审核
        /// </summary>
        public void m_mthAduitReport()
        {
            try
            {
                // The report number must be present before any auditor or status check, so an
                // unsaved report is rejected at once.
                if (string.IsNullOrWhiteSpace(m_objViewer.m_txtRptID.Text.Trim()))
                {
                    MessageBox.Show("请先提交报告再进行审核！");
                    return;
                }


                // The auditor's ID and name come from one of two places, depending on the system
                // setting read just below.
                string strAduitDocID = string.Empty;//审核医生工号
                string strAduitDocName = string.Empty;//审核医生姓名

                //判定是否启用审核确认单
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("7005", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "0")
                {
                    //科主任开启"提交审核医生为登录在系统上的科主任"
                    strAduitDocID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                    strAduitDocName = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                }
                else
                {
                    //强行启动审核人员登录选择
                    strAduitDocID = m_objViewer.AduitLabel.Key;
                    strAduitDocName = m_objViewer.AduitLabel.Value;
                }

                // The blank checks and the role check apply to whichever source was chosen. When
                // the global login is used, that user still needs the audit role.
                if (!string.IsNullOrWhiteSpace(strAduitDocID)
                    && !string.IsNullOrWhiteSpace(strAduitDocName)
                    && m_objViewer.m_blnAduitRole(strAduitDocID))
                {
                    // With no report loaded the method ends silently. The finally block still
                    // disables the audit button, and the refresh leaves it so.
                    if (m_objViewer.CurrentVO != null)
                    {
                        switch (m_objViewer.CurrentVO.m_strStatus)
                        {
                            // New or saved reports must be submitted first.
                            case -1:
                            case 0:
                                MessageBox.Show("请先提交报告再进行审核!", "审核", MessageBoxButtons.OK);
                                return;
                            // An already audited report is not audited again. The message names
                            // the earlier auditor when CurrentVO holds one.
                            case 2:
                                string aduitDoctorName = m_objViewer.CurrentVO.m_strAduitDoctorName;

                                if (string.IsNullOrWhiteSpace(aduitDoctorName))
                                {
                                    MessageBox.Show("当前报告为已审核状态，请确认!", "审核", MessageBoxButtons.OK);
                                }
                                else
                                {
                                    MessageBox.Show($"当前报告为已审核状态，审核医师[{aduitDoctorName}]", "审核", MessageBoxButtons.OK);
                                }
                                return;
                            case 3:
                                MessageBox.Show("当前报告为作废状态，无法进行审核，请确认!", "审核", MessageBoxButtons.OK);
                                return;
                            // Submitted (1) and retracted (4) reports are the only states that
                            // reach the domain audit call.
                            case 1:
                            case 4:
                                string strRptID = m_objViewer.m_txtRptID.Text.Trim();
                                string strOrderID = m_objViewer.CurrentVO.m_strOrderID;
                                // This repeats the empty-number check after trimming. The order
                                // number must also be present, because the audit call takes both.
                                if (string.IsNullOrWhiteSpace(strRptID))
                                {
                                    MessageBox.Show("当前报告单号无效，无法进行审核，请确认!", "审核", MessageBoxButtons.OK);
                                    return;
                                }

                                if (string.IsNullOrWhiteSpace(strOrderID))
                                {
                                    MessageBox.Show("当前登记单号无效，无法进行审核，请确认!", "审核", MessageBoxButtons.OK);
                                    return;
                                }

                                // The local report is changed only when the domain audit succeeds.
                                // A failure leaves the status at 1 or 4 and shows no message.
                                if (m_mthAduitReportData(strRptID, strOrderID, strAduitDocID, strAduitDocName))
                                {
                                    m_objViewer.CurrentVO.m_strStatus = 2;
                                    m_objViewer.CurrentVO.m_strAduitDoctorName = strAduitDocName;
                                    m_objViewer.CurrentVO.m_strAduitDoctorID = strAduitDocID;
                                    // The audit time is the viewer's NowDate, not DateTime.Now, so
                                    // it follows the same clock as the rest of the screen.
                                    m_objViewer.CurrentVO.m_dtAduitDate = m_objViewer.NowDate;

                                    //用于判定是否可以退审
                                    m_objViewer.m_txtAduitDoctor.Text = strAduitDocName;//报告审核医师
                                    // The name goes into the audit doctor box and the ID into its
                                    // Tag. The comment above says this is what later decides
                                    // whether 退审 is allowed.
                                    m_objViewer.m_txtAduitDoctor.Tag = strAduitDocID;

                                    //提示数据上传互认平台信息
                                    var textv = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7086", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                    // The mutual-recognition upload prompt appears only when this
                                    // setting is exactly "1". Any other value, including an empty
                                    // one, skips the upload step and the label refresh.
                                    if (textv == "1")
                                    {
                                        var dr = UCMessageBoxEx.Show("报告审核成功。将当前检查记录上传到互认平台？", "提示", MessageBoxButtons.OKCancel);

                                        if (dr == DialogResult.OK)
                                        {
                                            // The form is read back into the report data before
                                            // the print data is built, so the upload confirmation
                                            // works from what is on screen.
                                            m_mthGetDataFromControls();//获取信息
                                            m_mthGetPrintData(out clsImageReportPrintValue objPrintInf);


                                            //启动确认画面 进行记录上传操作
                                            var confirm = new Ins.MutualAndRecognition.PacsRis.Gui.frmRecordUploadConfirm(false);
                                            confirm.m_mthSetReport(m_objViewer.CurrentVO, objPrintInf);
                                            confirm.ShowDialog();
                                        }

                                        // The upload-status label is refreshed from the domain
                                        // whether the user chose OK or Cancel. flag alone picks
                                        // green or red, and the returned table is not used.
                                        this.m_objDomain.m_lngGetPaceRecordUploadStatus(m_objViewer.CurrentVO.m_strPatientID, out DataTable dtb, out bool flag);
                                        if (flag)
                                        {
                                            m_objViewer.label_JCJL.ForeColor = Color.Green;
                                            m_objViewer.label_JCJL.Text = "已上传互认平台";
                                        }
                                        else
                                        {
                                            m_objViewer.label_JCJL.ForeColor = Color.Red;
                                            m_objViewer.label_JCJL.Text = "未上传互认平台";
                                        }
                                    }

                                }
                                break;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请具有审核权限的医师登录后再进行审核!", "审核", MessageBoxButtons.OK);
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp.ToString());
            }
            finally
            {
                // After a successful audit, status 2 makes m_mthSetFunctionBtn lock the form and
                // enable print, preview and, for permitted users, reject and void.
                m_objBtnControlInvoke(m_objViewer.m_btnRptAudit, false);
                m_mthSetFunctionBtn();
            }
        }

        /// <summary>
        /// 报告撤回
        /// </summary>
        public void m_mthRetractReport()
        {
            try
            {
                // A retract needs a report number before anything else is checked.
                if (string.IsNullOrWhiteSpace(m_objViewer.m_txtRptID.Text.Trim()))
                {
                    MessageBox.Show("报告单号为空，请确认!");
                    return;
                }

                string strAduitDocID = string.Empty;
                string strAduitDocName = string.Empty;

                #region 读取审核信息
                // Unlike audit, retract never falls back to the global login. An auditor must have
                // been set through m_mthSubmitLogin.
                strAduitDocID = m_objViewer.AduitLabel.Key;
                strAduitDocName = m_objViewer.AduitLabel.Value;
                #endregion

                if (!string.IsNullOrWhiteSpace(strAduitDocID)
                    && !string.IsNullOrWhiteSpace(strAduitDocName)
                    && m_objViewer.m_blnAduitRole(strAduitDocID))
                {
                    if (m_objViewer.CurrentVO != null)
                    {
                        // Only audited reports (status 2) can be retracted. Every other status
                        // gets the warning below.
                        if (m_objViewer.CurrentVO.m_strStatus == 2)
                        {
                            string strAuditDoctor = m_objViewer.CurrentVO.m_strAduitDoctorName;
                            // The confirmation names the earlier auditor when one is recorded.
                            // Answering No changes nothing.
                            string msg = "当前报告为已审核状态，是否退审?";

                            if (!string.IsNullOrWhiteSpace(strAuditDoctor))
                            {
                                msg = $"当前报告为已审核状态，审核医师[{strAuditDoctor}]，是否退审?";
                            }

                            if (MessageBox.Show(msg, "退审", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // The domain sets the stored report status to 4. Only on success
                                // is CurrentVO moved to 4, which reopens save and audit in
                                // m_mthSetFunctionBtn. The auditor name and ID kept in CurrentVO
                                // are not cleared here.
                                if (m_mthEditAduitReportStatus(m_objViewer.m_txtRptID.Text.Trim(), 4))
                                {
                                    m_objViewer.CurrentVO.m_strStatus = 4;
                                    MessageTip.Show("报告退审成功!");

                                    //提示数据上传互认平台信息
                                    var textv = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7086", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                    // The same setting as in audit decides whether to offer
                                    // withdrawing the record from the mutual-recognition platform.
                                    if (textv == "1")
                                    {
                                        var dr = UCMessageBoxEx.Show("报告退审成功。将当前检查记录从互认平台撤销？", "提示", MessageBoxButtons.OKCancel);

                                        if (dr == DialogResult.OK)
                                        {
                                            m_mthGetDataFromControls();//获取信息
                                            m_mthGetPrintData(out clsImageReportPrintValue objPrintInf);

                                            //启动确认画面 进行记录上传操作
                                            var confirm = new Ins.MutualAndRecognition.PacsRis.Gui.frmRecordUploadConfirm(true);
                                            confirm.m_mthSetReport(m_objViewer.CurrentVO, objPrintInf);
                                            confirm.ShowDialog();
                                        }

                                        // As after audit, the label shows the upload state
                                        // reported by the domain whether or not the user confirmed
                                        // the withdrawal.
                                        this.m_objDomain.m_lngGetPaceRecordUploadStatus(m_objViewer.CurrentVO.m_strPatientID, out DataTable dtb, out bool flag);
                                        if (flag)
                                        {
                                            m_objViewer.label_JCJL.ForeColor = Color.Green;
                                            m_objViewer.label_JCJL.Text = "已上传互认平台";
                                        }
                                        else
                                        {
                                            m_objViewer.label_JCJL.ForeColor = Color.Red;
                                            m_objViewer.label_JCJL.Text = "未上传互认平台";
                                        }
                                    }

                                }
                                else
                                {
                                    // A failed status change keeps the report at status 2, so the
                                    // finally refresh keeps it read-only.
                                    MessageBox.Show("报告退审失败，请确认!", "退审", MessageBoxButtons.OK);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("只有已审核的报告可以进行退审，请确认!", "审核", MessageBoxButtons.OK);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请具有审核权限的医师登录后再进行退审!", "审核", MessageBoxButtons.OK);
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp.ToString());
            }
            finally
            {
                // The reject button is disabled first. m_mthSetFunctionBtn enables it again only
                // if the report is still audited (status 2) and the user holds either permission.
                m_objBtnControlInvoke(m_objViewer.m_btnRptReject, false);
                m_mthSetFunctionBtn();
            }
        }
        #endregion
    }
}
