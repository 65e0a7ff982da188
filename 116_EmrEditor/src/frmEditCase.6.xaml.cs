/*
 * Implements the case editor's toolbar actions (void and reinitialize, save, commit, print) and
 * the quality-control checks behind commit and the QC button. The handlers share the case state
 * m_objCaseInfo, the registration id m_strRegisterID, the domain object m_objDomain and the editor
 * control. Save and commit first refuse when another employee holds the exclusive lock, then ask
 * for confirmation when the patient check fails. Commit only reaches editor.m_mthCommitCaseInfo
 * when QCCheck(2) passes, while the QC button runs QCCheck(1) just to show results. Voiding runs
 * permission, archive, lock, temporary-unlock expiry and status checks in order, and any failing
 * check ends the handler before the data is reinitialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using jalmeDor.EmrEditor.Elements;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Global.Info;
using System.Data;
using jalmeDor.Pub.Utility;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Markup;
using jalmeDor.EmrEditor.Plug.PrintPreview;
using Emr.EditorValueObject;
using jalmeDor.Emr.IWcf;
using jalmeDor.EmrEditor.Plug.Print;
using jalmeDor.Base.Global.Data;
using jalmeDor.EmrEditor.ImageExt;
using Emr.CheckRoom.VO;
using jalmeDor.Emr.EditorTool.PatientDetailView;

namespace Emr.Editor
{
    /// <summary>
    /// 编辑病历页面
    /// </summary>
    public partial class frmEditCase : UserControl
    {
        #region 撤消病历

        /// <summary>
        /// 撤消病历
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZFCZ_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //检查是否具有权限
            clsEditorDomain m_objDomain = new clsEditorDomain();
            // The permission check and the later rewrite use this new local clsEditorDomain, which
            // hides the field of the same name; the archive, lock, status and log calls go through
            // this.m_objDomain, the field.
            if (!m_objDomain.m_blnIsHaveDeletePermission(m_objCaseInfo.m_strCaseID))
            {
                clsMessageBox.Show("没有作废权限！");
                return;
            }
            //检查权限之后检查病历是否已被锁定
            if (this.m_objDomain.m_lngGetSepcifyDeptArchivingOutPatient(this.m_strRegisterID) > 0)
            {
                // The archive lookup for the registration returned a positive count, so the case
                // is treated as archived and voiding stops here.
                clsMessageBox.Show("病历已被归档，请重新打开病历查看！");
                return;
            }
            // The lock lookup fills lockInfoVO only when a lock row exists, so any non-null result
            // means the case is locked and cannot be voided.
            clsEmrLock_VO lockInfoVO = null;
            this.m_objDomain.m_lngGetLockByID(
                m_objCaseInfo.m_strCaseSeqID,
                m_objCaseInfo.m_strRegsterID,
                out lockInfoVO
            );
            if (lockInfoVO != null)
            {
                clsMessageBox.Show("病历已被锁定，请重新打开病历查看！");
                return;
            }
            else
            {
                //检查临时解锁是否成功
                clsCaseUnlockTempVO tempVO = null;
                // With no lock, a temporary-unlock record may still exist; if it has expired, the
                // case is locked on the spot instead of being voided.
                this.m_objDomain.m_lngGetUnLockTempByID(m_objCaseInfo.m_strCaseSeqID, m_objCaseInfo.m_strRegsterID, out tempVO);
                if (tempVO != null)
                {
                    clsGetCurrentTime objCurrent = new clsGetCurrentTime();
                    DateTime currentTime = objCurrent.m_dtmDateTimeNow();
                    // The unlock delay is counted in days and may be fractional: an unlock at
                    // 08:00 on day 1 with m_dblUnLockDelay 1.5 expires at 20:00 on day 2, and any
                    // current time at or after that point triggers the automatic lock.
                    if (currentTime >= tempVO.m_dtmUnlockDate.AddDays(tempVO.m_dblUnLockDelay))
                    {//超时 自动锁定病例
                        clsEmrLockDomain lockDomain = new clsEmrLockDomain();
                        // The temporary-unlock record is deleted first; only when that delete
                        // reports success is a new lock row written.
                        long delLockTempRes = lockDomain.m_lngDelLockTemp(m_objCaseInfo.m_strCaseSeqID, m_objCaseInfo.m_strRegsterID);
                        if (delLockTempRes > 0)
                        {
                            string empId = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                            // The lock row stamps the current employee and the same server time
                            // used for the expiry test, with a remark saying it was locked
                            // automatically after the temporary unlock timed out.
                            clsEmrLock_VO caseLockVO = new clsEmrLock_VO()
                            {
                                m_strLockID = "",
                                m_strCaseID = m_objCaseInfo.m_strCaseID,
                                m_strCaseSeqID = m_objCaseInfo.m_strCaseSeqID,
                                m_dtmRecordDate = currentTime,
                                m_strLockEmpID = empId,
                                m_strRegsterID = m_objCaseInfo.m_strRegsterID,
                                m_strRemark = "临时解锁超时自动锁定"
                            };
                            var caseList = new List<clsEmrLock_VO>();
                            caseList.Add(caseLockVO);
                            // m_lngLockCase takes an array, so the single lock row is wrapped in a
                            // list and converted.
                            delLockTempRes = lockDomain.m_lngLockCase(caseList.ToArray());
                            // Only a successful lock ends the handler here; if the delete or the
                            // lock reports failure, execution falls through to the status check
                            // and the void can still go ahead.
                            if (delLockTempRes > 0)
                            {
                                clsMessageBox.Show("病历已被锁定，请重新打开病历查看！");
                                return;
                            }
                        }
                    }
                }
                //检查病历状态是否一致
                DataTable dtCaseStaus = new DataTable();
                // Status is re-read from the database by registration and case sequence id so that
                // a change made elsewhere since the case was opened is caught.
                this.m_objDomain.m_lngGetCaseStatusByCaseSeqId(m_strRegisterID, m_objCaseInfo.m_strCaseSeqID, out dtCaseStaus);
                if (dtCaseStaus.Rows.Count > 0)
                    if (dtCaseStaus.Rows[0]["status_int"].ToString().Trim() != "")
                    {
                        // A blank status_int is skipped; a value of 1, 2 or 3 stops the void, and
                        // any other value lets it continue.
                        int iCaseStaus = Convert.ToInt32(dtCaseStaus.Rows[0]["status_int"]);
                        if (iCaseStaus == 1 || iCaseStaus == 2 || iCaseStaus == 3)
                        {
                            MessageBox.Show("病历状态已更新，请重新打开病历查看！");
                            return;
                        }
                    }
                // Nothing is changed unless the user answers Yes to the prompt warning that the
                // case data will be reinitialized.
                if (clsMessageBox.Show("执行此操作后病历数据将会被初始化，是否继续？", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // m_objCaseInfo is passed by ref so the rewrite call can update the case state
                    // that the reload and the status label use next.
                    long m_lngRes = m_objDomain.m_lngRewriteCaseInfo(ref m_objCaseInfo);
                    if (m_lngRes > 0)
                    {
                        // Open popups on every text block are closed before the document is
                        // reloaded, so none is left open over content that is about to be
                        // replaced.
                        List<TextBlockExt> lstBlock = TreeHelper.FindChildren<TextBlockExt>(editor.Document).ToList();
                        //mark 移出语句后还会执行PopupExt_Closed
                        foreach (TextBlockExt mt in lstBlock)
                        {
                            clsBlockVO objBlockVO = new clsBlockVO();
                            objBlockVO.m_strBlockID = mt.m_strTextBlockId;
                            if (mt.m_ctlPopup != null)
                                if (mt.m_ctlPopup.IsOpen)
                                    mt.openPop(mt.m_ctlPopup, false);
                            if (mt.m_ctlPopupForCaseEle != null)
                                if (mt.m_ctlPopupForCaseEle.IsOpen)
                                    mt.openPop(mt.m_ctlPopupForCaseEle, false);

                        }
                        //重新加载病历
                        m_mthLoadCase(this.m_objCaseInfo.m_strCaseSeqID, this.m_strRegisterID, this.m_strCaseType);
                        // The label is refreshed from m_intStatus after the rewrite and reload, so
                        // it shows the reinitialized status.
                        lblCaseStutas.Content = RefreshCaseStuats(this.m_objCaseInfo.m_intStatus);
                        //mark 刷新病历列表
                        if (RefreshCaseList != null)
                            RefreshCaseList(null, null);

                        //记录操作日志
                        clsGetCurrentTime objTimeInfo = new clsGetCurrentTime();
                        // A void event is logged with the logged-in employee, the m_strHjalririaId
                        // value from global state and the server time, only when the rewrite
                        // succeeded.
                        clsEventInfoVO objEventInfoVO = new clsEventInfoVO();
                        objEventInfoVO.m_strEventCreator = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                        objEventInfoVO.m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                        objEventInfoVO.m_dtmEventTime = objTimeInfo.m_dtmDateTimeNow();
                        objEventInfoVO.m_strRemarks = "";
                        objEventInfoVO.m_intOperationType = clsEventInfoVO.s_intVOID;
                        objEventInfoVO.m_strCaseSeqId = m_objCaseInfo.m_strCaseSeqID;
                        this.m_objDomain.m_lngInsertEventLog(objEventInfoVO.m_strHjalririaId, objEventInfoVO);
                    }
                    // This clears only the local domain object; the field m_objDomain used by the
                    // other handlers keeps its value.
                    m_objDomain = null;
                }
            }
        }
        #endregion

        #region 病历保存
        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // When the case is held exclusively, only the employee in the first row of lockDoctor
            // may save; anyone else is shown who holds the lock and since when.
            if (m_exclusive && clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID != lockDoctor.Rows[0]["EMPID_CHR"].ToString())
            {
                // A null or empty lockDate_dat is shown as unknown time rather than left blank.
                MessageBox.Show("该份病历他人使用中" + "\r\n使用者:" + lockDoctor.Rows[0]["LASTNAME_VCHR"].ToString() + "\r\n锁定时间" + (lockDate_dat == "" || lockDate_dat == null ? "未知时间" : lockDate_dat));
                return;
            }
            //录入模式病历点击保存时  记录一次病程次
            if (m_objCaseInfo.m_strCaseType == "6" && m_strCaseStuats != "1")
            {
                //记录病程次数
                m_mthDisplayPatientInfo(m_strRegisterID, "6", null, false, true);
            }
            // This prompt comes after the course count is recorded for type "6" cases, so that
            // count is already written even if the user cancels here.
            if (CheckIsCruentPatient != null)
            {
                if (!CheckIsCruentPatient(this, m_strRegisterID))
                {
                    System.Windows.Forms.MessageBoxButtons mb = System.Windows.Forms.MessageBoxButtons.OKCancel;
                    // OK continues with the save and Cancel returns; the empty OK branch only
                    // exists to let execution fall through.
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("保存的病历与选择的患者信息不一致，是否继续保存？", "保存病历", mb);
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {

                    }
                    else if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }

            // The order matters: IAutoSave2 runs for the current editor mode first, then the case
            // is saved, and the editor cache is cleared only after the save.
            IAutoSave2(m_strEditorMode);
            editor.m_mthSaveCaseInfo();
            editor.m_clearCacheContext();
        }
        #endregion

        #region 病历提交

        /// <summary>
        /// 病历提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCommit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Commit applies the same exclusive-lock rule as save, using the first row of
            // lockDoctor as the lock holder.
            if (m_exclusive && clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID != lockDoctor.Rows[0]["EMPID_CHR"].ToString())
            {
                MessageBox.Show("该份病历他人使用中" + "\r\n使用者:" + lockDoctor.Rows[0]["LASTNAME_VCHR"].ToString() + "\r\n锁定时间" + (lockDate_dat == "" || lockDate_dat == null ? "未知时间" : lockDate_dat));
                return;
            }

            if (CheckIsCruentPatient != null)
            {
                if (!CheckIsCruentPatient(this, m_strRegisterID))
                {
                    System.Windows.Forms.MessageBoxButtons mb = System.Windows.Forms.MessageBoxButtons.OKCancel;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("保存的病历与选择的患者信息不一致，是否继续保存？", "保存病历", mb);
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {

                    }
                    else if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }
            // QCCheck(2) returns true only when every check passes or the user accepts the QC
            // dialog; otherwise nothing is committed.
            if (QCCheck(2))
                editor.m_mthCommitCaseInfo();

        }
        #endregion

        #region 病历打印
        /// <summary>
        /// 病历打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The print command runs directly against the editor; the print event is then logged
            // whatever the print command did, since its result is not checked.
            clsPrintDocumentCmd print = new clsPrintDocumentCmd();
            print.Executed(editor, null);
            clsGetCurrentTime objTimeInfo = new clsGetCurrentTime();
            clsEventInfoVO objEventInfoVO = new clsEventInfoVO();
            objEventInfoVO.m_strEventCreator = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objEventInfoVO.m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            objEventInfoVO.m_dtmEventTime = objTimeInfo.m_dtmDateTimeNow();
            objEventInfoVO.m_strRemarks = "";
            objEventInfoVO.m_intOperationType = clsEventInfoVO.s_intPRINT;
            objEventInfoVO.m_strCaseSeqId = m_objCaseInfo.m_strCaseSeqID;
            // The print log uses the field m_objDomain, so it must be set when this handler runs.
            m_objDomain.m_lngInsertEventLog(objEventInfoVO.m_strHjalririaId, objEventInfoVO);
        }

        #endregion

        #region 质控检查

        private void btnQC_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Mode 1 runs the same checks as commit; its boolean result is ignored here.
            QCCheck(1);
        }

        #region 必填语句块校验
        /// <summary>
        /// 必填语句块效验
        /// </summary>
        /// <returns>必填语句块是否均已填写</returns>
        private bool m_blnCheckTextblockRequired(out List<string> p_lstNoPassRunExNameArr)
        {
            // The out list is always created, so callers get an empty list rather than null when
            // every block passes.
            p_lstNoPassRunExNameArr = new List<string>();
            List<TextBlockExt> lstBlock = TreeHelper.FindChildren<TextBlockExt>(editor.Document).ToList();
            foreach (TextBlockExt run in lstBlock)
            {
                // Only blocks flagged as required are checked; a block counts as unfilled while
                // its trimmed text still equals its trimmed block name, meaning the placeholder
                // was never replaced, and blocks with a null name are never reported.
                if (run.m_blnIsRequired)
                {
                    //改为判断具体内容
                    if (run.m_strBlockName != null && run.m_strBlockName.Trim() == run.Text.Trim())
                    {
                        p_lstNoPassRunExNameArr.Add(run.m_strBlockName.Trim());
                    }
                }
            }
            // The result is true exactly when no block name was collected.
            if (p_lstNoPassRunExNameArr.Count > 0)
                return false;
            else
                return true;
        }
        #endregion

        /// <summary>
        /// 质控检查
        /// </summary>
        /// <returns></returns>
        private bool QCCheck(int iQCMode)
        {
            // The checks run in a fixed order; the required-text-block check comes first and, if
            // it fails, short-circuits all the others.
            bool blnPassCheck = true;
            List<string> p_lstNoPassRunExNameArr = null;
            // The names of unfilled required blocks come back through the out list and are shown
            // in their own dialog.
            blnPassCheck = m_blnCheckTextblockRequired(out p_lstNoPassRunExNameArr);
            if (!blnPassCheck)
            {
                EmrControl.ucQCList.clsQCDataInfo textblockQC = new EmrControl.ucQCList.clsQCDataInfo();
                textblockQC.m_strHeader = "未填语句块列表";
                List<EmrControl.ucQCList.clsQualityControl> lstRequiredtextblock = new List<EmrControl.ucQCList.clsQualityControl>();
                foreach (string name in p_lstNoPassRunExNameArr)
                {
                    lstRequiredtextblock.Add(addQCContent("QSX", true, name));
                }
                textblockQC.m_lstQCColloction = lstRequiredtextblock;

                // Unfilled blocks get a separate dialog, and the method returns false right after
                // it closes, so the database-backed checks below do not run until those blocks are
                // filled.
                frmEditCaseQCCTextBlockCheck frmCheck1 = new frmEditCaseQCCTextBlockCheck();
                frmCheck1.LoadQCCheck(textblockQC);
                frmCheck1.ShowDialog();
                // blnPassCheck is false here, so a commit stops after this dialog.
                return blnPassCheck;
            }
            #region 必填项校验

            EmrControl.ucQCList.clsQCDataInfo requiredQC = new EmrControl.ucQCList.clsQCDataInfo();
            requiredQC.m_strHeader = "必填项校验";
            List<EmrControl.ucQCList.clsQualityControl> lstRequired = new List<EmrControl.ucQCList.clsQualityControl>();
            // Each of the following groups wraps at most one message string: an empty string from
            // the checker leaves that group's list empty and it is not shown.
            string strQ = m_blnCheckRequired(m_objCaseInfo.m_strCaseID);
            if (!string.IsNullOrEmpty(strQ))
            {
                lstRequired.Add(addQCContent("QSX", true, strQ));
            }
            requiredQC.m_lstQCColloction = lstRequired;
            #endregion
            #region 必录项校验

            EmrControl.ucQCList.clsQCDataInfo notNullQC = new EmrControl.ucQCList.clsQCDataInfo();
            notNullQC.m_strHeader = "必录项校验";
            List<EmrControl.ucQCList.clsQualityControl> lstNotNull = new List<EmrControl.ucQCList.clsQualityControl>();
            // Same pattern as the required-item group, with its own checker and its own QC code.
            string strB = m_blnCheckNotNull(m_objCaseInfo.m_strCaseID);
            if (!string.IsNullOrEmpty(strB))
            {
                lstNotNull.Add(addQCContent("BTX", true, strB));
            }
            notNullQC.m_lstQCColloction = lstNotNull;
            #endregion

            #region 重复项校验

            EmrControl.ucQCList.clsQCDataInfo reQC = new EmrControl.ucQCList.clsQCDataInfo();
            reQC.m_strHeader = "重复项校验";
            List<EmrControl.ucQCList.clsQualityControl> lstRepeat = new List<EmrControl.ucQCList.clsQualityControl>();
            // The repeat check takes no arguments and reads its data from the current state.
            string strC = m_blnCheckRepeat();
            if (!string.IsNullOrEmpty(strC))
            {
                lstRepeat.Add(addQCContent("CFX", true, strC));
            }
            reQC.m_lstQCColloction = lstRepeat;
            #endregion

            #region 时效性校验

            EmrControl.ucQCList.clsQCDataInfo timelimitQC = new EmrControl.ucQCList.clsQCDataInfo();
            timelimitQC.m_strHeader = "时效性校验";
            List<EmrControl.ucQCList.clsQualityControl> lstTimelimit = new List<EmrControl.ucQCList.clsQualityControl>();
            // The time-limit group uses the configuration-based rule in
            // m_blnCheckTimeLimitByCaseId, not m_blnCheckTimeLimit.
            string strD = m_blnCheckTimeLimitByCaseId(m_objCaseInfo.m_strCaseID, m_strRegisterID);
            if (!string.IsNullOrEmpty(strD))
            {
                lstTimelimit.Add(addQCContent("SXX", true, strD));
            }
            timelimitQC.m_lstQCColloction = lstTimelimit;
            #endregion

            #region 一致性校验

            EmrControl.ucQCList.clsQCDataInfo consistentQC = new EmrControl.ucQCList.clsQCDataInfo();
            consistentQC.m_strHeader = "一致性校验";
            List<EmrControl.ucQCList.clsQualityControl> lstConsistent = new List<EmrControl.ucQCList.clsQualityControl>();
            // The consistency check runs per registration rather than per case.
            string strE = m_blnCheckConsistent(m_strRegisterID);
            if (!string.IsNullOrEmpty(strE))
            {
                lstConsistent.Add(addQCContent("YZX", true, strE));
            }
            consistentQC.m_lstQCColloction = lstConsistent;
            #endregion

            #region 关联性校验
            EmrControl.ucQCList.clsQCDataInfo CaseRelqc = new EmrControl.ucQCList.clsQCDataInfo();
            CaseRelqc.m_strHeader = "关联性校验";
            List<EmrControl.ucQCList.clsQualityControl> lstCaseRel = new List<EmrControl.ucQCList.clsQualityControl>();
            // The relation check uses the template id rather than the case id.
            string strF = m_blnCboolheckCaseRel(m_strCaseTemplateId, m_strRegisterID);
            if (!string.IsNullOrEmpty(strF))
            {
                lstCaseRel.Add(addQCContent("WSGX", true, strF));
            }
            CaseRelqc.m_lstQCColloction = lstCaseRel;


            //医嘱关联性
            string strQC = m_blnCheckCaseOrderRelAll(m_strRegisterID);
            // Order-relation messages are appended to the same list as the relation check, so both
            // appear under one relation header.
            if (!string.IsNullOrEmpty(strQC))
            {
                lstCaseRel.Add(addQCContent("WSYZ", true, strQC));
            }
            #endregion

            #region 语句块同步说明

            EmrControl.ucQCList.clsQCDataInfo CaseBlockqc = new EmrControl.ucQCList.clsQCDataInfo();
            CaseBlockqc.m_strHeader = "语句块文书同步校验";
            List<EmrControl.ucQCList.clsQualityControl> lstCaseBlock = new List<EmrControl.ucQCList.clsQualityControl>();
            // Block sync check: for each block the database lists for this case, the current text
            // of the matching editor block is compared with the values saved for it in other
            // submitted cases.
            List<TextBlockExt> lstBlock = TreeHelper.FindChildren<TextBlockExt>(editor.Document).ToList();
            DataTable dt = null;
            // When dt is null or empty, CaseBlockqc.m_lstQCColloction is never assigned, which is
            // why it is null-checked before counting below.
            m_objDomain.m_lngFindBlocksByCaseId(m_objCaseInfo.m_strCaseID, out dt);
            if (dt != null)
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        string bclockid = dr["blockid_vchr"].ToString().Trim();
                        foreach (TextBlockExt mt in lstBlock)
                        {
                            // Only the first editor block with a matching id is compared; the
                            // break further down skips any later duplicates.
                            if (mt.m_strTextBlockId == bclockid)
                            {
                                List<string> list = m_blnCheckBlockAndCaseQc(bclockid, m_strRegisterID, mt.Text);
                                if (list.Count > 0)
                                {
                                    // Each block with mismatches adds a header entry naming the
                                    // block, followed by one entry per mismatching stored value.
                                    lstCaseBlock.Add(addQCContent("CAQC", true, "===>'" + mt.m_strBlockName + "'语句块的校验"));
                                    foreach (string str in list)
                                    {
                                        lstCaseBlock.Add(addQCContent("CAQC", true, str));
                                    }
                                }
                                break;
                            }
                        }

                    }
                    // This assignment happens only when the block table has rows.
                    CaseBlockqc.m_lstQCColloction = lstCaseBlock;
                }



            #endregion

            #region 校验内容展示

            // The mode passed in (1 from the QC button, 2 from commit) is handed to the dialog.
            frmEditCaseQCCheck frmCheck = new frmEditCaseQCCheck(iQCMode);
            int iRequired = requiredQC.m_lstQCColloction.Count;
            int iRepeat = reQC.m_lstQCColloction.Count;
            int iTimeLimit = timelimitQC.m_lstQCColloction.Count;
            int iCaseRel = CaseRelqc.m_lstQCColloction.Count;
            int inotNull = notNullQC.m_lstQCColloction.Count;
            int iconsistent = consistentQC.m_lstQCColloction.Count;
            // The sync group may still have a null list when the block lookup found no rows, so an
            // empty list is put in before Count is read.
            if (CaseBlockqc.m_lstQCColloction == null)
                CaseBlockqc.m_lstQCColloction = new List<EmrControl.ucQCList.clsQualityControl>();
            int icaseblock = CaseBlockqc.m_lstQCColloction.Count;

            // A zero total shows the success message and passes; otherwise the check fails unless
            // the user accepts the dialog.
            if (iRequired + iRepeat + iTimeLimit + iCaseRel + inotNull + iconsistent + icaseblock == 0)
            {
                clsMessageBox.Show("质控项已校验完毕，未发现异常！");
                blnPassCheck = true;
            }
            else
            {
                blnPassCheck = false;
                // Only non-empty groups are loaded, in this fixed display order, which differs
                // from the order the checks ran in.
                if (iRequired > 0) frmCheck.LoadQCCheck(requiredQC);
                if (iRepeat > 0) frmCheck.LoadQCCheck(reQC);
                if (iTimeLimit > 0) frmCheck.LoadQCCheck(timelimitQC);
                if (iCaseRel > 0) frmCheck.LoadQCCheck(CaseRelqc);
                if (inotNull > 0) frmCheck.LoadQCCheck(notNullQC);
                if (iconsistent > 0) frmCheck.LoadQCCheck(consistentQC);
                if (icaseblock > 0) frmCheck.LoadQCCheck(CaseBlockqc);
                // Accepting the dialog (a true DialogResult) overrides the failures and lets the
                // caller go on; any other result keeps the check failed.
                if (frmCheck.ShowDialog().Value)
                {
                    blnPassCheck = true;
                    frmCheck.Close();
                }
            }
            #endregion

            // Reached after the full check; true means no findings or findings accepted by the
            // user.
            return blnPassCheck;
        }

        /// <summary>
        ///  病历与语句块语句 一致性校验
        /// </summary>
        /// <param name="p_strBlockId"></param>
        /// <param name="p_strRegsterID"></param>
        /// <param name="p_strBlockValue"></param>
        /// <returns></returns>
        private List<string> m_blnCheckBlockAndCaseQc(string p_strBlockId, string p_strRegsterID, string p_strBlockValue)
        {
            // Returns one message per stored value that differs from the block's current text; an
            // empty list means the block is consistent.
            List<string> dr = new List<string>();
            DataTable dt = null;
            m_objDomain.m_lngGetQCCaseBlockInfoByBlockId(p_strBlockId, p_strRegsterID, out dt);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow mDataRow in dt.Rows)
                    {
                        // Empty stored values become the text for not filled before comparing, so
                        // a block whose current text is exactly that text matches an empty stored
                        // value.
                        string value = mDataRow["value_vchr"].ToString().Trim();
                        if (value == "")
                            value = "未填写";
                        // The comparison is exact and case-sensitive, and only the stored value is
                        // trimmed, so leading or trailing spaces in the current text count as a
                        // mismatch.
                        if (p_strBlockValue != value)
                            dr.Add("[" + mDataRow["recorddate_dat"].ToString().Trim() + "所提交'" + mDataRow["casename_vchr"].ToString().Trim() + "'病历中的值为:" + value + "]");
                    }
                }
            }
            return dr;
        }

        /// <summary>
        /// 添加设置的质控检查项
        /// </summary>
        /// <param name="strQCCode">质控检查项目编码</param>
        /// <param name="strContent">质控提示信息内容</param>
        /// <returns></returns>
        private EmrControl.ucQCList.clsQualityControl addQCContent(string strQCCode, bool blCanIgnore, string strContent)
        {
            // Builds one QC entry from a code, an ignorable flag and message text; every caller in
            // this class passes true for the flag.
            EmrControl.ucQCList.clsQualityControl qccontent = new EmrControl.ucQCList.clsQualityControl();
            qccontent.m_strQCCode = strQCCode;
            qccontent.m_blCanIgnore = blCanIgnore;
            qccontent.m_strQCContent = strContent;
            return qccontent;
        }

        /// <summary>
        /// 时效性质量检查
        /// </summary>
        /// <param name="p_strTimeLimitId"></param>
        /// <param name="p_strRegsterID"></param>
        private string m_blnCheckTimeLimit(string p_strTimeLimitId, string p_strRegsterID)
        {
            // Returns an empty string when no limit id is given, the limit or its start date
            // cannot be found, the unit code is unknown, or the deadline is less than one whole
            // day past.
            Emr.EditorValueObject.clsTimeLimitVO objTimeLimit = null;
            string p_strMsg = "";
            if (!string.IsNullOrEmpty(p_strTimeLimitId))
            {
                m_objDomain.m_lngGetTimeLimitByID(p_strTimeLimitId, out objTimeLimit);
                if (objTimeLimit != null)
                {
                    DateTime dtmCaseTime = DateTime.MinValue;
                    // The start date is worked out by the domain from the registration and the
                    // limit definition; DateTime.MinValue means none was found.
                    m_objDomain.m_lngGetTimeLimitStartDate(p_strRegsterID, objTimeLimit, out dtmCaseTime);
                    // Time is read from the server clock helper, not the local machine clock, so
                    // deadlines match the time used elsewhere in this editor.
                    if (dtmCaseTime != DateTime.MinValue)
                    {
                        clsGetCurrentTime objCurrent = new clsGetCurrentTime();
                        DateTime dtmCurrentTime = objCurrent.m_dtmDateTimeNow();

                        // new DateTime() equals DateTime.MinValue, so an unrecognized unit code
                        // leaves the deadline at MinValue and the check below is skipped.
                        DateTime dtmCaseLimitTime = new DateTime();
                        switch (objTimeLimit.m_strUnitCode)
                        {
                            case "SJDW.0001.0001.1": //秒
                                dtmCaseLimitTime = dtmCaseTime.AddSeconds(objTimeLimit.m_lngLimitValue);
                                break;
                            case "SJDW.0001.0001.2": //分钟
                                dtmCaseLimitTime = dtmCaseTime.AddMinutes(objTimeLimit.m_lngLimitValue);
                                break;
                            case "SJDW.0001.0001.3": //小时
                                dtmCaseLimitTime = dtmCaseTime.AddHours(objTimeLimit.m_lngLimitValue);
                                break;
                            case "SJDW.0001.0001.4": //天
                                dtmCaseLimitTime = dtmCaseTime.AddDays(objTimeLimit.m_lngLimitValue);
                                break;
                            case "SJDW.0001.0001.5": //月
                                // Months and years are narrowed to a 16-bit integer first; a limit
                                // value outside that range makes Convert.ToInt16 throw.
                                dtmCaseLimitTime = dtmCaseTime.AddMonths(Convert.ToInt16(objTimeLimit.m_lngLimitValue));
                                break;
                            case "SJDW.0001.0001.6": //年
                                dtmCaseLimitTime = dtmCaseTime.AddYears(Convert.ToInt16(objTimeLimit.m_lngLimitValue));
                                break;
                        }
                        if (dtmCaseLimitTime != DateTime.MinValue)
                        {
                            TimeSpan LimitSpan = dtmCaseLimitTime - dtmCurrentTime;
                            // TimeSpan.Days truncates toward zero: 30 hours late gives Days -1 and
                            // reports 1 day, while 20 hours late gives Days 0 and reports nothing.
                            if (LimitSpan.Days < 0)
                            {
                                p_strMsg = "目前已超过" + (-LimitSpan.Days).ToString() + "天！";
                            }
                        }
                    }
                }
            }
            return p_strMsg;
        }
        /// <summary>
        /// 时效性新规则
        /// </summary>
        /// <param name="p_strCaseId"></param>
        /// <param name="p_strRegsterID"></param>
        /// <returns></returns>
        private string m_blnCheckTimeLimitByCaseId(string p_strCaseId, string p_strRegsterID)
        {
            // Configuration-driven time-limit check: column 1 of the first config row is the limit
            // value, column 2 the unit code "1" to "6", and column 3 is passed to the domain to
            // fetch the start time for this registration.
            string p_strMsg = "";
            DataTable dtRes = new DataTable();
            // Only the first config row is used; with no rows the method returns an empty string.
            m_objDomain.m_lngGetConfigFieldByCaseId(p_strCaseId, out dtRes);
            if (dtRes != null && dtRes.Rows.Count > 0)
            {
                string sTime = string.Empty;
                // The domain returns the start time as a string; a null or blank value means no
                // start time and no message.
                m_objDomain.m_lngGetConfigFieldBySql(p_strRegsterID, dtRes.Rows[0][3].ToString(), out sTime); //以查询出的值为起始时间
                if (sTime != null && sTime.Trim() != "")
                {
                    DateTime dtmCaseTime = DateTime.MinValue;
                    try
                    {
                        // A start time that cannot be parsed as a date ends the check with an
                        // empty message instead of an exception.
                        dtmCaseTime = Convert.ToDateTime(sTime);
                    }
                    catch (Exception)
                    {
                        return p_strMsg;
                    }
                    long lngLimitValue;
                    // If the limit value does not parse, TryParse leaves 0, so the deadline equals
                    // the start time.
                    long.TryParse(dtRes.Rows[0][1].ToString(), out lngLimitValue); //时间限制值   
                    DateTime dtmCaseLimitTime = new DateTime();
                    clsGetCurrentTime objCurrent = new clsGetCurrentTime();
                    DateTime dtmCurrentTime = objCurrent.m_dtmDateTimeNow();
                    switch (dtRes.Rows[0][2].ToString()) //限制单元
                    {
                        case "1": //秒
                            dtmCaseLimitTime = dtmCaseTime.AddSeconds(lngLimitValue);
                            break;
                        case "2": //分钟
                            dtmCaseLimitTime = dtmCaseTime.AddMinutes(lngLimitValue);
                            break;
                        case "3": //小时
                            dtmCaseLimitTime = dtmCaseTime.AddHours(lngLimitValue);
                            break;
                        case "4": //天
                            dtmCaseLimitTime = dtmCaseTime.AddDays(lngLimitValue);
                            break;
                        case "5": //月
                            dtmCaseLimitTime = dtmCaseTime.AddMonths(Convert.ToInt16(lngLimitValue));
                            break;
                        case "6": //年
                            dtmCaseLimitTime = dtmCaseTime.AddYears(Convert.ToInt16(lngLimitValue));
                            break;
                    }
                    // As in m_blnCheckTimeLimit, an unknown unit leaves the deadline at MinValue
                    // and nothing is reported.
                    if (dtmCaseLimitTime != DateTime.MinValue)
                    {
                        TimeSpan LimitSpan = dtmCaseLimitTime - dtmCurrentTime;
                        // The largest negative component is reported: 3 hours 20 minutes late
                        // gives Days 0 and Hours -3, so the message says 3 hours; only when every
                        // component is zero or positive is the case on time.
                        if (LimitSpan.Days < 0)
                        {
                            p_strMsg = "目前已超过" + (-LimitSpan.Days).ToString() + "天！";
                        }
                        else if (LimitSpan.Hours < 0)
                        {
                            p_strMsg = "目前已超过" + (-LimitSpan.Hours).ToString() + "小时！";
                        }
                        else if (LimitSpan.Minutes < 0)
                        {
                            p_strMsg = "目前已超过" + (-LimitSpan.Minutes).ToString() + "分钟！";
                        }
                        else if (LimitSpan.Seconds < 0)
                        {
                            p_strMsg = "目前已超过" + (-LimitSpan.Seconds).ToString() + "秒！";
                        }
                    }
                }
            }
            return p_strMsg;
        }
        /// <summary>
        /// 必填项质量检查
        /// </summary>
        /// <param name="p_strCaseId">病历模板ID</param>
        /// <returns></returns>
        private string m_blnCheckRequired(string p_strCaseId)
        {
            // Returns a message listing the required paragraphs that are missing or unchanged from
            // the case template, or an empty string when all are filled, no setup exists, or the
            // editor holds no ParagraphExt.
            Emr.EditorToolValueObject.clsTBSetupInfoVO[] objTBSetupInfoVOArr=null;
            string p_strMsg = "";
            string strLogName = "";
            if (!string.IsNullOrEmpty(p_strCaseId))
            {
                m_objDesignModeEditorDomain = new clsDesignModeEditorDomain();
                // The second argument 1 selects which setup entries are returned; each entry names
                // a paragraph id that must be filled.
                m_objDesignModeEditorDomain.m_lngGetCaseTBSetupInfo(p_strCaseId,1, out objTBSetupInfoVOArr);
                if (objTBSetupInfoVOArr != null && objTBSetupInfoVOArr.Length != 0)
                {
                    // Editor paragraphs are compared against the same paragraphs in a fresh
                    // document parsed from the template XAML.
                    List<ParagraphExt> lstParagraphs = TreeHelper.FindChildren<ParagraphExt>(editor.Document).ToList();
                    clsCaseTemplateVO vo = new clsCaseTemplateVO();
                    vo = m_objDomain.m_objGetCaseTemplateById(p_strCaseId);
                    object paragragh = "";
                    if (vo != null)
                    {
                        // When the template is not found, paragragh stays a string, so the as-cast
                        // below gives a null FlowDocument.
                        paragragh = XamlReader.Parse(vo.m_strCaseXaml);
                    }
                    FlowDocument f3 = paragragh as System.Windows.Documents.FlowDocument;
                    List<ParagraphExt> lstParagrapharr = TreeHelper.FindChildren<ParagraphExt>(f3).ToList();

                    foreach (clsTBSetupInfoVO tbInfo in objTBSetupInfoVOArr)
                    {
                        bool blnCheckOK = false;
                        // The setup entry is only judged when the editor has paragraphs; with
                        // none, no entry is reported at all.
                        if (lstParagraphs != null && lstParagraphs.Count > 0)
                        {
                            List<ParagraphExt> parargraphCompareArr = new List<ParagraphExt>();
                            //增加选项是否填写的判断
                            foreach (ParagraphExt tmpParagraph in lstParagraphs)
                            {
                                if (!string.IsNullOrEmpty(tmpParagraph.m_strParagraphId))
                                {
                                    if (tbInfo.m_strParagraphID == tmpParagraph.m_strParagraphId)
                                    {
                                        // Finding the paragraph id counts as present; it is still
                                        // reported below if its content matches the template
                                        // unchanged.
                                        blnCheckOK = true;
                                        if (lstParagrapharr != null && lstParagrapharr.Count > 0)
                                        {
                                            string sCaseString = "";
                                            string sCaseString2 = "";
                                            string strcase="";
                                            string strcase2="";
                                            foreach (ParagraphExt mp3Paragraph in lstParagrapharr)
                                            {
                                                if (tmpParagraph.m_strParagraphId == mp3Paragraph.m_strParagraphId)
                                                {
                                                    
                                                    // Signature of the edited paragraph: its run texts,
                                                    // then its checkbox captions, then the number of
                                                    // checked boxes counted in its saved XAML.
                                                    List<Run> lstRun2 = TreeHelper.FindChildren<Run>(tmpParagraph).ToList();
                                                    
                                                    foreach (Run myRun in lstRun2)
                                                    {
                                                        sCaseString += myRun.Text;


                                                        
                                                    }
                                                    List<System.Windows.Controls.CheckBox> lstCheckBox = TreeHelper.FindChildren<System.Windows.Controls.CheckBox>(tmpParagraph).ToList();
                                                    foreach (System.Windows.Controls.CheckBox toCheckBox in lstCheckBox)
                                                    {
                                                        sCaseString += toCheckBox.Content == null ? "" : toCheckBox.Content.ToString();

                                                        
                                                    }
                                                    // Checked state is counted by serializing the
                                                    // paragraph and counting IsChecked="True"
                                                    // occurrences; for example two ticked boxes append
                                                    // "2" to the signature.
                                                    strcase += System.Windows.Markup.XamlWriter.Save(tmpParagraph);
                                                    sCaseString += m_intGetExistCount(strcase, "IsChecked=\"True\"").ToString();


                                                    // The template signature starts from the paragraph's
                                                    // stored m_strText rather than its runs, then adds
                                                    // checkbox captions and the checked count the same
                                                    // way.
                                                    sCaseString2 = mp3Paragraph.m_strText;
                                                    List<System.Windows.Controls.CheckBox> lstCheckBox2 = TreeHelper.FindChildren<System.Windows.Controls.CheckBox>(mp3Paragraph).ToList();
                                                    foreach (System.Windows.Controls.CheckBox toCheckBox in lstCheckBox2)
                                                    {
                                                        sCaseString2 += toCheckBox.Content == null ? "" : toCheckBox.Content.ToString();
                                                    }
                                                    
                                                    
                                                    strcase2 += System.Windows.Markup.XamlWriter.Save(mp3Paragraph);
                                                    sCaseString2 += m_intGetExistCount(strcase2, "IsChecked=\"True\"").ToString();
                                                    // Equal signatures mean nothing was typed or ticked
                                                    // beyond the template, so the paragraph is listed as
                                                    // not filled.
                                                    if (sCaseString == sCaseString2)
                                                    {
                                                        strLogName = strLogName + tbInfo.m_strParagraphName + "，";
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // Once the matching editor paragraph has been handled,
                                        // later editor paragraphs are not examined for this setup
                                        // entry.
                                        break;
                                    }
                                }
                            }
                            // A paragraph id that is absent from the editor is also listed as
                            // missing.
                            if (!blnCheckOK)
                            {
                                strLogName = strLogName + tbInfo.m_strParagraphName + "，";
                            }
                        }
                    }
                    // Each name ends with a full-width comma; IndexOf must be greater than zero,
                    // so a list whose first name is empty produces no message.
                    if (strLogName != "" && strLogName.IndexOf('，') > 0)
                    {
                        // The trailing comma is cut off and the required suffix added, so names A
                        // and B give "A，B" followed by the required text.
                        p_strMsg = strLogName.Substring(0, strLogName.Length - 1) + "必填！";
                    }
                }
            }
            return p_strMsg;
        }

        /// <summary>
        /// 统计短字符串在长字符串中出现的次数
        /// </summary>
        /// <param name="m_strLong">被查找的字符串</param>
        /// <param name="m_strShort">要统计的字符串</param>
        /// <returns></returns>
        private int m_intGetExistCount(string m_strLong, string m_strShort)
        {
            // Counts non-overlapping occurrences by length difference, assuming a non-empty search
            // string.
            if (m_strLong.Contains(m_strShort))
            {
                string str = m_strLong.Replace(m_strShort, "");
                // Example: long "aXbXc" and short "X" leave "abc" after Replace, so (5 - 3) / 1 =
                // 2.
                return (m_strLong.Length - str.Length) / m_strShort.Length;
            }
            else
            {
                return 0;
            }
        }

        #endregion
    }
}
