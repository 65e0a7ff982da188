/*
 * Confirms and un-confirms the currently loaded lab report from the hand-input screen, and passes
 * a few lookups, a delete and an invalidation through to m_objDomain. Both confirm paths first
 * re-read the stored report status from the domain and refuse when it is already at the target
 * state. They then ask for a confirmer login, build an edited copy of the report VO from the view,
 * and save through the domain. On success they update the shared m_objLISInfoVO, reset the edit
 * flags in m_dtbResult, prune device relations and tabs flagged for removal, and restyle the
 * selected grid row. Confirm also handles multi-row batch confirms, abnormal-result notices, auto
 * print and moving to the next row, while m_BlnResultIsFull checks m_dictCheckResult and
 * m_dtbResult for missing results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 控制层
    /// </summary>
    internal partial class clsCtl_HandInputReport : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 报告的编辑功能
        /// </summary>
        internal void m_mthConfirmReport()
        {
            // With no loaded application there is nothing to confirm, so the method ends silently.
            if (m_objLISInfoVO == null)
                return;
            bool blnNeededPwd = false;
            string strOperator = null;
            // m_blnCanModifyConfigAppResult decides whether confirming may go ahead and can hand
            // back an operator ID; a false result ends the method without any message from here.
            blnNeededPwd = m_blnCanModifyConfigAppResult(m_objLISInfoVO, out strOperator);
            if (blnNeededPwd == false)
                return;
            //判断的操作人ID，指定本检验申请编辑人ID
            if (string.IsNullOrEmpty(strOperator))
                strOperator = m_objViewer.LoginInfo.m_strEmpID;
            
            //获取此检验中报告的状态
            LisReportStatus m_enuRptStatus = LisReportStatus.InitialStatus;
            // The status is read from the domain again rather than taken from the grid, so the
            // check uses the stored state; a non-positive return code means the lookup itself
            // failed.
            long m_lngRes = m_objDomain.m_lngQueryLisReportStatus(m_objLISInfoVO.m_strAPPLICATION_ID, out m_enuRptStatus);
            if (m_lngRes <= 0)
            {
                MessageBox.Show("审核错误！获取此报告状态失败！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //判断此报告是否已经被审核了
            if (m_enuRptStatus == LisReportStatus.Commited)
            {
                // A report whose stored status is already Commited is refused, and the user is
                // asked to refresh the list.
                MessageBox.Show("审核失败！此报告已被审核，请刷新！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                #region 
                // In a multi-row selection every other selected application must still be in
                // ProcessingResult, or the whole confirm stops before anything is saved. The
                // current application is skipped because its status was just checked through the
                // domain.
                if (((DataGridView)m_objViewer.m_dtgReportList).SelectedRows.Count > 1)
                {
                    for (int jj = 0; jj < ((DataGridView)m_objViewer.m_dtgReportList).SelectedRows.Count; jj++)
                    {
                        DataGridViewRow m_domSelected = ((DataGridView)m_objViewer.m_dtgReportList).SelectedRows[jj];
                        clsLisApplLight_VO m_objAppTab = (clsLisApplLight_VO)m_domSelected.Cells["colTag"].Value;
                        if (m_objLISInfoVO.m_strAPPLICATION_ID != m_objAppTab.m_strApplicationID)
                        {
                            if (m_objAppTab.m_enuReportStatus != LisReportStatus.ProcessingResult)
                            {
                                MessageBox.Show("审核失败！选择审核列表中含有未处理结果的检验或者已经被审核！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                }
                #endregion
                // m_strGetCommitLogin supplies the confirmer ID; an empty result is treated as a
                // cancelled login and ends the method without a message.
                string strConfirmer = m_strGetCommitLogin();
                if (string.IsNullOrEmpty(strConfirmer))
                {
                    return;
                }

                // The report is edited on a fresh copy, so m_objAppReportInfo keeps the loaded
                // values for the equality test below and stays untouched if the save fails.
                clsLISAppReportInfo_VO m_objRptInfo = new clsLISAppReportInfo_VO();
                m_objLISInfoVO.m_objAppReportInfo.m_mthCopyTo(m_objRptInfo);
                m_objViewer.m_mthView2ReportVO(ref m_objRptInfo);
                // When the preference requires a custom group and the view left it empty, the
                // configured LIS custom group ID is filled in.
                if (clsPreferenceReportInput.m_intNeedLoginCustomGroup == 1 && string.IsNullOrEmpty(m_objRptInfo.m_strCUSTOM_GROUP_ID_CHR))
                {
                    m_objRptInfo.m_strCUSTOM_GROUP_ID_CHR = clsPreferenceReportInput.m_strLISCustomGroupID;
                }
                // The copy is stamped Commited, with operator and confirmer, before the equality
                // test, so these fields take part in the comparison.
                m_objRptInfo.m_enuReportStatus = LisReportStatus.Commited;
                m_objRptInfo.m_strOPERATOR_ID_CHR = strOperator;
                m_objRptInfo.m_strCONFIRMER_ID_CHR = strConfirmer;
                clsLISAppInfo_VO m_objAppInfo = null;
                bool blnModify = false;
                //获取修改的检验结果
                clsLISCheckResult_VO[] m_arrObjReaultVO = m_objGetChangeCheckResult(out blnModify);
                //如果检验中的报告有更新
                if (m_objLISInfoVO.m_objAppReportInfo.m_mthEquals(m_objRptInfo))
                {
                    m_objRptInfo = null;
                }
                // Saving happens only when the report changed or at least one changed result
                // exists; when neither holds, the method ends with no save and no message.
                if ((m_objRptInfo != null || (m_arrObjReaultVO != null && m_arrObjReaultVO.Length != 0)))
                {
                    m_lngRes = 0;
                    string m_strInfo = "审核成功";
                    clsLISAppDeviceRelation_VO[] m_objDevRelation = null;
                    try
                    {
                        //根据选项查询想通信的设备结果
                        if (clsPreferenceReportInput.m_intUpdateDeviceResultByConfig == 1)
                        {
                            // When the device-update preference is 1, this application's device
                            // relations are fetched and passed to the save; otherwise null is
                            // passed. The save call below overwrites this return code.
                            m_lngRes = m_objDomain.m_lngQueryDevRelation(m_objLISInfoVO.m_strAPPLICATION_ID, out m_objDevRelation);
                        }
                        // This branch runs when the application has no stored apply units but does
                        // have temporary ones. The unit list, the item IDs and the check content
                        // must then be built here and sent with the larger save overload.
                        if ((this.m_objLISInfoVO.m_lstAppUnitInfo == null || this.m_objLISInfoVO.m_lstAppUnitInfo.Count <= 0) && this.m_objLISInfoVO.m_lstTempAppUnitInfo != null && this.m_objLISInfoVO.m_lstTempAppUnitInfo.Count > 0)
                        {
                            //判断是否有动态结果
                            bool blnHasCheckResult = false;
                            // Any entry in m_dictCheckResult counts as dynamic results and reaches
                            // the save as blnHasCheckResult.
                            if (this.m_dictCheckResult.Count > 0)
                            {
                                blnHasCheckResult = true;
                            }
                            string strIDTemp = "";

                            //需要保存的申请单位列表
                            List<string> m_lstSaveAppUnitID = new List<string>();
                            //多附加单
                            for (int i = 0; i < m_objLISInfoVO.m_lstTempAppUnitInfo.Count; i++)
                            {
                                strIDTemp = m_objLISInfoVO.m_lstTempAppUnitInfo[i].m_strAPPLY_UNIT_ID_CHR;
                                if (!(string.IsNullOrEmpty(strIDTemp)))
                                {
                                    if (!(m_lstSaveAppUnitID.Contains(strIDTemp)))
                                    {
                                        m_lstSaveAppUnitID.Add(strIDTemp);
                                    }
                                }

                            }
                            // Without at least one unit ID the save cannot be built, so the user
                            // is told the data is wrong and nothing is written.
                            if (m_lstSaveAppUnitID.Count <= 0)
                            {
                                MessageBox.Show("检测到数据不对！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            //需要保存的检验项目ID列表
                            clsLISCheckResult_VO m_objResultTemp = null;
                            //需要保存的检验项目ID列表
                            List<string> m_lstCheckItemID = new List<string>();
                            //需要保存的检验项目ID列表
                            List<string> m_lstDeviceCheckItemID = new List<string>();
                            //多附加单
                            for (int i = 0; i < m_arrObjReaultVO.Length; i++)
                            {
                                m_objResultTemp = (clsLISCheckResult_VO)m_arrObjReaultVO[i];
                                strIDTemp = m_objResultTemp.m_strCHECK_ITEM_ID_CHR;
                                if (!(string.IsNullOrEmpty(strIDTemp)))
                                {
                                    if (!(m_lstCheckItemID.Contains(strIDTemp)))
                                    {
                                        m_lstCheckItemID.Add(strIDTemp);
                                    }
                                }
                                strIDTemp = m_objResultTemp.m_strDevice_check_item_id_chr;
                                if (!(string.IsNullOrEmpty(strIDTemp)))
                                {
                                    if (!(m_lstDeviceCheckItemID.Contains(strIDTemp)))
                                    {
                                        m_lstDeviceCheckItemID.Add(strIDTemp);
                                    }
                                }
                            }
                            // Both ID lists must hold at least one entry; if either is empty,
                            // nothing is saved.
                            if (m_lstCheckItemID.Count <= 0 || m_lstDeviceCheckItemID.Count <= 0)
                            {
                                MessageBox.Show("检测到数据不对！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            //检验信息
                            m_objAppInfo = m_objLISInfoVO.m_objAppInfo;
                            m_objAppInfo.m_strOPERATOR_ID_CHR = strOperator;
                            // The sample type is taken from the combo only when a value is
                            // selected; otherwise the stored value stays.
                            if (m_objViewer.m_cboSampleType.SelectedValue != null)
                            {
                                m_objAppInfo.m_strSAMPLE_TYPE_ID_CHR = m_objViewer.m_cboSampleType.SelectedValue.ToString().Trim();
                            }
                            //检验项目名称
                            if (string.IsNullOrEmpty(m_objAppInfo.m_strCHECK_CONTENT_VCHR))
                            {
                                m_objAppInfo.m_strCHECK_CONTENT_VCHR = m_objLISInfoVO.m_lstTempAppUnitInfo[0].m_strAPPLY_UNIT_NAME_VCHR;
                            }
                            else
                            {
                                m_objAppInfo.m_strCHECK_CONTENT_VCHR = m_objAppInfo.m_strCHECK_CONTENT_VCHR + "、" + m_objLISInfoVO.m_lstTempAppUnitInfo[0].m_strAPPLY_UNIT_NAME_VCHR;
                            }

                            //多附加单
                            for (int i = 1; i < m_objLISInfoVO.m_lstTempAppUnitInfo.Count; i++)
                            {
                                m_objAppInfo.m_strCHECK_CONTENT_VCHR = m_objAppInfo.m_strCHECK_CONTENT_VCHR + "、" + m_objLISInfoVO.m_lstTempAppUnitInfo[i].m_strAPPLY_UNIT_NAME_VCHR;
                            }

                            // The report takes the report group of the first temporary unit; the
                            // report groups of the other units are not consulted.
                            m_objRptInfo.m_strREPORT_GROUP_ID_CHR = m_objLISInfoVO.m_lstTempAppUnitInfo[0].m_strReportGroupID;
                            // This overload saves the report, the changed results, the application
                            // info and the three ID lists in one call. The true flag and the
                            // auto-match algorithm preference are passed through as given.
                            m_lngRes = m_objDomain.m_lngSaveLisReportAndCheckResult(
                                                                m_objLISInfoVO.m_strAPPLICATION_ID
                                                                ,true
                                                                , m_objAppInfo
                                                                   , m_objRptInfo
                                                                   , m_arrObjReaultVO
                                                                   , clsPreferenceReportInput.m_intAutoMatchAlgorithm
                                                                   , m_lstSaveAppUnitID.ToArray()
                                                                   , m_lstCheckItemID.ToArray()
                                                                   , m_lstDeviceCheckItemID.ToArray()
                                                                   , m_objDevRelation
                                                                   , blnHasCheckResult, blnModify);
                        }
                        else
                        {
                            // When stored apply units exist, only the report, the changed results
                            // and the device relations are saved.
                            m_lngRes = m_objDomain.m_lngSaveLisReportAndCheckResult(m_objLISInfoVO.m_strAPPLICATION_ID, true,
                                m_objRptInfo, m_arrObjReaultVO, m_objDevRelation, blnModify);
                        }
                        // Follow-up notices run in their own try block. A failure there is only
                        // logged, and the positive save code and the success handling below stay
                        // in place.
                        if (m_lngRes > 0)
                        {
                            try
                            {
                            #region 选择的是否含有动态追加项目,若含有则审核通知浙江组
                            // When dynamic results exist, ToZJ receives the application ID and the
                            // CHECK_ITEM_ID_CHR values of the table stored under key 0.
                            if (m_dictCheckResult.Count > 0 &&
                            m_dictCheckResult != null && m_dictCheckResult.Count > 0)
                            {
                                ToZJ(m_objLISInfoVO.m_strAPPLICATION_ID, m_dictCheckResult[0].AsEnumerable().Select(c => c.Field<string>("CHECK_ITEM_ID_CHR")).ToList());
                            }
                            #endregion
                            #region 系统自动发送异常结果通知
                            if(m_arrObjReaultVO!=null)
                            {
                                // A result counts as abnormal when its abnormal flag is non-empty.
                                // After a fixed header line, each abnormal result adds one line
                                // with item name, reference range and result.
                                List<clsLISCheckResult_VO> abnormalResult = m_arrObjReaultVO.Where(o => !string.IsNullOrEmpty(o.m_strABNORMAL_FLAG_CHR)).ToList();
                                if(abnormalResult.Count>0)
                                {
                                    string strResult="检验报告项目结果与参考值异常\r\n";
                                    foreach(var o in abnormalResult)
                                    {
                                        strResult += o.m_strCHECK_ITEM_NAME_VCHR+" 参考值:"+ o.m_strREFRANGE_VCHR+" 项目结果:"+o.m_strRESULT_VCHR+"\r\n";
                                    }
                                    //发送自动通知
                                    jalmeDor.Base.ValueObject.clsMQMessage_VO abnormalMessageList = new jalmeDor.Base.ValueObject.clsMQMessage_VO();
                                    // The sender is the globally stored employee, which need not
                                    // be the confirmer entered through the commit login.
                                    abnormalMessageList.SendEmpId = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                                    abnormalMessageList.SendEmpName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                                    abnormalMessageList.SendDate = System.DateTime.Now;
                                    abnormalMessageList.Content = strResult;
                                    abnormalMessageList.KeyParamValue =new object[] { m_objLISInfoVO.m_strAPPLICATION_ID };
                                    // An exception from sending is caught below and only logged,
                                    // because the save above already returned success.
                                    jalmeDor.Base.RabbitMQMessage.Utility.clsPublic.RabbitMQSendMsgByUICode("0001", abnormalMessageList);
                                }
                            }
                            #endregion
                            }
                            catch (Exception ex)
                            {
                                m_objLogger.LogDetailError(ex, false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_lngRes = 0;
                        m_strInfo = ex.Message;
                        m_objLogger.LogDetailError(ex, false);
                    }
                    // A non-positive code ends the method with a failure message; changes already
                    // written into m_objAppInfo in the temporary-unit branch remain.
                    if (m_lngRes <= 0)
                    {
                        MessageBox.Show("审核失败！" + m_strInfo, m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        //用户更改了报告
                        if (m_objRptInfo != null)
                        {
                            m_objLISInfoVO.m_objAppReportInfo = m_objRptInfo;
                        }

                        // m_objAppInfo is set only in the temporary-unit branch, so only then are
                        // the grid's item name cell and the view's check content refreshed.
                        if (m_objAppInfo != null)
                        {
                            m_objLISInfoVO.m_objAppInfo = m_objAppInfo;
                            //界面上相关检验目的显示
                            ((DataGridView)m_objViewer.m_dtgReportList).CurrentRow.Cells["colItemName"].Value = m_objAppInfo.m_strCHECK_CONTENT_VCHR;
                            m_objViewer.m_mthSetCheckContentToView(m_objAppInfo.m_strCHECK_CONTENT_VCHR);
                        }

                        //锁定检验录入
                        for (int i = 0; i < m_dtbResult.Rows.Count; i++)
                        {
                            m_dtbResult.Rows[i]["new_result"] = 0;
                            m_dtbResult.Rows[i]["modify_flag"] = 0;
                        }
                        //更改列表的状态为已审核
                        #region
                        if (((DataGridView)m_objViewer.m_dtgReportList).SelectedRows.Count > 1)
                        {

                            //ReportIDs 批量操作中选择申请单ID,最后审核使用
                            string[] ReportIDs = new string[((DataGridView)m_objViewer.m_dtgReportList).SelectedRows.Count - 1];
                            clsLISAppDeviceRelation_VO[][] AppDeviceRelation = new clsLISAppDeviceRelation_VO[((DataGridView)m_objViewer.m_dtgReportList).SelectedRows.Count - 1][];
                            int intReportIndex = 0;
                            for (int i = 0; i < ((DataGridView)m_objViewer.m_dtgReportList).SelectedRows.Count; i++)
                            {
                                DataGridViewRow m_domSelected = ((DataGridView)m_objViewer.m_dtgReportList).SelectedRows[i];
                                clsLisApplLight_VO m_objAppTab = (clsLisApplLight_VO)m_domSelected.Cells["colTag"].Value;
                                if (m_objAppTab.m_strApplicationID != m_objLISInfoVO.m_strAPPLICATION_ID)
                                {
                                    // Status is checked again from the row tags, because the
                                    // current report is now committed; a failure returns and skips
                                    // the rest of the UI refresh.
                                    if (m_objAppTab.m_enuReportStatus != LisReportStatus.ProcessingResult)
                                    {
                                        MessageBox.Show("当前选中项已经审核成功！其余选中项有未处理的结果的选项，审核失败！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                    ReportIDs[intReportIndex] = m_objAppTab.m_strApplicationID;
                                    // Each other application's device relations are fetched only
                                    // under the device-update preference; otherwise its slot stays
                                    // null.
                                    if (clsPreferenceReportInput.m_intUpdateDeviceResultByConfig == 1)
                                    {
                                        clsLISAppDeviceRelation_VO[] objDevRelation = null;
                                        //根据选项查询想通信的设备结果
                                        m_lngRes = m_objDomain.m_lngQueryDevRelation(m_objAppTab.m_strApplicationID, out objDevRelation);
                                        AppDeviceRelation[intReportIndex] = objDevRelation;
                                    }
                                    intReportIndex++;
                                }

                            }
                            // A result below 1 means the other applications were not committed
                            // while the current one stays committed. The method then returns
                            // without the remaining UI refresh.
                            m_lngRes = m_objDomain.m_lngToExamineLisReport(ReportIDs, AppDeviceRelation);
                            if (m_lngRes < 1)
                            {
                                MessageBox.Show("当前选中项已经审核成功！其余选中项未成功", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            // Every selected row, the current one included, is marked committed in
                            // its tag, status cell and colours; red text shows that results were
                            // modified.
                            for (int i = 0; i < ((DataGridView)m_objViewer.m_dtgReportList).SelectedRows.Count; i++)
                            {
                                DataGridViewRow m_domSelected = ((DataGridView)m_objViewer.m_dtgReportList).SelectedRows[i];
                                clsLisApplLight_VO m_objAppTab = (clsLisApplLight_VO)m_domSelected.Cells["colTag"].Value;
                                m_objAppTab.m_enuReportStatus = LisReportStatus.Commited;
                                m_domSelected.Cells["colTag"].Value = m_objAppTab;
                                m_domSelected.Cells["colStatus"].Value = "√";

                                m_domSelected.DefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
                                if (blnModify)
                                {
                                    m_domSelected.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                }
                                else
                                {
                                    m_domSelected.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                            // Only the batch path shows a success message; a single confirm
                            // finishes without one.
                            MessageBox.Show("审核成功！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        #endregion
                        //1-删除关联；0-未删除
                        if (m_objLISInfoVO.m_lstAppDevRelation != null)
                        {
                            int k = 0;
                            clsLISAppDeviceRelation_VO m_objAppRelationTemp = null;
                            while (k < m_objLISInfoVO.m_lstAppDevRelation.Count)
                            {
                                m_objAppRelationTemp = m_objLISInfoVO.m_lstAppDevRelation[k];
                                if (m_objAppRelationTemp.m_intSTATUS_INT == (int)RelationType.RemoveRelation)
                                {
                                    m_objLISInfoVO.m_lstAppDevRelation.Remove(m_objAppRelationTemp);
                                }
                                else
                                {
                                    k++;
                                }
                            }

                        }
                        // Tabs whose tagged relation is flagged RemoveRelation are removed by
                        // index under the same shift rule; the relation group box is hidden once
                        // no tab is left.
                        if (m_objViewer.m_tabControlSample.TabPages.Count > 0)
                        {
                            int k = 0;
                            while (k < m_objViewer.m_tabControlSample.TabPages.Count)
                            {
                                clsLISAppDeviceRelation_VO m_objDevChartRel = (clsLISAppDeviceRelation_VO)m_objViewer.m_tabControlSample.TabPages[k].Tag;
                                if (m_objDevChartRel.m_intSTATUS_INT == (int)RelationType.RemoveRelation)
                                {
                                    m_objViewer.m_tabControlSample.TabPages.RemoveAt(k);
                                }
                                else
                                {
                                    k++;
                                }
                            }
                            if (m_objViewer.m_tabControlSample.TabPages.Count == 0)
                            {
                                m_objViewer.m_grbRelation.Visible = false;
                            }
                        }
                        // The first selected row is restyled as committed, and the view's audit
                        // text and UI state are refreshed from the loaded VO.
                        DataGridViewRow m_domRow = ((DataGridView)m_objViewer.m_dtgReportList).SelectedRows[0];
                        clsLisApplLight_VO m_objAppInfoTag = (clsLisApplLight_VO)m_domRow.Cells["colTag"].Value;
                        if (m_objAppInfoTag != null)
                        {
                            m_objAppInfoTag.m_enuReportStatus = LisReportStatus.Commited;
                            m_domRow.Cells["colTag"].Value = m_objAppInfoTag;
                            m_domRow.Cells["colStatus"].Value = "√";
                            m_objViewer.m_txtAuditingStatus.Text = "已审核";
                            m_domRow.DefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
                            if (blnModify)
                            {
                                m_domRow.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                            }
                            else
                            {
                                m_domRow.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                            }
                            m_objViewer.m_mthSetUI(m_objLISInfoVO.m_intFORM_INT, m_objLISInfoVO.m_enuReportStatus, m_objLISInfoVO.m_strCONFIRM_DAT);
                        }
                        // AcceptChanges commits the flag resets above, so every row of the table
                        // ends Unchanged.
                        m_dtbResult.AcceptChanges();
                        // With auto print on, the value 2 in m_intPrintByAppUnitID prints per
                        // apply unit and any other value prints the whole report; either way the
                        // row is marked printed.
                        if (m_objViewer.m_objPreferenceStyle.m_blnAutoPrint)
                        {
                            if (m_intPrintByAppUnitID == 2)
                            {
                                //打印
                                m_mthPrintByAppUnitID();
                            }
                            else
                            {
                                //打印
                                m_mthPrint();
                            }
                            m_domRow.Cells["colPrintStatus"].Value = "√";
                        }
                        //批量审核选择下一个选项
                        if (m_objViewer.m_objPreferenceStyle.m_blnBatchConfirmStyle)
                        {
                            if (((DataGridView)m_objViewer.m_dtgReportList).SelectedRows.Count > 0)
                            {
                                int m_intTemp = ((DataGridView)m_objViewer.m_dtgReportList).SelectedRows[0].Index;
                                if (m_intTemp < ((DataGridView)m_objViewer.m_dtgReportList).Rows.Count - 1)
                                {
                                    ((DataGridView)m_objViewer.m_dtgReportList).ClearSelection();
                                    ((DataGridView)m_objViewer.m_dtgReportList).CurrentCell = ((DataGridView)m_objViewer.m_dtgReportList)
                                        .Rows[m_intTemp + 1].Cells[0];
                                    ((DataGridView)m_objViewer.m_dtgReportList).Rows[m_intTemp + 1].Selected = true;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 取消审核
        /// </summary>
        internal void m_mthUndoConfirmReport()
        {
            // Same guard as confirm: with no loaded application, the method ends.
            if (m_objLISInfoVO == null)
                return;
            //判断的操作人ID，编辑时不判断，指定本检验申请编辑人ID
            string strOperator = null;
            // The operator is always the logged-in employee here; no modify check is made before
            // undoing.
            if (string.IsNullOrEmpty(strOperator))
                strOperator = m_objViewer.LoginInfo.m_strEmpID;
            //获取此检验中报告的状态
            LisReportStatus m_enuRptStatus = LisReportStatus.InitialStatus;
            // The status is re-read from the domain; only a report stored as Commited can be
            // undone.
            long m_lngRes = m_objDomain.m_lngQueryLisReportStatus(m_objLISInfoVO.m_strAPPLICATION_ID, out m_enuRptStatus);
            if (m_lngRes <= 0)
            {
                MessageBox.Show("取消审核失败！获取此报告状态失败！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //判断此报告是否已经被审核了
            if (m_enuRptStatus != LisReportStatus.Commited)
            {
                MessageBox.Show("取消审核失败！此报告未被审核，请刷新！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // An empty confirmer from the commit login cancels the undo without a message.
                string strConfirmer = m_strGetCommitLogin();
                if (string.IsNullOrEmpty(strConfirmer))
                {
                    return;
                }

                // The report copy gets the view's edits, the default custom group if required, and
                // status ProcessingResult. It is then set to null when it equals the loaded
                // report, so the undo does not rewrite it.
                clsLISAppReportInfo_VO m_objRptInfo = new clsLISAppReportInfo_VO();
                m_objLISInfoVO.m_objAppReportInfo.m_mthCopyTo(m_objRptInfo);
                m_objViewer.m_mthView2ReportVO(ref m_objRptInfo);
                if (clsPreferenceReportInput.m_intNeedLoginCustomGroup == 1 && string.IsNullOrEmpty(m_objRptInfo.m_strCUSTOM_GROUP_ID_CHR))
                {
                    m_objRptInfo.m_strCUSTOM_GROUP_ID_CHR = clsPreferenceReportInput.m_strLISCustomGroupID;
                }
                m_objRptInfo.m_enuReportStatus = LisReportStatus.ProcessingResult;
                m_objRptInfo.m_strOPERATOR_ID_CHR = strOperator;
                m_objRptInfo.m_strCONFIRMER_ID_CHR = strConfirmer;
                
                //如果检验中的报告有更新
                if (m_objLISInfoVO.m_objAppReportInfo.m_mthEquals(m_objRptInfo))
                {
                    m_objRptInfo = null;
                }

                m_lngRes = 0;
                string m_strInfo = "取消审核成功";
                try
                {
                    // Device relations are fetched only under the device-update preference, and
                    // the undo call overwrites that return code. The undo therefore receives null
                    // relations when the preference is off and a null report when nothing changed.
                    clsLISAppDeviceRelation_VO[] m_objDevRelation = null;
                    //根据选项查询想通信的设备结果
                    if(clsPreferenceReportInput.m_intUpdateDeviceResultByConfig==1)
                    {
                        m_lngRes = m_objDomain.m_lngQueryDevRelation(m_objLISInfoVO.m_strAPPLICATION_ID, out m_objDevRelation);
                    }
                    m_lngRes = m_objDomain.m_lngUndoLisReport(m_objLISInfoVO.m_strAPPLICATION_ID, m_objDevRelation, m_objRptInfo);
                }
                catch (Exception ex)
                {
                    // Any exception is logged and shown as a failure together with its message.
                    m_lngRes = 0;
                    m_strInfo = ex.Message;
                    m_objLogger.LogDetailError(ex, false);
                }
                if (m_lngRes <= 0)
                {
                    MessageBox.Show("取消审核失败！" + m_strInfo, m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    // Unlike a single confirm, the undo shows its success message, and shows it
                    // before the local state and the grid are updated.
                    MessageBox.Show(m_strInfo, m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    //用户更改了报告
                    if (m_objRptInfo != null)
                    {
                        m_objLISInfoVO.m_objAppReportInfo = m_objRptInfo;
                    }
                    // The loaded VO's status is set back to ProcessingResult, so m_mthSetUI below
                    // builds the screen for an unconfirmed report.
                    m_objLISInfoVO.m_enuReportStatus = LisReportStatus.ProcessingResult;
                    
                    //锁定检验录入
                    for (int i = 0; i < m_dtbResult.Rows.Count; i++)
                    {
                        m_dtbResult.Rows[i]["new_result"] = 0;
                        m_dtbResult.Rows[i]["modify_flag"] = 0;
                    }
                    // Removed device relations and their tabs are pruned with the same
                    // index-advance rule as in confirm.
                    if (m_objLISInfoVO.m_lstAppDevRelation != null)
                    {
                        int k = 0;
                        clsLISAppDeviceRelation_VO m_objAppRelationTemp = null;
                        while (k < m_objLISInfoVO.m_lstAppDevRelation.Count)
                        {
                            m_objAppRelationTemp = m_objLISInfoVO.m_lstAppDevRelation[k];
                            if (m_objAppRelationTemp.m_intSTATUS_INT == (int)RelationType.RemoveRelation)
                            {
                                m_objLISInfoVO.m_lstAppDevRelation.Remove(m_objAppRelationTemp);
                            }
                            else
                            {
                                k++;
                            }
                        }

                    }
                    if (m_objViewer.m_tabControlSample.TabPages.Count > 0)
                    {
                        int k = 0;
                        while (k < m_objViewer.m_tabControlSample.TabPages.Count)
                        {
                            clsLISAppDeviceRelation_VO m_objDevChartRel = (clsLISAppDeviceRelation_VO)m_objViewer.m_tabControlSample.TabPages[k].Tag;
                            if (m_objDevChartRel.m_intSTATUS_INT == (int)RelationType.RemoveRelation)
                            {
                                m_objViewer.m_tabControlSample.TabPages.RemoveAt(k);
                            }
                            else
                            {
                                k++;
                            }
                        }
                        if (m_objViewer.m_tabControlSample.TabPages.Count == 0)
                        {
                            m_objViewer.m_grbRelation.Visible = false;
                        }
                    }
                    // Only the first selected row is reset to unconfirmed: tag status, empty
                    // status cell, white background and black text.
                    DataGridViewRow m_domRow = ((DataGridView)m_objViewer.m_dtgReportList).SelectedRows[0];
                    clsLisApplLight_VO m_objAppInfoTag = (clsLisApplLight_VO)m_domRow.Cells["colTag"].Value;
                    if (m_objAppInfoTag != null)
                    {
                        m_objAppInfoTag.m_enuReportStatus = LisReportStatus.ProcessingResult;
                        m_domRow.Cells["colTag"].Value = m_objAppInfoTag;
                        m_domRow.Cells["colStatus"].Value = "";
                        m_objViewer.m_txtAuditingStatus.Text = "未审核";
                        m_domRow.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                        m_domRow.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        m_objViewer.m_mthSetUI(m_objLISInfoVO.m_intFORM_INT, m_objLISInfoVO.m_enuReportStatus, m_objLISInfoVO.m_strCONFIRM_DAT);
                    }
                    m_dtbResult.AcceptChanges();
                }
            }


        }

        /// <summary>
        /// 判断检验结果是否都输入了
        /// </summary>
        /// <returns></returns>
        internal bool m_BlnResultIsFull()
        {
            // Dynamic result tables are checked first and return false at the first gap;
            // m_dtbResult is checked only when they are complete.
            bool blnResultIsFull = true;
            System.Data.DataTable m_dtbResult1 = this.m_dtbResult;
            #region
            if (this.m_dictCheckResult.Count > 0)
            {
                //判断是否有动态结果
                List<System.Data.DataTable> m_lstTabResult = new List<System.Data.DataTable>();
                foreach (var m_tabResult in this.m_dictCheckResult)
                {
                    //新的动态
                    m_lstTabResult.Add(m_tabResult.Value);
                }
                foreach (var m_tabResult in m_lstTabResult)
                {
                    foreach (System.Data.DataRow itemrow in m_tabResult.Rows)
                    {
                        // Rows with result type "3" may stay empty; any other row with a blank or
                        // whitespace-only result_vchr makes the results incomplete. DBNull
                        // converts to an empty string, so a null result also counts as blank.
                        if (itemrow["resulttype_chr"].ToString().Trim() != "3")
                        {
                            if (string.IsNullOrEmpty(itemrow["result_vchr"].ToString().Trim()))
                            {
                                blnResultIsFull = false;
                                return blnResultIsFull;
                            }
                        }
                    }
                }
            }
            #endregion
            // An empty m_dtbResult counts as incomplete even when every dynamic table is full.
            if (this.m_dtbResult.Rows.Count > 0)
            {
                for (int i = 0; i < m_dtbResult1.Rows.Count; i++)
                {
                    if (m_dtbResult1.Rows[i]["resulttype_chr"].ToString().Trim() != "3")
                    {
                        if (string.IsNullOrEmpty(m_dtbResult1.Rows[i]["result_vchr"].ToString().Trim()))
                        {
                            blnResultIsFull = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                blnResultIsFull = false;
            }
            return blnResultIsFull;
        }
        #region Public
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_strAppID"></param>
        /// <returns></returns>
        internal long m_lngDelete(string p_strAppID)
        {
            long lngRes = 0;
            try
            {
                // The deleting operator is the logged-in employee, taken from m_strGetOprator.
                lngRes = m_objDomain.m_lngDeleteApp(p_strAppID, this.m_strGetOprator());
            }
            catch (Exception ex)
            {

                // A thrown error is shown to the user and turned into 0, so callers only see the
                // return code.
                MessageBox.Show("删除失败！ \r\n" + ex.Message, m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                lngRes = 0;
            }
            return lngRes;

        }
        /// <summary>
        /// 获得操作人
        /// </summary>
        /// <returns></returns>
        public string m_strGetOprator()
        {
            return m_objViewer.LoginInfo.m_strEmpID;
        }

        /// <summary>
        /// 查询病人信息
        /// </summary>
        /// <param name="p_strpatientnum"></param>
        /// <param name="p_strIdstype"></param>
        /// <param name="objPatientVO"></param>
        /// <returns></returns>
        public long m_lngQueryPatientInfo(string p_strpatientnum, string p_strIdstype, out jalmeDor.Lis.ValueObject.clsPatient_VO objPatientVO)
        {
            long lngRes = 0;
            objPatientVO = null;
            // A positive code means a patient was found. objPatientVO is then compared by exact
            // string equality with the trimmed name and sex shown on the form.
            lngRes = this.m_objDomain.m_lngPatientName(p_strpatientnum, p_strIdstype, out objPatientVO);
            if (lngRes > 0)
            {
                if (objPatientVO.m_strLASTNAME_VCHR == m_objViewer.m_txtPatientName.Text.ToString().Trim() &&
                    objPatientVO.m_strSEX_CHR == m_objViewer.m_cboSex.Text.ToString().Trim())
                {
                    return lngRes;
                }
                else
                {
                    // On a mismatch the user decides: Yes keeps the positive code, and No returns
                    // 0 as if no patient had been found.
                    DialogResult result = MessageBox.Show("住院号或诊疗卡号找到得病人的姓名或性别同关联病人的姓名或性别不同,是否继续关联", "关联病人信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (result == DialogResult.Yes)
                    {
                        return lngRes;
                    }
                    else
                    {
                        return 0;
                    }
                }



            }
            {
                // Reached only when the lookup returned zero or less, because every path inside
                // the if above returns.
                MessageBox.Show("病人卡号或住院号输入错误，请重新输入", "关联病人提示");
                return 0;
            }

        }

        /// <summary>
        /// 查询申请明细单Id
        /// </summary>
        /// <param name="p_strAppNum"></param>
        /// <param name="p_strAppId"></param>
        /// <returns></returns>
        public long m_lngQueryApplyId(string p_strAppNum, out string[] p_strAppId)
        {
            p_strAppId = null;
            long lngRes = 0;
            // An empty or null number returns -1 without calling the domain, and p_strAppId stays
            // null.
            if (string.IsNullOrEmpty(p_strAppNum))
            {
                return -1;
            }
            lngRes = m_objDomain.m_lngQueryApplyUnitId(p_strAppNum, out p_strAppId);
            return lngRes;
        }

        /// <summary>
        /// 根据结果组得带条码类别
        /// </summary>
        /// <param name="p_strAppId"></param>
        /// <param name="p_strSampleId"></param>
        /// <param name="p_strSampleGrooup"></param>
        /// <param name="p_strReportGroupID"></param>
        /// <returns></returns>
        public long m_lngQuerySampleGroupID(string p_strAppId, out string p_strSampleId, out string[] p_strSampleGrooup, out string[] p_strReportGroupID)
        {
            throw new Exception("空方法");
        }

        /// <summary>
        /// 更新审核医生的ID
        /// </summary>
        public void m_mthUpdateCommitDoctorID(string p_strAppNO, string p_strConfirmerID)
        {
            throw new Exception("空方法");
        }

        /// <summary>
        /// 查询审核医生Id
        /// </summary>
        /// <param name="p_strApplicationID"></param>
        /// <param name="p_strEmpID"></param>
        /// <returns></returns>
        public long m_lngQueryConfimerID(string p_strApplicationID, out string p_strEmpID)
        {
            p_strEmpID = null;
            // Forwards to the domain, which fills the same out parameter.
            return m_objDomain.m_lngQueryConfimerID(p_strApplicationID, out p_strEmpID);
        }

        /// <summary>
        /// 更新作废
        /// </summary>
        /// <param name="p_strAppID"></param>
        /// <param name="p_strEmpID"></param>
        public void m_mthUpdateLoseValidity(string p_strAppID, string p_strEmpID)
        {
            long lngRes = 0;
            // On success, the message is shown and the current row is removed from the grid; a
            // non-positive code leaves the grid unchanged and shows no message.
            lngRes = m_objDomain.m_lngUpdateLoseValidity(p_strAppID, p_strEmpID);
            if (lngRes > 0)
            {
                MessageBox.Show("作废成功", "作废申请单信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_dtgReportList.Rows.Remove(m_objViewer.m_dtgReportList.CurrentRow);
            }
        }
        #endregion

    }
}
