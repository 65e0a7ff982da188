/*
 * Saves hand-entered lab report edits for the loaded application and runs the result checks used
 * around saving. m_blnSaveReport copies the report VO, overlays the values from the view, and
 * collects result rows through m_objGetChangeCheckResult. It sends both to the domain object,
 * choosing a different save overload when the application has only temporary apply units. After a
 * successful save it updates the cached VOs in m_objLISInfoVO, recolours the current grid row and
 * clears the row flags in m_dtbResult. Result rows come from the grouped tables in
 * m_dictCheckResult when that dictionary has entries, otherwise from m_dtbResult;
 * m_mthGetNegativeItemResult and m_lngCompareCheckItemResult inspect m_dtbResult, and ToZJ
 * forwards results to the PE module when a system setting is "1".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    //Post报告录入界面Controller
    internal partial class clsCtl_HandInputReport : clsController_Base
    {
        #region 方法

        /// <summary>
        /// 保存报告结果
        /// </summary>
        /// <returns></returns>
        internal bool m_blnSaveReport()
        {
            // Result flag stays false unless a save succeeds or there is nothing to save; with no
            // loaded application the method returns false at once.
            bool booSave = false;
            if (m_objLISInfoVO == null)
                return booSave;

            bool blnSuccess = false;
            string strOperatorID = null;
            // Permission gate: when it fails nothing is saved. It may also supply the operator ID,
            // which falls back to the logged-in employee ID when it comes back empty.
            blnSuccess = m_blnCanModifyConfigAppResult(m_objLISInfoVO, out strOperatorID);
            if (!blnSuccess)
                return booSave;

            if (string.IsNullOrEmpty(strOperatorID))
                strOperatorID = m_objViewer.LoginInfo.m_strEmpID;

            #region 获取改变后的报告信息
            // The edits go into a copy, so the cached m_objAppReportInfo stays untouched and can
            // still be compared with the edited copy further down.
            clsLISAppReportInfo_VO objAppReportVONew = new clsLISAppReportInfo_VO();
            m_objLISInfoVO.m_objAppReportInfo.m_mthCopyTo(objAppReportVONew);
            m_objViewer.m_mthView2ReportVO(ref objAppReportVONew);
            //第一次保存时，如果没有录入护理组，则保存配置中的护理组
            if (clsPreferenceReportInput.m_intNeedLoginCustomGroup == 1 && string.IsNullOrEmpty(objAppReportVONew.m_strCUSTOM_GROUP_ID_CHR))
            {
                // Only fills the nursing group from the preference when the feature flag is 1 and
                // the view left the group empty.
                objAppReportVONew.m_strCUSTOM_GROUP_ID_CHR = clsPreferenceReportInput.m_strLISCustomGroupID;
            }
            // A report still in the initial status moves to ProcessingResult on its first save;
            // other statuses are kept as the view set them.
            if (objAppReportVONew.m_enuReportStatus == LisReportStatus.InitialStatus)
            {
                objAppReportVONew.m_enuReportStatus = LisReportStatus.ProcessingResult;//有结果就变成报告
            }
            if (objAppReportVONew.m_enuReportStatus == LisReportStatus.Commited)
            {
                // For an already committed report the operator is also recorded as the employee
                // who made the change.
                objAppReportVONew.m_strCHANGESINFOEMPID_CHR = strOperatorID;
            }
            objAppReportVONew.m_strOPERATOR_ID_CHR = strOperatorID;
            #endregion

            #region 获取改变了结果的项目
            //objAppReportVONew与检验结果无关，所以如果报告分组，也不影响。
            clsLISAppInfo_VO objAppVONew = null;
            bool blnCritical = false;
            // Returns null when nothing changed; blnCritical comes back true only if a grouped
            // result row carried alert flag H or L.
            clsLISCheckResult_VO[] objCheckResultChange = m_objGetChangeCheckResult(out blnCritical);
            if (m_objLISInfoVO.m_objAppReportInfo.m_mthEquals(objAppReportVONew))
            {
                // Setting the copy to null when it equals the cached report tells the domain save
                // not to touch the report. It also keeps the cache from being replaced after the
                // save.
                objAppReportVONew = null;
            }
            #endregion
            //应用场景
            //1.临床申请，更新结果。
            //2.临时申请，需要来源申请关系。
            //3.临时申请，组合成具体项目；项目检验一个项目；项目检验多个项目。
            //4.临床申请，更新报告状态为“报告”
            if (objAppReportVONew != null || (objCheckResultChange != null && objCheckResultChange.Length > 0))
            {
                
                // Reached only when the report or the results changed; otherwise the method
                // reports success without calling the domain.
                long lngRes = 0;
                string strErrDesc = "保存成功";
                try
                {
                    //申请来源关系
                    clsLISAppDeviceRelation_VO[] objAppDeviceRelationsArr = null;
                    // Hand-made application: no regular apply units but at least one temporary
                    // unit. The same test after the save moves the temporary units into the
                    // regular list, so later saves take the clinical branch.
                    if ((m_objLISInfoVO.m_lstAppUnitInfo == null || m_objLISInfoVO.m_lstAppUnitInfo.Count <= 0) && m_objLISInfoVO.m_lstTempAppUnitInfo != null && m_objLISInfoVO.m_lstTempAppUnitInfo.Count>0)//手工申请单
                    {
                        // Tells the domain whether the results were taken from the grouped tables
                        // in m_dictCheckResult rather than from m_dtbResult.
                        bool blndic = false;
                        if (m_dictCheckResult.Count > 0)
                        {
                            blndic = true;
                        }

                        string strTemp = "";
                        List<string> lstAppUnitID = new List<string>();
                        // Collects distinct non-empty apply unit IDs in list order; temporary
                        // units with IDs A, A, B give [A, B].
                        for (int intIdx = 0; intIdx < m_objLISInfoVO.m_lstTempAppUnitInfo.Count; intIdx++)
                        {
                            strTemp = m_objLISInfoVO.m_lstTempAppUnitInfo[intIdx].m_strAPPLY_UNIT_ID_CHR;
                            if (!string.IsNullOrEmpty(strTemp))
                            {
                                if (!lstAppUnitID.Contains(strTemp))
                                {
                                    lstAppUnitID.Add(strTemp);
                                }
                            }
                        }
                        if (lstAppUnitID.Count <= 0)
                        {
                            // With no usable apply unit ID the user is warned and the method
                            // returns false before anything is written.
                            MessageBox.Show("检测到数据不对！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        clsLISCheckResult_VO objResultTemp = null;
                        List<string> lstCheckItemID = new List<string>();
                        List<string> lstCheckItemID_Device = new List<string>();
                        // Gathers the distinct non-empty check item IDs and device check item IDs
                        // of the result rows being saved, in the same way as the apply unit IDs.
                        for (int i = 0; i < objCheckResultChange.Length; i++)
                        {
                            objResultTemp = objCheckResultChange[i];
                            strTemp = objResultTemp.m_strCHECK_ITEM_ID_CHR;
                            if (!string.IsNullOrEmpty(strTemp))
                            {
                                if (!lstCheckItemID.Contains(strTemp))
                                {
                                    lstCheckItemID.Add(strTemp);
                                }
                            }
                            strTemp = objResultTemp.m_strDevice_check_item_id_chr;
                            if (!string.IsNullOrEmpty(strTemp))
                            {
                                if (!lstCheckItemID_Device.Contains(strTemp))
                                {
                                    lstCheckItemID_Device.Add(strTemp);
                                }
                            }
                        }
                        if (lstCheckItemID.Count <= 0)
                        {
                            // At least one check item ID is required for a hand-made application;
                            // otherwise the user is warned and nothing is saved.
                            MessageBox.Show("检测到数据不对！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        objAppVONew = m_objLISInfoVO.m_objAppInfo;
                        // Check content is the temporary unit names joined with "、"; units X, Y, Z
                        // give "X、Y、Z".
                        objAppVONew.m_strCHECK_CONTENT_VCHR = m_objLISInfoVO.m_lstTempAppUnitInfo[0].m_strAPPLY_UNIT_NAME_VCHR;
                        if (m_objViewer.m_cboSampleType.SelectedValue != null)
                        {
                            // The sample type from the combo box is applied only when something is
                            // selected.
                            objAppVONew.m_strSAMPLE_TYPE_ID_CHR = m_objViewer.m_cboSampleType.SelectedValue.ToString();
                        }
                        for (int intIdx = 1; intIdx < m_objLISInfoVO.m_lstTempAppUnitInfo.Count; intIdx++)
                        {
                            objAppVONew.m_strCHECK_CONTENT_VCHR = objAppVONew.m_strCHECK_CONTENT_VCHR + "、" + m_objLISInfoVO.m_lstTempAppUnitInfo[intIdx].m_strAPPLY_UNIT_NAME_VCHR;
                        }
                        // The report group of a hand-made application is taken from its first
                        // temporary unit.
                        objAppReportVONew.m_strREPORT_GROUP_ID_CHR = m_objLISInfoVO.m_lstTempAppUnitInfo[0].m_strReportGroupID;

                        // Saves the application, report and results together with the collected
                        // IDs, the auto-match algorithm preference and the critical flag.
                        lngRes = m_objDomain.m_lngSaveLisReportAndCheckResult(m_objLISInfoVO.m_strAPPLICATION_ID, false, objAppVONew, objAppReportVONew, objCheckResultChange, clsPreferenceReportInput.m_intAutoMatchAlgorithm, lstAppUnitID.ToArray(),lstCheckItemID.ToArray(),lstCheckItemID_Device.ToArray(), objAppDeviceRelationsArr,blndic, blnCritical);
                    }
                    else//临床申请单
                    {
                        // Clinical application: only the report copy (or null) and the result rows
                        // are saved.
                        lngRes = m_objDomain.m_lngSaveLisReportAndCheckResult(m_objLISInfoVO.m_strAPPLICATION_ID, false, objAppReportVONew, objCheckResultChange, objAppDeviceRelationsArr, blnCritical);
                    }                   
                }
                catch (Exception ex)
                {
                    // Any exception becomes a failed save; its message replaces the success text
                    // in the error dialog.
                    lngRes = 0;
                    strErrDesc = ex.Message;
                    m_objLogger.LogDetailError(ex, false);
                }

                if (lngRes <= 0)
                {
                    // A non-positive domain result counts as failure: the user sees the reason and
                    // the method returns false with no UI refresh.
                    MessageBox.Show("保存失败！" + strErrDesc, m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return booSave;
                }

                //main process
                booSave = true;
                if (objAppReportVONew != null)
                {
                    // The cache is replaced only when the report actually changed, so
                    // m_objLISInfoVO matches what was stored.
                    m_objLISInfoVO.m_objAppReportInfo = objAppReportVONew;
                }

                #region 刷新UI部分，只有在保存成功后才刷新
                if (objAppVONew != null)
                {
                    m_objLISInfoVO.m_objAppInfo = objAppVONew;
                    // The current grid row and the check content field show the newly built
                    // content, keeping the list in step with the saved application.
                    m_objViewer.m_dtgReportList.CurrentRow.Cells["colItemName"].Value = objAppVONew.m_strCHECK_CONTENT_VCHR;
                    m_objViewer.m_mthSetCheckContentToView(objAppVONew.m_strCHECK_CONTENT_VCHR);
                }
                //刷新申请单信息
                if ((m_objLISInfoVO.m_lstAppUnitInfo == null || m_objLISInfoVO.m_lstAppUnitInfo.Count <= 0) && m_objLISInfoVO.m_lstTempAppUnitInfo != null && m_objLISInfoVO.m_lstTempAppUnitInfo.Count > 0)//手工申请单
                {
                    // Temporary units become the regular apply units and the temporary list is
                    // cleared, so the hand-made test above no longer matches.
                    m_objLISInfoVO.m_lstAppUnitInfo = m_objLISInfoVO.m_lstTempAppUnitInfo;
                    m_objLISInfoVO.m_lstTempAppUnitInfo = null;
                }
                //锁定状态，需要置红
                if (blnCritical)
                {
                    // A critical result paints the current row red; otherwise it is reset to
                    // black.
                    m_objViewer.m_dtgReportList.CurrentRow.DefaultCellStyle.ForeColor = Color.Red;
                }
                else
                {
                    //审核状态、报告状态无法在这个状态下影响，如果要改变颜色，需要更改源头即申请列表的颜色逻辑
                    m_objViewer.m_dtgReportList.CurrentRow.DefaultCellStyle.ForeColor = Color.Black;
                }
                //刷新结果
                for (int intApplyUnitCount = 0; intApplyUnitCount < this.m_dtbResult.Rows.Count; intApplyUnitCount++)
                {
                    // Clearing new_result and modify_flag means m_dtbResult rows no longer count
                    // as changed on the next save of a non-initial report.
                    m_dtbResult.Rows[intApplyUnitCount]["new_result"] = 0;
                    m_dtbResult.Rows[intApplyUnitCount]["modify_flag"] = 0;
                }

                // Commits the flag resets so the table's rows are marked unchanged.
                this.m_dtbResult.AcceptChanges();
                #endregion

            }
            else
            {
                // Nothing differs from the cached data, which counts as a successful save.
                booSave = true;
            }
           
            return booSave;
        }

        /// <summary>
        /// 若有战训标识 则往部队系统发送数据
        /// </summary>
        private void ToZJ(string application_id,List<string> listItemId)
        {
            //获取部队系统标识
            string result = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1420", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Runs only when the system setting returns exactly "1"; any other value leaves the
            // method without effect.
            if (result == "1")
            {
                List<string> listGroupCode = new List<string>();
                DataTable iDtbResult = new DataTable();
                string regno = string.Empty;
                //获取体检指标对应pe组合项目编码
                m_objDomain.m_lngGetPeInfo(application_id, listItemId, out iDtbResult, out regno);
                if (iDtbResult?.Rows.Count > 0)
                {
                    // Group codes come from column groupcode_chr; with no rows the method stops
                    // before touching PE data.
                    listGroupCode = iDtbResult.AsEnumerable().Select(c => c.Field<string>("groupcode_chr")).ToList();
                }
                else
                {
                    return;
                }
                
                List<clsPECheckResult_VO> checkResults = new List<clsPECheckResult_VO>();
                List<clsPEItemResult_VO> itemResults = new List<clsPEItemResult_VO>();
                List<clsPE_PatientInfVo> patienInf = new List<clsPE_PatientInfVo>();
                // The PE interface is queried for this one registration number; it fills the check
                // and item result lists passed by ref.
                clsPE_PatientInfVo patient = new clsPE_PatientInfVo()
                {
                    m_strRegNo = regno
                };
                patienInf.Add(patient);
                jalmeDor.Pe.Opr.Gui.clsPE_InterFace.m_blnGetResultReport(patienInf, ref checkResults, ref itemResults);
                if (itemResults?.Count > 0)
                {
                    foreach (var r in itemResults)
                    {
                        if (string.IsNullOrWhiteSpace(r.ResultDate))
                        {
                            // Item results without a result date get the current local time in
                            // "yyyy-MM-dd HH:mm:ss" format before the update.
                            r.ResultDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    // The PE update call takes an ArrayList, so the typed list is copied into one.
                    ArrayList arrItemResults = new ArrayList();
                    arrItemResults.AddRange(itemResults);
                    jalmeDor.Pe.Opr.Gui.clsDcl_PEResultInput objDomain = new jalmeDor.Pe.Opr.Gui.clsDcl_PEResultInput();
                    long iRel = objDomain.m_lngUpdateLisResult(regno, arrItemResults);
                    // Summaries are created and submitted, once per group code, only after the PE
                    // result update reports a positive value.
                    if (iRel > 0)
                    {
                        jalmeDor.Pe.Opr.Gui.clsCtl_PEResultInput objCtlPeResult = new jalmeDor.Pe.Opr.Gui.clsCtl_PEResultInput();                        
                        foreach (var g in listGroupCode)
                        {
                            objCtlPeResult.AutoCreateSummaryAndSaveAndSumbit(g, regno, itemResults);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取改变的结果值
        /// </summary>
        /// <returns></returns>
        internal clsLISCheckResult_VO[] m_objGetChangeCheckResult(out bool p_blnCritical)
        {
            // Reset first so the flag is false whenever no grouped row carries an alert flag.
            p_blnCritical = false;
            DataTable dtbResult = m_dtbResult;
            bool booHaveChange = false;

            if (m_objLISInfoVO.m_objAppReportInfo.m_enuReportStatus == LisReportStatus.InitialStatus)//申请状态
            {
                // A report still in the initial status counts as changed, so every row is sent on
                // its first save.
                booHaveChange = true;
            }
            else
            {
                //判断结果是否改变
                if (m_dictCheckResult.Count > 0)
                {
                    // Grouped mode: a change exists when any row of any table has new_result or
                    // modify_flag equal to "1".
                    List<DataTable> lstResult = new List<DataTable>();
                    foreach (KeyValuePair<int, DataTable> kvp in m_dictCheckResult)
                    {
                        lstResult.Add(kvp.Value);
                    }
                    foreach (DataTable dr in lstResult)
                    {
                        foreach (DataRow item in dr.Rows)
                        {
                            if (item["new_result"].ToString().Trim() == "1" || item["modify_flag"].ToString().Trim() == "1")
                            {
                                booHaveChange = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    for (int intApplyUnitCount = 0; intApplyUnitCount < dtbResult.Rows.Count; intApplyUnitCount++)
                    {
                        // Single-table mode uses the same flag test on m_dtbResult rows.
                        if (dtbResult.Rows[intApplyUnitCount]["new_result"].ToString().Trim() == "1" || dtbResult.Rows[intApplyUnitCount]["modify_flag"].ToString().Trim() == "1")
                        {
                            booHaveChange = true;
                            break;
                        }

                    }
                }

            }

            // When any change is found, every row is returned, not only the flagged ones.
            if (booHaveChange)
            {

                //检验结果
                List<clsLISCheckResult_VO> lstCheckResult = new List<clsLISCheckResult_VO>();
                clsLISCheckResult_VO objCheckResultVO = null;
                if (m_dictCheckResult.Count > 0)
                {
                    List<DataTable> lstResult = new List<DataTable>();
                    foreach (KeyValuePair<int, DataTable> kvp in m_dictCheckResult)
                    {
                        lstResult.Add(kvp.Value);
                    }
                    // Rows of the first enumerated table get m_strResultFew "1", the next table
                    // "2", and so on; the counter rises once per table, not per row.
                    int intResultCount = 1;
                    foreach (DataTable dr in lstResult)
                    {
                        foreach (DataRow item in dr.Rows)
                        {
                            objCheckResultVO = new clsLISCheckResult_VO();
                            objCheckResultVO.m_strAPPLICATION_ID_CHR = item["application_id_chr"].ToString().Trim();
                            objCheckResultVO.m_strAPPLY_UNIT_ID_CHR = item["apply_unit_id_chr"].ToString().Trim();
                            objCheckResultVO.m_strCHECK_ITEM_ID_CHR = item["check_item_id_chr"].ToString().Trim();
                            objCheckResultVO.m_strCHECK_ITEM_NAME_VCHR = item["rptno_chr"].ToString().Trim();
                            objCheckResultVO.m_strCHECK_ITEM_ENGLISH_NAME_VCHR = item["check_item_english_name_vchr"].ToString().Trim();
                            objCheckResultVO.m_strRESULT_VCHR = item["result_vchr"].ToString().Trim();
                            objCheckResultVO.m_strUNIT_VCHR = item["item_unit_chr"].ToString().Trim();
                            objCheckResultVO.m_strREFRANGE_VCHR = item["refrange_vchr"].ToString().Trim();
                            objCheckResultVO.m_strMIN_VAL_DEC = item["min_val_dec"].ToString().Trim();
                            objCheckResultVO.m_strMAX_VAL_DEC = item["max_val_dec"].ToString().Trim();
                            objCheckResultVO.m_strABNORMAL_FLAG_CHR = item["abnormal_flag_chr"].ToString().Trim();
                            // Alert flag H replaces the abnormal flag with "DH" and L with "DL";
                            // either one marks the whole save as critical.
                            if (item["alert_flag"].ToString().Trim() == "H")
                            {
                                objCheckResultVO.m_strABNORMAL_FLAG_CHR = "DH";
                                p_blnCritical = true;
                            }
                            if (item["alert_flag"].ToString().Trim() == "L")
                            {
                                objCheckResultVO.m_strABNORMAL_FLAG_CHR = "DL";
                                p_blnCritical = true;
                            }
                            // Each returned row is given status 1.
                            objCheckResultVO.m_intSTATUS_INT = 1;
                            objCheckResultVO.m_strRESULT_TYPE = item["resulttype_chr"].ToString().Trim();
                            objCheckResultVO.m_strGRAPH_FORMAT_NAME_VCHR = item["graph_format_name_vchr"].ToString().Trim();
                            objCheckResultVO.m_strRESULT2_VCHR = item["result2_vchr"].ToString().Trim();
                            objCheckResultVO.m_strCHECKMETHOD_NAME_VCHR = item["test_methods_vchr"].ToString().Trim();
                            // When idxgraph_int does not parse, TryParse leaves the graph index at
                            // 0.
                            Int64.TryParse(item["idxgraph_int"].ToString(), out objCheckResultVO.m_lngIDXGRAPH_INT);
                            objCheckResultVO.m_strDevice_check_item_id_chr = item["device_check_item_id_chr"].ToString().Trim();
                            objCheckResultVO.m_strDevice_Result_Vchr = item["raw_result_vchr"].ToString().Trim();
                            objCheckResultVO.m_strResultFew = intResultCount.ToString();
                            lstCheckResult.Add(objCheckResultVO);
                        }
                       intResultCount++;
                    }
                }
                else
                {
                    // Single-table mode maps the same columns but applies no alert-flag mapping
                    // and sets no m_strResultFew, so the critical flag stays false.
                    DataRow dr = null;
                    for (int intApplyUnitCount = 0; intApplyUnitCount < dtbResult.Rows.Count; intApplyUnitCount++)
                    {
                        dr = dtbResult.Rows[intApplyUnitCount];
                        objCheckResultVO = new clsLISCheckResult_VO();
                        objCheckResultVO.m_strAPPLICATION_ID_CHR = dr["application_id_chr"].ToString().Trim();
                        objCheckResultVO.m_strAPPLY_UNIT_ID_CHR = dr["apply_unit_id_chr"].ToString().Trim();
                        objCheckResultVO.m_strCHECK_ITEM_ID_CHR = dr["check_item_id_chr"].ToString().Trim();
                        objCheckResultVO.m_strCHECK_ITEM_NAME_VCHR = dr["rptno_chr"].ToString().Trim();
                        objCheckResultVO.m_strCHECK_ITEM_ENGLISH_NAME_VCHR = dr["check_item_english_name_vchr"].ToString().Trim();
                        objCheckResultVO.m_strRESULT_VCHR = dr["result_vchr"].ToString().Trim();
                        objCheckResultVO.m_strUNIT_VCHR = dr["item_unit_chr"].ToString().Trim();
                        objCheckResultVO.m_strREFRANGE_VCHR = dr["refrange_vchr"].ToString().Trim();
                        objCheckResultVO.m_strMIN_VAL_DEC = dr["min_val_dec"].ToString().Trim();
                        objCheckResultVO.m_strMAX_VAL_DEC = dr["max_val_dec"].ToString().Trim();
                        objCheckResultVO.m_strABNORMAL_FLAG_CHR = dr["abnormal_flag_chr"].ToString().Trim();
                        objCheckResultVO.m_intSTATUS_INT = 1;
                        objCheckResultVO.m_strRESULT_TYPE = dr["resulttype_chr"].ToString().Trim();
                        objCheckResultVO.m_strGRAPH_FORMAT_NAME_VCHR = dr["graph_format_name_vchr"].ToString().Trim();
                        objCheckResultVO.m_strRESULT2_VCHR = dr["result2_vchr"].ToString().Trim();
                        objCheckResultVO.m_strCHECKMETHOD_NAME_VCHR = dr["test_methods_vchr"].ToString().Trim();
                        Int64.TryParse(dr["idxgraph_int"].ToString(), out objCheckResultVO.m_lngIDXGRAPH_INT);
                        objCheckResultVO.m_strDevice_check_item_id_chr = dr["device_check_item_id_chr"].ToString().Trim();
                        objCheckResultVO.m_strDevice_Result_Vchr = dr["raw_result_vchr"].ToString().Trim();
                        lstCheckResult.Add(objCheckResultVO);
                    }
                }
                
                return lstCheckResult.ToArray();
            }
            else
            {
                // Null signals "no result changes"; the save method treats this like an empty
                // array.
                return null;
            }
        }

        /// <summary>
        /// 是否有阴性异常值
        /// </summary>
        /// <returns></returns>
        internal string m_mthGetNegativeItemResult()
        {
            // Returns a comma-separated list of item names whose result is negative, or null when
            // there are none.
            DataTable dtbResult = m_dtbResult;
            DataRow dr = null;
            string strResult = null;
            double dblResult = 0;
            string strRptnoChr = null;
            string strOutItem = null;
            for (int intApplyUnitCount = 0; intApplyUnitCount < dtbResult.Rows.Count; intApplyUnitCount++)
            {
                dr = dtbResult.Rows[intApplyUnitCount];
                //检验结果
                strResult = null;
                strResult = dr["result_vchr"].ToString().Trim();
                strRptnoChr = null;
                try
                {
                    // Results that do not convert to a number, such as text or an empty string,
                    // count as 0 and are never reported as negative.
                    dblResult = Convert.ToDouble(strResult);
                }
                catch
                {
                    dblResult = 0;
                }
                if (dblResult < 0)
                {
                    // Any negative result sets the viewer's m_blnResultNormal to true; nothing
                    // here sets it back to false.
                    m_objViewer.m_blnResultNormal = true;
                    strRptnoChr = dr["rptno_chr"].ToString().Trim();
                    // Each name is appended after a comma; results -1.2 (A), "abc" (B) and -3 (C)
                    // build ",A,C".
                    strOutItem = strOutItem + "," + strRptnoChr;
                }

            }
            if (!string.IsNullOrEmpty(strOutItem))
            {
                // The leading comma is removed, so ",A,C" becomes "A,C".
                strOutItem = strOutItem.TrimStart(',');
            }
            return strOutItem;
        }

        /// <summary>
        /// 检查当前的结果与之前的是否有一致
        /// </summary>
        /// <returns></returns>
        public long m_lngCompareCheckItemResult()
        {
            //id=-1一般是手工录入的
            if (m_objLISInfoVO.m_strPATIENTID == "-1" || string.IsNullOrEmpty(m_objLISInfoVO.m_strPATIENTID))
            {
                // Returns 1 to let the caller continue and -1 when the user declines; patient ID
                // "-1" or empty skips the comparison.
                return 1;
            }
            if (string.IsNullOrEmpty(m_objViewer.m_strCompareCheckItemID))
            {
                return 1;
            }

            // Item IDs are ";"-separated with empty entries dropped; "A;;B" gives [A, B].
            string[] arrCompareCheckItemID = m_objViewer.m_strCompareCheckItemID.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            if (arrCompareCheckItemID == null || arrCompareCheckItemID.Length == 0)
            {
                return 1;
            }

            DataTable dtbNewCheckResult = m_dtbResult;

            bool booHaveChange = false;
            List<string> lstCheckItemID = new List<string>();
            // Keeps each configured item present in the current results, judged by its first
            // matching row; items whose result is a backslash are left out.
            for (int i = 0; i < arrCompareCheckItemID.Length; i++)
            {
                for (int j = 0; j < dtbNewCheckResult.Rows.Count; j++)
                {
                    if (arrCompareCheckItemID[i] == dtbNewCheckResult.Rows[j]["check_item_id_chr"].ToString().Trim())
                    {
                        if (dtbNewCheckResult.Rows[j]["result_vchr"].ToString().Trim() != @"\")
                        {
                            lstCheckItemID.Add(arrCompareCheckItemID[i]);
                        }

                        break;
                    }
                }
            }

            if (lstCheckItemID.Count <= 0)
            {
                // When no configured item has a usable current result there is nothing to compare,
                // so the caller may continue.
                return 1;
            }

            long lngRes = 0;
            DataTable dtbComputedResult = null;

            // Loads the patient's earlier results for the kept items; a failed or empty query ends
            // in 1 without any prompt.
            lngRes = m_objDomain.m_lngQueryPatientResult(m_objLISInfoVO.m_strPATIENTID, lstCheckItemID.ToArray(), out dtbComputedResult);
            string strErrDesc = null;
            if (lngRes > 0 && dtbComputedResult != null && dtbComputedResult.Rows.Count > 0)
            {
                DataRow[] arrDRs_ComputedResult = null;
                DataRow[] arrNewDRs_CheckResult = null;
                for (int i = 0; i < lstCheckItemID.Count; i++)
                {
                    // Only the first earlier row of an item is compared; items with no earlier row
                    // or a backslash result are skipped.
                    arrDRs_ComputedResult = dtbComputedResult.Select("check_item_id_chr='" + lstCheckItemID[i] + "'");

                    if (arrDRs_ComputedResult != null && arrDRs_ComputedResult.Length > 0)
                    {
                        if (arrDRs_ComputedResult[0]["result_vchr"].ToString().Trim() == @"\")
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }

                    arrNewDRs_CheckResult = dtbNewCheckResult.Select("check_item_id_chr='" + lstCheckItemID[i] + "'");
                    if (arrNewDRs_CheckResult != null && arrNewDRs_CheckResult.Length > 0)
                    {
                        for (int j = 0; j < arrNewDRs_CheckResult.Length; j++)
                        {
                            // Every current row of the item is compared with that earlier value;
                            // the first mismatch adds the item name once and moves to the next
                            // item.
                            if (arrDRs_ComputedResult[0]["result_vchr"].ToString().Trim() != arrNewDRs_CheckResult[j]["result_vchr"].ToString().Trim())
                            {
                                strErrDesc = strErrDesc + arrNewDRs_CheckResult[j]["rptno_chr"].ToString().Trim() + "同上次结果不一样,";
                                break;
                            }
                        }
                    }


                }

                if (!string.IsNullOrEmpty(strErrDesc))
                {
                    // The trailing comma is removed and the user chooses: Yes returns 1, No
                    // returns -1.
                    strErrDesc = strErrDesc.TrimEnd(',');
                    if (MessageBox.Show(m_objViewer, strErrDesc + ";是否继续", "审核报告提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }

            // No earlier results or no differences found, so the caller may continue.
            return 1;
        }
        #endregion
    }
}
