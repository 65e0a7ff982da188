/*
 * Handles a hand-entry lab report: it reacts to edits in the result grid, fills default values,
 * queries applications, and links instrument samples to the report so their results can be
 * imported. m_mthResultListColumnChanged runs on each DataTable column change. It normalises the
 * typed result, sets H/L flags against the reference and alarm limits, marks modify_flag, and
 * recomputes dependent formula items through m_objDoCalculate. Those recomputed writes re-enter
 * the same handler. Binding goes through m_lngConfirmBindDeviceRelation, which checks for
 * duplicates with m_blnDeviceRelationIsOver, saves through m_objDomain, updates
 * m_objLISInfoVO.m_lstAppDevRelation, and merges the instrument rows into m_dtbResult with
 * m_mthSetDeviceData. The shared state is m_objLISInfoVO, m_dtbResult, m_dtDefaultValueTemplate
 * and the viewer's grid.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Pub.Utility;
using Microsoft.VisualBasic;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    internal partial class clsCtl_HandInputReport : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 计算数值异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_mthResultListColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Full-width punctuation typed into a result is mapped to ASCII and surrounding blanks
            // are trimmed, so "《5。2 " becomes "<5.2". Writing the cleaned text back raises this
            // event again, so the method returns here and the second call does the flag work on
            // the cleaned value.
            if (e.Column.ColumnName.ToUpper() == "RESULT_VCHR")
            {
                string strValue = e.Row["result_vchr"].ToString();
                string strTrim = strValue.Trim().Replace("。", ".");
                strTrim = strTrim.Replace("《", "<");
                strTrim = strTrim.Replace("》", ">");
                if (strValue != strTrim)
                {
                    e.Row["result_vchr"] = strTrim;
                    return;
                }
            }
            // Reference-range flags. Any parse error from non-numeric text is swallowed by the
            // empty catch, which leaves the flag column with whatever value it already had.
            try
            {
                // Only result type "0" gets range flags; other result types skip straight to the
                // later blocks.
                if (e.Column.ColumnName.ToUpper() == "RESULT_VCHR" && e.Row["RESULTTYPE_CHR"].ToString().Trim() == "0")
                {
                    string strValue = e.Row["result_vchr"].ToString().Trim();
                    string strAbnormalFlag = null;

                    // An empty strMin or strMax stands for a missing limit, which happens when the
                    // column holds DBNull.
                    string strMin = "";
                    string strMax = "";
                    string strMinVal = "";
                    string strMaxVal = "";

                    if (e.Row["min_val_dec"] != DBNull.Value) strMin = e.Row["min_val_dec"].ToString().Trim();
                    if (e.Row["max_val_dec"] != DBNull.Value) strMax = e.Row["max_val_dec"].ToString().Trim();

                    // A leading ">" makes the value a lower bound and a leading "<" makes it an
                    // upper bound; a plain value fills both bounds. For example, ">100" gives
                    // strMinVal "100" and an empty strMaxVal. A lone ">" or "<" of length 1 falls
                    // through to the plain case.
                    if (strValue.StartsWith(">") && strValue.Length >= 2)
                    {
                        strMinVal = strValue.Substring(1);
                    }
                    else if (strValue.StartsWith("<") && strValue.Length >= 2)
                    {
                        strMaxVal = strValue.Substring(1);
                    }
                    else
                    {
                        strMinVal = strMaxVal = strValue;
                    }

                    // An empty result leaves both bounds empty, so strAbnormalFlag stays null and
                    // the flag is cleared below.
                    if (!string.IsNullOrEmpty(strMinVal) || !string.IsNullOrEmpty(strMaxVal))
                    {
                        // The text returned by m_strAllInTheQuJian is mapped: "正常" clears the
                        // flag, "高" gives H and "低" gives L. "不完全包含" is resolved by the branch
                        // below, and any other returned text is written into abnormal_flag_chr
                        // unchanged.
                        strAbnormalFlag = this.m_strAllInTheQuJian(strMin, strMax, strMinVal, strMaxVal);
                        if (strAbnormalFlag == "正常")
                            strAbnormalFlag = null;
                        else if (strAbnormalFlag == "高")
                            strAbnormalFlag = "H";
                        else if (strAbnormalFlag == "低")
                            strAbnormalFlag = "L";
                        else if (strAbnormalFlag == "不完全包含")
                        {
                            // For a partial overlap, ">x" is H when both limits exist and L
                            // otherwise. "<x" compares x with the lower limit when both limits
                            // exist: "<3" against a 3.5–5 range gives L, and "<4" gives H. With a
                            // limit missing, "<x" is always H.
                            if (strValue.StartsWith(">") && strValue.Length >= 2)
                            {
                                if (!string.IsNullOrEmpty(strMin) && !string.IsNullOrEmpty(strMax))
                                {
                                    strAbnormalFlag = "H";
                                }
                                else
                                    strAbnormalFlag = "L";
                            }
                            else if (strValue.StartsWith("<") && strValue.Length >= 2)
                            {
                                if (!string.IsNullOrEmpty(strMin) && !string.IsNullOrEmpty(strMax))
                                {
                                    // double.Parse throws on text that is not a number; the catch
                                    // below then skips the remaining steps of this block,
                                    // including the write at the end.
                                    double dblDecValue = double.Parse(strMaxVal);
                                    double dblMin = double.Parse(strMin);
                                    if (dblDecValue < dblMin)
                                        strAbnormalFlag = "L";
                                    else
                                        strAbnormalFlag = "H";
                                }
                                else
                                    strAbnormalFlag = "H";
                            }
                        }
                    }

                    e.Row["abnormal_flag_chr"] = strAbnormalFlag;
                }

                // History columns use a simpler rule. A leading ">" gives H and a leading "<"
                // gives L. Otherwise the number is checked against the lower limit first and then
                // the upper limit. For example, with a range of 3.5–5, "6" gives H and "4" clears
                // the flag.
                if (e.Column.ColumnName.ToUpper() == "HISTORY_RESULT_0" && e.Row["RESULTTYPE_CHR"].ToString().Trim() == "0")
                {
                    bool isInterValue = false;
                    if (e.Row["HISTORY_RESULT_0"].ToString().Trim().StartsWith(">"))
                    {
                        e.Row["history_abnormal_flag_0"] = "H";
                        isInterValue = true;
                    }
                    else if (e.Row["HISTORY_RESULT_0"].ToString().Trim().StartsWith("<"))
                    {
                        e.Row["history_abnormal_flag_0"] = "L";
                        isInterValue = true;
                    }

                    if (e.Row["min_val_dec"] != DBNull.Value && !isInterValue)
                    {
                        string result = e.Row["HISTORY_RESULT_0"].ToString().Trim();
                        // Non-numeric history text throws here and leaves history_abnormal_flag_0
                        // as it was.
                        double num = double.Parse(result);
                        if (num < double.Parse(e.Row["min_val_dec"].ToString().Trim()))
                        {
                            e.Row["history_abnormal_flag_0"] = "L";
                            isInterValue = true;
                        }
                    }
                    if (e.Row["max_val_dec"] != DBNull.Value && !isInterValue)
                    {
                        double dblNum = double.Parse(e.Row["HISTORY_RESULT_0"].ToString().Trim());
                        if (dblNum > double.Parse(e.Row["max_val_dec"].ToString().Trim()))
                        {
                            e.Row["history_abnormal_flag_0"] = "H";
                            isInterValue = true;
                        }
                    }

                    if (!isInterValue)
                    {
                        e.Row["history_abnormal_flag_0"] = null;
                    }
                }

                // Same rule as above, applied to the second history column and its own flag.
                if (e.Column.ColumnName.ToUpper() == "HISTORY_RESULT_1" && e.Row["RESULTTYPE_CHR"].ToString().Trim() == "0")
                {
                    bool isInterValue = false;
                    if (e.Row["HISTORY_RESULT_1"].ToString().Trim().StartsWith(">"))
                    {
                        e.Row["history_abnormal_flag_1"] = "H";
                        isInterValue = true;
                    }
                    else if (e.Row["HISTORY_RESULT_1"].ToString().Trim().StartsWith("<"))
                    {
                        e.Row["history_abnormal_flag_1"] = "L";
                        isInterValue = true;
                    }

                    if (e.Row["min_val_dec"] != DBNull.Value && !isInterValue)
                    {
                        string result = e.Row["HISTORY_RESULT_1"].ToString().Trim();
                        double num = double.Parse(result);
                        if (num < double.Parse(e.Row["min_val_dec"].ToString().Trim()))
                        {
                            e.Row["history_abnormal_flag_1"] = "L";
                            isInterValue = true;
                        }
                    }
                    if (e.Row["max_val_dec"] != DBNull.Value && !isInterValue)
                    {
                        double dblNum = double.Parse(e.Row["HISTORY_RESULT_1"].ToString().Trim());
                        if (dblNum > double.Parse(e.Row["max_val_dec"].ToString().Trim()))
                        {
                            e.Row["history_abnormal_flag_1"] = "H";
                            isInterValue = true;
                        }
                    }
                    if (!isInterValue)
                    {
                        e.Row["history_abnormal_flag_1"] = null;
                    }
                }
            }
            catch
            {
            }


            // Alarm limits are checked in their own try block, so a parse failure in the
            // reference-range block does not stop them. The rule is: below alarm_low_val_vchr
            // gives L, above alarm_up_val_vchr gives H, and anything else clears alert_flag. The
            // low limit is tested first.
            try
            {
                if (e.Column.ColumnName.ToUpper() == "RESULT_VCHR" && e.Row["RESULTTYPE_CHR"].ToString().Trim() == "0")
                {
                    bool isInterValue = false;
                    if (e.Row["alarm_low_val_vchr"] != DBNull.Value && !isInterValue)
                    {
                        // A result such as ">100" cannot be parsed, so alert_flag keeps its
                        // earlier value for open-ended results.
                        double num = double.Parse(e.Row["result_vchr"].ToString().Trim());
                        if (num < double.Parse(e.Row["alarm_low_val_vchr"].ToString().Trim()))
                        {
                            e.Row["alert_flag"] = "L";
                            isInterValue = true;
                        }
                    }
                    if (e.Row["alarm_up_val_vchr"] != DBNull.Value && !isInterValue)
                    {
                        double num = double.Parse(e.Row["result_vchr"].ToString().Trim());
                        if (num > double.Parse(e.Row["alarm_up_val_vchr"].ToString().Trim()))
                        {
                            e.Row["alert_flag"] = "H";
                            isInterValue = true;
                        }
                    }

                    if (!isInterValue)
                    {
                        e.Row["alert_flag"] = null;
                    }
                }

                // Same alarm rule for the first history column, written to history_alert_flag_0.
                if (e.Column.ColumnName.ToUpper() == "HISTORY_RESULT_0" && e.Row["RESULTTYPE_CHR"].ToString().Trim() == "0")
                {
                    bool isInterValue = false;
                    if (e.Row["alarm_low_val_vchr"] != DBNull.Value && !isInterValue)
                    {
                        double num = double.Parse(e.Row["HISTORY_RESULT_0"].ToString().Trim());
                        if (num < double.Parse(e.Row["alarm_low_val_vchr"].ToString().Trim()))
                        {
                            e.Row["history_alert_flag_0"] = "L";
                            isInterValue = true;
                        }
                    }
                    if (e.Row["alarm_up_val_vchr"] != DBNull.Value && !isInterValue)
                    {
                        double num = double.Parse(e.Row["HISTORY_RESULT_0"].ToString().Trim());
                        if (num > double.Parse(e.Row["alarm_up_val_vchr"].ToString().Trim()))
                        {
                            e.Row["history_alert_flag_0"] = "H";
                            isInterValue = true;
                        }
                    }
                    if (!isInterValue)
                    {
                        e.Row["history_alert_flag_0"] = null;
                    }
                }

                // Same alarm rule for the second history column, written to history_alert_flag_1.
                if (e.Column.ColumnName.ToUpper() == "HISTORY_RESULT_1" && e.Row["RESULTTYPE_CHR"].ToString().Trim() == "0")
                {
                    bool isInterValue = false;
                    if (e.Row["alarm_low_val_vchr"] != DBNull.Value && !isInterValue)
                    {
                        double num = double.Parse(e.Row["HISTORY_RESULT_1"].ToString().Trim());
                        if (num < double.Parse(e.Row["alarm_low_val_vchr"].ToString().Trim()))
                        {
                            e.Row["history_alert_flag_1"] = "L";
                            isInterValue = true;
                        }
                    }
                    if (e.Row["alarm_up_val_vchr"] != DBNull.Value && !isInterValue)
                    {
                        double num = double.Parse(e.Row["HISTORY_RESULT_1"].ToString().Trim());
                        if (num > double.Parse(e.Row["alarm_up_val_vchr"].ToString().Trim()))
                        {
                            e.Row["history_alert_flag_1"] = "H";
                            isInterValue = true;
                        }
                    }
                    if (!isInterValue)
                    {
                        e.Row["history_alert_flag_1"] = null;
                    }
                }
            }
            catch
            {
            }

            // The values are compared with == on object, so by reference, against the Original row
            // version. The Original version is what the last AcceptChanges left, for example after
            // the import in m_mthSetDeviceData. Changes to other columns pass this test, but the
            // inner checks limit all actions to RESULT_VCHR and GRAPH_IMG.
            if (!((e.Column.ColumnName.ToUpper() == "RESULT_VCHR"
                && e.Row["result_vchr", DataRowVersion.Original] == e.ProposedValue)
                || (e.Column.ColumnName.ToUpper() == "GRAPH_IMG"
                && e.Row["graph_img", DataRowVersion.Original] == e.ProposedValue)))
            {
                if (e.Column.ColumnName.ToUpper() == "RESULT_VCHR" || e.Column.ColumnName.ToUpper() == "GRAPH_IMG")
                {
                    // modify_flag is set to 1 on any qualifying result or image change and is
                    // never reset here.
                    e.Row["modify_flag"] = 1;
                }

                try
                {
                    // eff_caculate_id_chr lists, separated by "|", the item ids whose formulas use
                    // this result. Each id's row in the grid is recomputed from the whole table.
                    // Its RESULT_VCHR write fires this handler for that row, so the recalculation
                    // can cascade through chains of formulas.
                    if (e.Column.ColumnName.ToUpper() == "RESULT_VCHR"
                        && e.Row["eff_caculate_id_chr"] != DBNull.Value)
                    {
                        string strChanged_ids = e.Row["eff_caculate_id_chr"].ToString().Trim();
                        // Blank pieces, such as the trailing one in "A01|A02|", are skipped by the
                        // check below.
                        string[] strChangedArr = strChanged_ids.Split('|');

                        for (int i = 0; i < strChangedArr.Length; i++)
                        {
                            string strItemID = strChangedArr[i];
                            if (strItemID.Trim() != "")
                            {
                                // The grid's DataSource must be a DataView; any other type makes
                                // this cast throw, and the empty catch then skips all
                                // recalculation.
                                DataView dviewTmp = (DataView)m_objViewer.m_dtgResultList.DataSource;
                                foreach (DataRowView drowTmp in dviewTmp)
                                {
                                    if (drowTmp["check_item_id_chr"].ToString().Trim() == strItemID)
                                    {

                                        string strFormulaTmp = drowTmp["formula_vchr"].ToString().Trim();
                                        // curValue is passed as null, so the formula draws every
                                        // input from the table through m_objDoCalculate.
                                        object objValueTmp = this.m_objDoCalculate(strFormulaTmp, null, dviewTmp.Table);

                                        if (objValueTmp != null)
                                        {
                                            // A numeric result arrives already rounded to two
                                            // places by m_objDoCalculate. A failed calculation
                                            // returns null and empties the dependent result
                                            // instead.
                                            drowTmp["RESULT_VCHR"] = objValueTmp.ToString();
                                        }
                                        else
                                        {
                                            drowTmp["RESULT_VCHR"] = null;
                                        }
                                        // Only the first grid row carrying the id is recalculated.
                                        break;
                                    }
                                }
                            }
                        }

                    }

                }
                catch
                {
                }

            }


        }

        /// <summary>
        /// 根据公式计算结果
        /// </summary>
        /// <param name="strFormula">公式</param>
        /// <param name="curValue">当前值</param>
        /// <param name="dtbValueSet">结果集</param>
        /// <returns></returns>
        private object m_objDoCalculate(string strFormula, object curValue, System.Data.DataTable dtbValueSet)
        {
            // The evaluator looks up each operand by check_item_id_chr in dtbValueSet and takes
            // its value from RESULT_VCHR. On any exception the error is logged, a failure of
            // logging itself is ignored, and null is returned.
            object objResult = null;
            try
            {
                objResult = new clsExpressionEvaluate(
                    strFormula,
                    dtbValueSet,
                    "check_item_id_chr",
                    "RESULT_VCHR",
                    curValue, 0, null
                ).Evaluate();
            }
            catch (Exception ex)
            {
                try
                {
                    (new clsLogText()).LogError(ex);
                }
                catch { }
                objResult = null;
            }

            // A numeric result becomes a double rounded to two decimals, so 3.14159 becomes 3.14.
            // Math.Round's default mode sends midpoints to the even digit. Non-numeric results are
            // returned as they are.
            if (Information.IsNumeric(objResult))
            {
                double dblResult = Double.Parse(objResult.ToString());
                dblResult = Math.Round(dblResult, 2);
                objResult = dblResult;
            }
            return objResult;
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        /// <param name="p_dtItemResult">检验项目结果数据表</param>
        internal void m_mthSetDefaultValue(DataTable p_dtItemResult)
        {
            // Defaults are only filled while the report is in LisReportStatus.InitialStatus or ProcessingResult. Rows that
            // already have a result keep it.
            if (this.m_objLISInfoVO == null)
            {
                return;
            }
            if (m_objLISInfoVO.m_enuReportStatus != LisReportStatus.InitialStatus
                && m_objLISInfoVO.m_enuReportStatus != LisReportStatus.ProcessingResult)
            {
                return;
            }
            // A null table or one with no rows leaves nothing to fill.
            if (p_dtItemResult == null || !(p_dtItemResult.Rows.Count > 0))
            {
                return;
            }
            // When m_blnReQueryDefaultValue is set, the template table is reloaded before any
            // lookup. Otherwise the table loaded earlier is reused.
            if (this.m_blnReQueryDefaultValue)
            {
                this.m_mthQueryDefaultValueTemplate();
            }
            if (this.m_dtDefaultValueTemplate == null || !(this.m_dtDefaultValueTemplate.Rows.Count > 0))
            {
                return;
            }
            // The sample type comes from the current report, so every row is looked up with the
            // same sample type and its own category and item.
            string strSampleTypeID = this.m_objLISInfoVO.m_strSampleTypeID;
            string strCheckCategoryID = "";
            string strItemID = "";
            DataRow drowItemResult = null;
            string strDefaultValue = "";
            for (int i = 0; i < p_dtItemResult.Rows.Count; i++)
            {
                drowItemResult = p_dtItemResult.Rows[i];
                strDefaultValue = drowItemResult["result_vchr"].ToString().Trim();
                // The result is trimmed before the test, so a blank made only of spaces is treated
                // as empty and can receive a default.
                if (!string.IsNullOrEmpty(strDefaultValue))
                {
                    continue;
                }
                strCheckCategoryID = drowItemResult["check_category_id_chr"].ToString().Trim();
                strItemID = drowItemResult["check_item_id_chr"].ToString().Trim();
                strDefaultValue = this.m_strGetDefaultValueTemplate(strCheckCategoryID, strSampleTypeID,
                    strItemID);
                // When the template has no entry for a row, that row keeps its empty result.
                if (!string.IsNullOrEmpty(strDefaultValue))
                {
                    drowItemResult["result_vchr"] = strDefaultValue;
                }
            }
        }

        /// <summary>
        /// 获取默认值
        /// </summary>
        /// <param name="p_strCheckCategoryID"></param>
        /// <param name="p_strSampleTypeID"></param>
        /// <param name="p_strCheckItemID"></param>
        /// <returns></returns>
        internal string m_strGetDefaultValueTemplate(string p_strCheckCategoryID, string p_strSampleTypeID,
            string p_strCheckItemID)
        {
            // Without a loaded template every lookup returns "".
            if (m_dtDefaultValueTemplate == null || m_dtDefaultValueTemplate.Rows.Count <= 0)
            {
                return "";
            }
            string strResult = "";
            // Null arguments become "", and single quotes are doubled so that DataTable.Select
            // parses the filter; an id such as A'1 becomes 'A''1'. All three keys must match.
            string strFilter = "check_category_id_chr = '" + (p_strCheckCategoryID ?? "").Replace("'", "''")
                + "' and sample_type_id_chr = '" + (p_strSampleTypeID ?? "").Replace("'", "''")
                + "' and check_item_id_chr = '" + (p_strCheckItemID ?? "").Replace("'", "''") + "'";
            DataRow[] drowFind = m_dtDefaultValueTemplate.Select(strFilter);
            if (drowFind != null && drowFind.Length > 0)
            {
                // If several template rows match, only the first row's trimmed value_vchr is used.
                strResult = drowFind[0]["value_vchr"].ToString().Trim();
            }

            return strResult;
        }



        /// <summary>
        /// 根据条件查询申请记录
        /// </summary>
        /// <param name="p_objSchVO"></param>
        /// <param name="p_objAppVOArr"></param>
        /// <returns></returns>
        internal long m_lngQuery(clsLISApplicationSchVO p_objSchVO,
            out clsLisApplLight_VO[] p_objAppVOArr, string deviceid, string BarCode)
        {
            p_objAppVOArr = null;
            long lngRes = 0;
            try
            {
                string strCustomGroupID = "";
                // The custom group id is sent only when the m_intNeedLoginCustomGroup preference
                // is 1; otherwise it is "".
                if (clsPreferenceReportInput.m_intNeedLoginCustomGroup == 1)
                {
                    strCustomGroupID = clsPreferenceReportInput.m_strLISCustomGroupID;
                }
                //是否判断登录员工可见的检验小组
                string settingValue =
                 clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                     "4002", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                bool m_blnFilterByLogonEmpVer = false;
                // System setting "4002" equal to "1" turns on filtering by the groups visible to
                // the logged-in employee. Any other value, including an empty one, leaves the
                // filter off.
                if (settingValue == "1")
                {
                    m_blnFilterByLogonEmpVer = true;
                }
                // Without a device id the plain condition query runs. With one, the _Ext query
                // runs and also receives the device id and barcode.
                if (string.IsNullOrEmpty(deviceid))
                    lngRes = m_objDomain.m_lngGetAppInfoByCondition(
                        m_strHjalririaID, strCustomGroupID, p_objSchVO, m_blnFilterByLogonEmpVer, out p_objAppVOArr);
                else
                    lngRes = m_objDomain.m_lngGetAppInfoByCondition_Ext(
                          m_strHjalririaID, strCustomGroupID, p_objSchVO, m_blnFilterByLogonEmpVer, deviceid, BarCode, out p_objAppVOArr);
            }
            catch (Exception ex)
            {
                // On an exception the error is only logged, 0 is returned, and p_objAppVOArr stays
                // null unless the domain call had already set it.
                lngRes = 0;
                m_objLogger.LogDetailError(ex, false);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据唯一条码号查询申请记录
        /// </summary>
        /// <param name="p_strBarCode"></param>
        /// <param name="p_objAppVOArr"></param>
        /// <returns></returns>
        internal long m_lngQueryApplByBarCode(string p_strBarCode,
            out clsLisApplLight_VO[] p_objAppVOArr)
        {
            p_objAppVOArr = null;
            string strMsg = "";
            long lngRes = 0;
            try
            {
                string strCustomGroupID = "";
                // The same custom-group rule as in m_lngQuery applies to the barcode query.
                if (clsPreferenceReportInput.m_intNeedLoginCustomGroup == 1)
                {
                    strCustomGroupID = clsPreferenceReportInput.m_strLISCustomGroupID;
                }
                lngRes = m_objDomain.m_lngGetAppInfoByBarCode(
                    strCustomGroupID, p_strBarCode, m_strHjalririaID,
                    out p_objAppVOArr, out strMsg);
                // The domain's message is shown only after a successful query, and only if the
                // message is non-empty.
                if (lngRes > 0)
                {
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = "此样本与其他专业组或检验室共用，请保留！\r\n" +
                            "还需要做以下内容：" + "|" + strMsg;
                        // Splitting on "|" turns the fixed header and each piece of the domain
                        // message into separate entries for the dialog. For example, a message
                        // "X|Y" yields three entries: the header, "X" and "Y".
                        string[] strShow = strMsg.Split(
                            new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                        if (strShow != null && strShow.Length > 0)
                        {
                            clsLISShowMsg.m_mthShowInfo(strShow, false);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                lngRes = 0;
                // A failure shows the exception text in the dialog and returns 0, with no log
                // entry.
                clsLISShowMsg.m_mthShowInfo(new string[] { "查询失败！", ex.Message }, true);
            }

            return lngRes;
        }

        #region 仪器绑定有关操作
        /// <summary>
        /// 确认绑定仪器与检验申请和样本的关系
        /// </summary>
        /// <param name="p_objDevRelation_Old"></param>
        /// <param name="p_dtCheckDate"></param>
        /// <param name="p_objDevRelation"></param>
        internal long m_lngConfirmBindDeviceRelation(clsLISAppDeviceRelation_VO p_objDevRelation_Old,
            DateTime p_dtCheckDate,
            ref clsLISAppDeviceRelation_VO p_objDevRelation)
        {
            // Without a new relation or a current report nothing is saved and 0 is returned.
            if (p_objDevRelation == null)
            {
                return 0;
            }
            if (this.m_objLISInfoVO == null)
            {
                return 0;
            }
            long lngRes = 0;
            try
            {
                //判断是否重复绑定
                bool isOver = this.m_blnDeviceRelationIsOver(p_objDevRelation.m_strDEVICEID_CHR,
                    p_objDevRelation.m_strDEVICE_SAMPLEID_CHR, p_dtCheckDate);
                // A relation for the same device and sample id on the same calendar day is refused
                // with a message, and 0 is returned.
                if (isOver)
                {
                    MessageBox.Show("重复绑定样本!", m_strMessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return 0;
                }
                bool blnIsAdd = false;
                // An insert is used when there is no old relation or its status is not positive;
                // otherwise the old relation is updated. Either call writes the saved status and
                // import sequence back into p_objDevRelation through the out parameters.
                if (p_objDevRelation_Old == null || !(p_objDevRelation_Old.m_intSTATUS_INT > 0))
                {
                    blnIsAdd = true;
                }
                else
                {
                    blnIsAdd = false;
                }
                string strAppID = this.m_objLISInfoVO.m_strAPPLICATION_ID;
                // The check date is stored as "yyyy-MM-dd HH:mm:ss", so its first 10 characters
                // are the date part that the removal loop below compares.
                p_objDevRelation.m_strCHECK_DAT = p_dtCheckDate.ToString("yyyy-MM-dd HH:mm:ss");
                p_objDevRelation.m_strAPPLICATION_ID_CHR = strAppID;
                lngRes = 0;
                if (blnIsAdd)
                {
                    lngRes = this.m_objDomain.m_lngAddAppDevRelationInfo(strAppID, p_objDevRelation,
                        out p_objDevRelation.m_intSTATUS_INT, out p_objDevRelation.m_lngImportSeq);
                }

                else
                {
                    lngRes = this.m_objDomain.m_lngUpdateAppDevRelationInfo(strAppID, p_objDevRelation_Old,
                        p_objDevRelation,
                        out p_objDevRelation.m_intSTATUS_INT, out p_objDevRelation.m_lngImportSeq);
                }

                if (lngRes > 0)
                {
                    // A list created here is empty, so an update that follows needs no removal.
                    if (m_objLISInfoVO.m_lstAppDevRelation == null)
                    {
                        m_objLISInfoVO.m_lstAppDevRelation = new List<clsLISAppDeviceRelation_VO>();
                    }
                    else if (!blnIsAdd) //若为修改，则先移除关系表中旧的记录
                    {
                        clsLISAppDeviceRelation_VO objDevRelationTmp = null;
                        // The old entry is matched by device id, sample id and the date part of
                        // CHECK_DAT. Only the first match is removed. A CHECK_DAT shorter than 10
                        // characters makes Substring throw, and the catch below handles it.
                        for (int i = 0; i < m_objLISInfoVO.m_lstAppDevRelation.Count; i++)
                        {
                            objDevRelationTmp = m_objLISInfoVO.m_lstAppDevRelation[i];
                            if (objDevRelationTmp.m_strDEVICE_SAMPLEID_CHR == p_objDevRelation_Old.m_strDEVICE_SAMPLEID_CHR &&
                                objDevRelationTmp.m_strDEVICEID_CHR == p_objDevRelation_Old.m_strDEVICEID_CHR &&
                                objDevRelationTmp.m_strCHECK_DAT.Substring(0, 10) ==
                                p_objDevRelation_Old.m_strCHECK_DAT.Substring(0, 10))
                            {
                                m_objLISInfoVO.m_lstAppDevRelation.Remove(objDevRelationTmp);
                                break;
                            }
                        }
                    }
                    // The new relation is appended after either an insert or an update.
                    m_objLISInfoVO.m_lstAppDevRelation.Add(p_objDevRelation);
                    // Instrument results are fetched only for a relation whose returned status is
                    // DeviceRelationStatus.绑定, whose import sequence is positive, and when
                    // m_dtbResult is loaded.
                    if (p_objDevRelation.m_intSTATUS_INT == (int)DeviceRelationStatus.绑定
                        && p_objDevRelation.m_lngImportSeq > 0 && m_dtbResult != null)
                    {
                        DataTable dtbDevResult = null;
                        lngRes = this.m_objDomain.m_lngQueryDevResult(
                            m_objViewer.m_dictNotFilterCheckItem,
                            new long[] { p_objDevRelation.m_lngImportSeq }, true,
                            out dtbDevResult);
                        if (lngRes > 0 && dtbDevResult != null && dtbDevResult.Rows.Count > 0)
                        {
                            // Clone copies only the schema, so the new table holds just the rows
                            // whose device_sampleid_chr equals this relation's sample id.
                            DataTable dtbNewValue = dtbDevResult.Clone();
                            DataRow[] drowArrFind = dtbDevResult.Select(
                                "device_sampleid_chr= '" + (p_objDevRelation.m_strDEVICE_SAMPLEID_CHR ?? "").Replace("'", "''") + "'");

                            for (int i = 0; i < drowArrFind.Length; i++)
                            {
                                dtbNewValue.ImportRow(drowArrFind[i]);
                            }
                            dtbDevResult = dtbNewValue;
                            //若没有申请，判断是否是检验小组中的项目，如果是自动创建申请来接收结果
                            if ((m_objLISInfoVO.m_lstAppUnitInfo == null || m_objLISInfoVO.m_lstAppUnitInfo.Count <= 0)
                              && dtbDevResult != null && dtbDevResult.Rows.Count > 0)
                            {
                                DataTable dtbValue = null;
                                clsLISAppUnitInfo_VO[] objsAppUnitInfo = null;
                                string strDeviceID = p_objDevRelation.m_strDEVICEID_CHR;
                                this.m_mthQueryMatchApplyResult(strAppID, strDeviceID, ref dtbDevResult, out dtbValue,
                                      out objsAppUnitInfo);
                                if (dtbValue != null && dtbValue.Rows.Count > 0
                                    && objsAppUnitInfo != null && objsAppUnitInfo.Length > 0)
                                {
                                    if (m_objLISInfoVO.m_lstTempAppUnitInfo == null)
                                    {
                                        m_objLISInfoVO.m_lstTempAppUnitInfo = new List<clsLISAppUnitInfo_VO>();
                                    }
                                    else
                                    {
                                        // Clearing rather than recreating keeps the same list
                                        // instance and drops units from any earlier match.
                                        m_objLISInfoVO.m_lstTempAppUnitInfo.Clear();
                                    }

                                    m_objLISInfoVO.m_lstTempAppUnitInfo.AddRange(objsAppUnitInfo);
                                    m_objLISInfoVO.m_dtLISAppResult = dtbValue;
                                    m_lngSetCheckItemResults(m_objLISInfoVO);

                                }

                            }
                            else if (m_objLISInfoVO.m_lstAppUnitInfo != null && m_objLISInfoVO.m_lstAppUnitInfo.Count > 0)
                            {
                                // With units present, the same matching runs only when the first
                                // unit's category is a key of m_dictAutoChefck_Category.
                                string strAutoCheck_Category = m_objLISInfoVO.m_lstAppUnitInfo[0].m_strCheck_Category;
                                if (m_objViewer.m_dictAutoChefck_Category != null
                                    && m_objViewer.m_dictAutoChefck_Category.ContainsKey(strAutoCheck_Category)
                                    )
                                {
                                    DataTable dtbValue = null;
                                    clsLISAppUnitInfo_VO[] objsAppUnitInfo = null;
                                    string strDeviceID = p_objDevRelation.m_strDEVICEID_CHR;
                                    this.m_mthQueryMatchApplyResult(strAppID, strDeviceID, ref dtbDevResult, out dtbValue,
                                          out objsAppUnitInfo);
                                    if (dtbValue != null && dtbValue.Rows.Count > 0
                                        && objsAppUnitInfo != null && objsAppUnitInfo.Length > 0)
                                    {
                                        if (m_objLISInfoVO.m_lstTempAppUnitInfo == null)
                                        {
                                            m_objLISInfoVO.m_lstTempAppUnitInfo = new List<clsLISAppUnitInfo_VO>();
                                        }
                                        else
                                        {
                                            m_objLISInfoVO.m_lstTempAppUnitInfo.Clear();
                                        }

                                        m_objLISInfoVO.m_lstTempAppUnitInfo.AddRange(objsAppUnitInfo);
                                        m_objLISInfoVO.m_dtLISAppResult = dtbValue;
                                        m_lngSetCheckItemResults(m_objLISInfoVO);

                                    }
                                }
                            }


                            // The filtered instrument rows are merged in either case. The status
                            // overload then picks the overwrite mode from the report's current
                            // status.
                            this.m_mthSetDeviceData(this.m_dtbResult, dtbDevResult,
                                m_objLISInfoVO.m_enuReportStatus);

                        }
                    }

                }
                else
                {
                    // lngRes is returned unchanged, so the caller sees the domain's non-positive
                    // result.
                    MessageBox.Show("绑定仪器结果失败!", m_strMessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and shown. lngRes keeps the last value assigned, so a
                // save that succeeded before a later failure still returns a positive value.
                this.m_objLogger.LogDetailError(ex, false);
                MessageBox.Show(ex.Message, m_strMessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return lngRes;
        }

        /// <summary>
        /// 导入仪器数据
        /// </summary>
        /// <param name="p_objDevRelation"></param>
        /// <param name="p_blnForceSet"></param>
        internal void m_mthImportDeviceData(clsLISAppDeviceRelation_VO p_objDevRelation, bool p_blnForceSet)
        {
            // Unlike binding, this only re-imports results for an existing relation. Nothing is
            // saved and the relation list is not touched.
            if (p_objDevRelation == null) return;
            if (this.m_objLISInfoVO == null) return;

            // There must be loaded result rows for the instrument data to merge into.
            if (this.m_dtbResult == null || !(this.m_dtbResult.Rows.Count > 0))
                return;

            try
            {
                if (p_objDevRelation.m_intSTATUS_INT == (int)DeviceRelationStatus.绑定
                    && p_objDevRelation.m_lngImportSeq > 0)
                {
                    DataTable dtbDevResult = null;
                    // The same status and sequence gate as in binding applies, and the same rule
                    // filters the rows by sample id.
                    long lngRes = this.m_objDomain.m_lngQueryDevResult(
                         m_objViewer.m_dictNotFilterCheckItem,
                        new long[] { p_objDevRelation.m_lngImportSeq }, true,
                        out dtbDevResult);
                    if (lngRes > 0 && dtbDevResult != null && dtbDevResult.Rows.Count > 0)
                    {
                        DataTable dtbNewValue = dtbDevResult.Clone();
                        DataRow[] drowArrFind = dtbDevResult.Select(
                            "device_sampleid_chr= '" + (p_objDevRelation.m_strDEVICE_SAMPLEID_CHR ?? "").Replace("'", "''") + "'");

                        for (int i = 0; i < drowArrFind.Length; i++)
                        {
                            dtbNewValue.ImportRow(drowArrFind[i]);
                        }
                        dtbDevResult = dtbNewValue;

                        // The caller's p_blnForceSet is passed straight through, bypassing the
                        // preference-based choice of the status overload.
                        this.m_mthSetDeviceData(this.m_dtbResult, dtbDevResult, p_blnForceSet);

                    }

                }
            }
            catch (Exception ex)
            {
                this.m_objLogger.LogDetailError(ex, false);
                MessageBox.Show(ex.Message, m_strMessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns true when an existing relation has the same device id and sample id and a check
        /// time on the same calendar day as p_dtCheckDate. A time of 23:59 on that day matches,
        /// while 00:00 on the next day does not.
        /// </summary>
        internal bool m_blnDeviceRelationIsOver(string p_strDeviceID, string p_strDevSampleID, DateTime p_dtCheckDate)
        {
            // A missing device id or sample id never counts as a duplicate.
            if (string.IsNullOrEmpty(p_strDeviceID) || string.IsNullOrEmpty(p_strDevSampleID))
                return false;
            if (!(this.m_objLISInfoVO != null && this.m_objLISInfoVO.m_lstAppDevRelation != null)
                || !(this.m_objLISInfoVO.m_lstAppDevRelation.Count > 0))
            {
                return false;
            }
            bool blnIsOver = false;
            DateTime dtRelationTmp;
            foreach (var objDevRelation in m_objLISInfoVO.m_lstAppDevRelation)
            {
                if (objDevRelation.m_strDEVICEID_CHR == p_strDeviceID
                    && objDevRelation.m_strDEVICE_SAMPLEID_CHR == p_strDevSampleID)
                {
                    // An unparseable CHECK_DAT leaves DateTime.MinValue, which never falls inside
                    // the day window.
                    DateTime.TryParse(objDevRelation.m_strCHECK_DAT, out dtRelationTmp);
                    if (dtRelationTmp >= p_dtCheckDate.Date
                        && dtRelationTmp < p_dtCheckDate.Date.AddDays(1))
                    {
                        blnIsOver = true;
                        break;
                    }
                }
            }

            return blnIsOver;
        }

        /// <summary>
        /// 删除仪器关系图
        /// </summary>
        /// <param name="p_objDevRelation"></param>
        internal bool m_blnDelDevRelation(clsLISAppDeviceRelation_VO p_objDevRelation)
        {
            bool blnResult = true;
            // A relation with a non-positive status was never saved. It returns true without a
            // database call and is also left in the list.
            if (p_objDevRelation == null || !(p_objDevRelation.m_intSTATUS_INT > 0))
                return blnResult;
            try
            {
                long lngRes = this.m_objDomain.m_lngDeleteDeviceRelation(p_objDevRelation.m_strAPPLICATION_ID_CHR,
                    p_objDevRelation.m_strDEVICEID_CHR, p_objDevRelation.m_strDEVICE_SAMPLEID_CHR,
                    p_objDevRelation.m_strCHECK_DAT);
                // Only a positive domain result counts as a deleted relation.
                if (lngRes > 0)
                {
                    blnResult = true;
                }
                else
                {
                    blnResult = false;
                }
            }
            catch (Exception ex)
            {
                this.m_objLogger.LogDetailError(ex, false);
                blnResult = false;
            }

            // A failed delete or an exception keeps the entry in the list and returns false.
            if (blnResult)
            {
                // This removal needs m_objLISInfoVO and its relation list to be non-null.
                this.m_objLISInfoVO.m_lstAppDevRelation.Remove(p_objDevRelation);
            }
            return blnResult;
        }

        /// <summary>
        /// 设置仪器传过来的数据
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <param name="p_dtDevResult"></param>
        /// <param name="p_enuLisReportStatus"></param>
        internal void m_mthSetDeviceData(DataTable p_dtResult, DataTable p_dtDevResult,
            LisReportStatus p_enuLisReportStatus)
        {
            bool blnForceSet = false;
            // The m_intAutoCoverageLisResult preference picks the mode. A value of 0 overwrites
            // existing results only while the report is in InitialStatus, and 1 always overwrites.
            // Any other value never overwrites, so instrument values fill only blank results.
            switch (clsPreferenceReportInput.m_intAutoCoverageLisResult)
            {
                case 0://仪器无结果时
                    if (p_enuLisReportStatus == LisReportStatus.InitialStatus)
                    {
                        blnForceSet = true;
                    }
                    else
                    {
                        blnForceSet = false;
                    }
                    break;
                case 1://总是覆盖
                    blnForceSet = true;
                    break;
                default://不覆盖
                    blnForceSet = false;
                    break;
            }


            this.m_mthSetDeviceData(p_dtResult, p_dtDevResult, blnForceSet);
        }

        /// <summary>
        /// 设置仪器传过来的数据
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <param name="p_dtDevResult"></param>
        /// <param name="p_blnForceSet"></param>
        internal void m_mthSetDeviceData(DataTable p_dtResult, DataTable p_dtDevResult,
            bool p_blnForceSet)
        {
            // Both tables need rows, or nothing is merged and AcceptChanges is not called.
            if (!(p_dtResult != null && p_dtResult.Rows.Count > 0
                && p_dtDevResult != null && p_dtDevResult.Rows.Count > 0))
                return;
            // The view is sorted by idx_int in descending order, and the inner loop breaks at the
            // first match. So each result row takes the instrument row with the highest idx_int
            // for its item; between idx 5 and idx 9, idx 9 wins.
            DataView dviewDevResult = new DataView(p_dtDevResult, "",
                "idx_int desc", DataViewRowState.CurrentRows);
            DataRow drowResultTmp = null;
            DataRowView drowDevResultTmp = null;

            int intRowCount = p_dtResult.Rows.Count;
            int intDevRowCount = p_dtDevResult.Rows.Count;
            byte[] arrData = null;

            for (int i = 0; i < intRowCount; i++)
            {
                drowResultTmp = p_dtResult.Rows[i];
                for (int j = 0; j < intDevRowCount; j++)
                {
                    drowDevResultTmp = dviewDevResult[j];
                    if (drowResultTmp["check_item_id_chr"].ToString().Trim()
                        == drowDevResultTmp["check_item_id_chr"].ToString().Trim()
                    )
                    {
                        // The instrument's item id is copied even when the value itself is not
                        // overwritten.
                        drowResultTmp["device_check_item_id_chr"] = drowDevResultTmp["device_check_item_id_chr"];
                        // For result type "3", a forced set copies the image, its idx_int and its
                        // format name whenever the instrument row has an image. Without forcing,
                        // these are filled only when the result row has no image yet.
                        if (drowResultTmp["resulttype_chr"].ToString().Trim() == "3")//图形类结果时
                        {
                            if (p_blnForceSet && drowDevResultTmp["graph_img"] != DBNull.Value)
                            {
                                arrData = (byte[])drowDevResultTmp["graph_img"];
                                drowResultTmp["graph_img"] = arrData;
                                drowResultTmp["idxgraph_int"] = drowDevResultTmp["idx_int"];
                                drowResultTmp["graph_format_name_vchr"] = drowDevResultTmp["graph_format_name_vchr"];
                            }
                            else
                            {
                                if (drowResultTmp["graph_img"] == DBNull.Value
                                    && drowDevResultTmp["graph_img"] != DBNull.Value)
                                {
                                    arrData = (byte[])drowDevResultTmp["graph_img"];
                                    drowResultTmp["graph_img"] = arrData;
                                    drowResultTmp["idxgraph_int"] = drowDevResultTmp["idx_int"];
                                    drowResultTmp["graph_format_name_vchr"] = drowDevResultTmp["graph_format_name_vchr"];
                                }
                            }
                        }
                        else//非图形类结果时
                        {
                            // raw_result_vchr is always refreshed. When decimalpoint is set, the
                            // instrument value is converted to decimal and rounded to that many
                            // places, so 5.678 with 2 becomes 5.68.
                            decimal DefaultDigit = clsCommon.ConvertObjToDecimal(drowResultTmp["decimalpoint"].ToString());
                            if (!String.IsNullOrEmpty(drowResultTmp["decimalpoint"].ToString()))
                                drowResultTmp["raw_result_vchr"] = Math.Round(clsCommon.ConvertObjToDecimal(drowDevResultTmp["result_vchr"].ToString()), (int)DefaultDigit);
                            else
                            {
                                string strZijiji = string.Empty;
                                object objRaw = drowDevResultTmp["result_vchr"];
                                // Without decimalpoint, non-blank text is trimmed and each inner
                                // space is widened to seven spaces. Text containing "- " or "+ "
                                // is kept as it is, untrimmed. A DBNull or blank value stores an
                                // empty string.
                                if (objRaw != DBNull.Value && !string.IsNullOrWhiteSpace(objRaw.ToString()))//补足空格
                                {
                                    if (!objRaw.ToString().Trim().Contains("- ") && !objRaw.ToString().Trim().Contains("+ "))
                                    {
                                        strZijiji = objRaw.ToString().Trim().Replace(" ", "       ");
                                    }
                                    else
                                    {
                                        strZijiji = objRaw.ToString();
                                    }
                                }
                                drowResultTmp["raw_result_vchr"] = strZijiji;
                            }


                            // result_vchr and result2_vchr are taken from the instrument when
                            // forced, or when the current result is blank after trimming.
                            if (p_blnForceSet)
                            {
                                drowResultTmp["result_vchr"] = drowDevResultTmp["result_vchr"];
                                drowResultTmp["result2_vchr"] = drowDevResultTmp["result2_vchr"];
                            }
                            else if (string.IsNullOrEmpty(drowResultTmp["result_vchr"].ToString().Trim()))
                            {
                                drowResultTmp["result_vchr"] = drowDevResultTmp["result_vchr"];
                                drowResultTmp["result2_vchr"] = drowDevResultTmp["result2_vchr"];
                            }
                        }
                        break;
                    }
                }
            }
            // AcceptChanges makes the merged values the Original version, which the comparison in
            // m_mthResultListColumnChanged later checks against. It also clears the rows'
            // pending-change state. The graphs are then refreshed from the table.
            p_dtResult.AcceptChanges();

            this.m_mthShowGraph(p_dtResult);
        }

        #endregion


    }
}
