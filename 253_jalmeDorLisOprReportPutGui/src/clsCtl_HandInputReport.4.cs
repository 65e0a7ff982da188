/*
 * Loads one LIS application's sample results into the hand-input report grid and decides whether a
 * committed report may still be edited. m_lngSetCheckItemResults passes the VO's result table
 * through m_mthCalculateReference and records, on each referenced row, which formula items depend
 * on it. It then rewires the column-change handler, rebuilds the second-result and history grid
 * columns, copies the rows into m_dtbResult and redraws the graph list.
 * m_lngGetHistoryCheckItemResults fills HISTORY_RESULT_n columns from the patient's earlier
 * applications that share a check item, and a paint handler colours those cells. The permission
 * methods combine clsPreferenceReportInput day limits and mode values with an optional password
 * dialog.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using jalmeDor;
using jalmeDor.Base.Login;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Control.Gui;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Lis.Opr.ReportPut.Gui
{

    #region Description
    /// <summary>
    /// Summary description for clsCtl_HandInputReport.
    /// </summary>
    #endregion
    internal partial class clsCtl_HandInputReport : jalmeDor.Base.Gui.clsController_Base
    {
        #region 方法
        //增加检验结果
        internal long m_lngSetCheckItemResults(clsLISOprInof_VO p_objLISInfo)
        {
            // dtResult is the controller's m_dtbResult table itself, so clearing it empties what
            // the grid shows until rows are imported at the end; graph_img is typed as byte[]
            // because m_mthShowGraph casts that column to Byte[].
            System.Data.DataTable dtResult = m_dtbResult;
            dtResult.Rows.Clear();
            long lngRes = 1;
            dtResult.Columns["graph_img"].DataType = typeof(Byte[]);

            //当前结果
            DataTable dt_SampleResult = p_objLISInfo.m_dtLISAppResult;

            // With no sample rows the method returns 1 right after clearing the table, leaving
            // grid columns and graph thumbnails as they were.
            if (dt_SampleResult == null || dt_SampleResult.Rows.Count <= 0)
                return lngRes;

            // The age comes from the controller's own m_objLISInfoVO, while birth date, reference
            // date, sample type and sex come from the passed VO; the table is passed by ref.
            this.m_mthCalculateReference(this.m_objLISInfoVO.m_strAge
                , p_objLISInfo.m_objSampleInfo.m_strBirthDate, p_objLISInfo.m_objSampleInfo.m_strAgeReferenceDate
                , p_objLISInfo.m_strSampleTypeID, p_objLISInfo.m_strSex, ref dt_SampleResult);

            //处理计算关系
            foreach (DataRow dr in dt_SampleResult.Rows)
            {
                // A row is treated as calculated when is_calculated_chr is "1" and resulttype_chr
                // is the integer text of LisResultType.Formula, or when is_calculated_chr is the
                // integer text of LisYesNo.Yes and resulttype_chr is blank; every other row is
                // skipped.
                if (!(dr["is_calculated_chr"].ToString().Trim() == "1" && dr["resulttype_chr"].ToString().Trim() == LisResultType.Formula.GetHashCode().ToString())
                    && !(dr["is_calculated_chr"].ToString().Trim() == LisYesNo.Yes.GetHashCode().ToString() && string.IsNullOrWhiteSpace(dr["resulttype_chr"].ToString())))
                {
                    continue;
                }
                string strForm = dr["formula_vchr"].ToString().Trim();
                ArrayList arlCheckItemID = null;
                //增加对表达式中检验项目的引用
                clsExpressionEvaluate.m_mthGetCheckItemIDArrInFromula(strForm, out arlCheckItemID);
                // A formula that names no check item adds no dependency links.
                if (arlCheckItemID == null || arlCheckItemID.Count <= 0)
                {
                    continue;
                }
                string strApplyUnitID = dr["apply_unit_id_chr"].ToString().Trim();
                string[] strArl = (string[])arlCheckItemID.ToArray(typeof(string));
                // For each item ID in the formula, only the first row with that check item and the
                // same apply unit is linked. This row's own item ID is appended to that row's
                // eff_caculate_id_chr after a "|". Example: if calculated items C1 and C2 both use
                // item A and A's field starts empty, it becomes "|C1" and then "|C1|C2".
                for (int k = 0; k < strArl.Length; k++)
                {
                    foreach (DataRow drRs in dt_SampleResult.Rows)
                    {
                        if (drRs["check_item_id_chr"].ToString().Trim() == strArl[k].Trim()
                            && drRs["apply_unit_id_chr"].ToString().Trim() == strApplyUnitID)
                        {
                            string strOldEff = drRs["eff_caculate_id_chr"].ToString().Trim();
                            strOldEff = strOldEff + "|" + dr["check_item_id_chr"].ToString().Trim();
                            drRs["eff_caculate_id_chr"] = strOldEff.Trim();
                            break;
                        }
                    }
                }
            }
            // Committing here makes the dependency edits part of each row's original values before
            // the change handler is attached.
            dt_SampleResult.AcceptChanges();
            //干掉原事件
            dt_SampleResult.ColumnChanged -= new DataColumnChangeEventHandler(this.m_mthResultListColumnChanged);
            dt_SampleResult.ColumnChanged += new DataColumnChangeEventHandler(this.m_mthResultListColumnChanged);

            foreach (DataRow dr in dt_SampleResult.Rows)
            {
                // Assigning the value to itself raises ColumnChanged, so
                // m_mthResultListColumnChanged runs once for every row with its loaded result.
                dr["result_vchr"] = dr["result_vchr"];
            }


            m_mthSetDefaultValue(dt_SampleResult);
            // When a second result is shown, a new result2_vchr column is created on every call.
            // The viewer's data columns are pulled out and re-added so the new column sits ahead
            // of them. Earlier entries in m_lstResult2Col stay in the list but are removed from
            // the table style first.
            if (m_objViewer.m_objPreferenceStyle.m_blnShowResult2)
            {
                ctlDataGridTextBoxColumn dgtCol;

                foreach (ctlDataGridTextBoxColumn dgt in m_lstResult2Col)
                {
                    if (m_objViewer.m_objTableStyle.GridColumnStyles.Contains(dgt))
                    {
                        m_objViewer.m_objTableStyle.GridColumnStyles.Remove(dgt);
                    }
                }

                foreach (DataGridTextBoxColumn dgt in m_objViewer.m_arlDataColumn)
                {
                    if (m_objViewer.m_objTableStyle.GridColumnStyles.Contains(dgt))
                    {
                        m_objViewer.m_objTableStyle.GridColumnStyles.Remove(dgt);
                    }
                }
                dgtCol = new ctlDataGridTextBoxColumn();
                dgtCol.NullText = "";
                dgtCol.HeaderText = m_objViewer.m_objPreferenceStyle.m_strResult2Name;
                dgtCol.MappingName = "result2_vchr";
                dgtCol.Width = 80;
                m_objViewer.m_objTableStyle.GridColumnStyles.Add(dgtCol);
                m_lstResult2Col.Add(dgtCol);
                foreach (DataGridTextBoxColumn dgt in m_objViewer.m_arlDataColumn)
                {
                    m_objViewer.m_objTableStyle.GridColumnStyles.Add(dgt);
                }

            }
            else
            {
                // With the second result hidden, only the result2 columns are removed;
                // m_lstResult2Col is not cleared.
                foreach (ctlDataGridTextBoxColumn dgt in m_lstResult2Col)
                {
                    if (m_objViewer.m_objTableStyle.GridColumnStyles.Contains(dgt))
                    {
                        m_objViewer.m_objTableStyle.GridColumnStyles.Remove(dgt);
                    }
                }
            }
            //显示历史结果
            if (this.m_objViewer.m_objPreferenceStyle.m_blnShowHisToryRecord
                && !string.IsNullOrEmpty(p_objLISInfo.m_strPATIENTID)
                 && p_objLISInfo.m_strPATIENTID != "-1")
            {
                string[] strHisHeadTextArr = null;
                lngRes = this.m_lngGetHistoryCheckItemResults(p_objLISInfo.m_strAPPLICATION_ID, p_objLISInfo.m_strPATIENTID, p_objLISInfo.m_strCONFIRM_DAT, ref dt_SampleResult, out strHisHeadTextArr);
                DataGridTableStyle ts = this.m_objViewer.m_objTableStyle;

                // Earlier history columns are always removed and the list cleared, so dates from a
                // previously loaded application do not remain in the grid.
                foreach (ctlDataGridTextBoxColumn dgt in m_lstHistoryResultCol)
                {
                    if (ts.GridColumnStyles.Contains(dgt))
                    {
                        ts.GridColumnStyles.Remove(dgt);
                    }
                }
                m_lstHistoryResultCol.Clear();
                // Data columns are taken out and appended again after the history columns, so
                // history dates appear before them.
                if (lngRes > 0 && strHisHeadTextArr != null && strHisHeadTextArr.Length > 0)
                {
                    foreach (DataGridTextBoxColumn dgt in m_objViewer.m_arlDataColumn)
                    {
                        if (ts.GridColumnStyles.Contains(dgt))
                        {
                            ts.GridColumnStyles.Remove(dgt);
                        }
                    }

                    for (int i = 0; i < strHisHeadTextArr.Length; i++)
                    {
                        // A null header means that history slot got no result rows; skipping it
                        // keeps index i aligned with the HISTORY_RESULT_i column the lookup
                        // filled.
                        if (string.IsNullOrEmpty(strHisHeadTextArr[i]))
                            continue;

                        ctlDataGridTextBoxColumn dgtCol = new ctlDataGridTextBoxColumn();
                        dgtCol.HeaderText = strHisHeadTextArr[i];

                        dgtCol.MappingName = "HISTORY_RESULT_" + i.ToString();
                        dgtCol.Width = 90;
                        dgtCol.ReadOnly = true;
                        dgtCol.NullText = "";
                        // Each history column is painted by
                        // m_mthHistoryResult_evtColumnPaintEvent, which colours cells from the
                        // matching history flag columns.
                        dgtCol.evtColumnPaintEvent += new dlgColumnPaintEventHandler(m_mthHistoryResult_evtColumnPaintEvent);
                        ts.GridColumnStyles.Add(dgtCol);
                        m_lstHistoryResultCol.Add(dgtCol);
                    }
                    foreach (DataGridTextBoxColumn dgt in m_objViewer.m_arlDataColumn)
                    {
                        ts.GridColumnStyles.Add(dgt);
                    }
                }
            }
            else
            {
                DataGridTableStyle ts = this.m_objViewer.m_objTableStyle;

                foreach (ctlDataGridTextBoxColumn dgt in m_lstHistoryResultCol)
                {
                    if (ts.GridColumnStyles.Contains(dgt))
                    {
                        ts.GridColumnStyles.Remove(dgt);
                    }
                }
                m_lstHistoryResultCol.Clear();
            }

            //增加的结果行
            foreach (DataRow dr in dt_SampleResult.Rows)
            {
                // Rows are copied into m_dtbResult only after reference calculation, dependency
                // linking, default values and history filling are done on the source table.
                dtResult.ImportRow(dr);
            }

            dtResult.AcceptChanges();
            this.m_objViewer.m_dtgResultList.CurrentRowIndex = 0;
            // Thumbnails and arrows are built from the imported table, not the source table.
            this.m_mthShowGraph(dtResult);

            return 1;
        }

        /// <summary>
        /// Colours a history cell. A "H" alert flag gives a pink background and "L" gives light
        /// steel blue. The abnormal flag gives red text for "H", blue for "L" and black otherwise.
        /// Only the HISTORY_RESULT_0 and HISTORY_RESULT_1 columns are handled; others keep default
        /// brushes.
        /// </summary>
        private void m_mthHistoryResult_evtColumnPaintEvent(object p_objSender, clsColumnPaintEventArgs e)
        {
            DataView dv = (DataView)this.m_objViewer.m_dtgResultList.DataSource;

            // Paint requests for a row index beyond the grid's DataView are ignored.
            if (dv.Count <= e.RowNum)
                return;

            ctlDataGridTextBoxColumn dgtCol = p_objSender as ctlDataGridTextBoxColumn;
            if (dgtCol == null)
                return;

            if (dgtCol.MappingName == "HISTORY_RESULT_0")
            {
                if (dv[e.RowNum]["history_alert_flag_0"].ToString().Trim() == "H")
                {                    
                    e.BackBrush = Brushes.Pink;
                }
                else if (dv[e.RowNum]["history_alert_flag_0"].ToString().Trim() == "L")
                {
                    e.BackBrush = Brushes.LightSteelBlue;
                }
                
                if (dv[e.RowNum]["history_abnormal_flag_0"].ToString().Trim() == "H")
                {
                    e.ForeBrush = Brushes.Red;
                }
                else if (dv[e.RowNum]["history_abnormal_flag_0"].ToString().Trim() == "L")
                {
                    e.ForeBrush = Brushes.Blue;
                }
                else
                {
                    e.ForeBrush = Brushes.Black;
                }
            }
            if (dgtCol.MappingName == "HISTORY_RESULT_1")
            {
                if (dv[e.RowNum]["history_alert_flag_1"].ToString().Trim() == "H")
                {
                    e.BackBrush = Brushes.Pink;
                }
                else if (dv[e.RowNum]["history_alert_flag_1"].ToString().Trim() == "L")
                {
                    e.BackBrush = Brushes.LightSteelBlue;
                }
                
                if (dv[e.RowNum]["history_abnormal_flag_1"].ToString().Trim() == "H")
                {
                    e.ForeBrush = Brushes.Red;
                }
                else if (dv[e.RowNum]["history_abnormal_flag_1"].ToString().Trim() == "L")
                {
                    e.ForeBrush = Brushes.Blue;
                }
                else
                {
                    e.ForeBrush = Brushes.Black;
                }
            }
        }

        /// <summary>
        /// Finds the patient's earlier applications that share at least one check item with the
        /// current sample. It writes their results into HISTORY_RESULT_k columns and returns one
        /// date header per slot. It returns 0 when nothing can be shown, otherwise the code from
        /// m_lngGetCheckResultTable.
        /// </summary>
        public long m_lngGetHistoryCheckItemResults(string p_strAppID, string p_strPatientID, string p_strConfirmDate
            , ref System.Data.DataTable p_dtSampleResult, out string[] p_strHistoryHeadTextArr)
        {
            p_strHistoryHeadTextArr = null;
            DataColumn[] dColArr = new DataColumn[] {new DataColumn("HISTORY_RESULT_0",typeof(string)),new DataColumn("HISTORY_RESULT_1",typeof(string)),
                new DataColumn("history_abnormal_flag_0",typeof(string)),new DataColumn("history_alert_flag_0",typeof(string)),
                new DataColumn("history_abnormal_flag_1",typeof(string)),new DataColumn("history_alert_flag_1",typeof(string))};
            // The six history columns are added only if missing, and this happens before any early
            // return, so callers and the paint handler can read them even when no history is
            // found.
            foreach (DataColumn dCol in dColArr)
            {
                if (!p_dtSampleResult.Columns.Contains(dCol.ColumnName))
                {
                    p_dtSampleResult.Columns.Add(dCol);
                }
            }

            if (!this.m_objViewer.m_objPreferenceStyle.m_blnShowHisToryRecord)
                return 0;

            if (string.IsNullOrEmpty(p_strAppID) || string.IsNullOrEmpty(p_strPatientID))
                return 0;

            long lngRes = 0;
            System.Data.DataTable dtPatAppUnit = null;
            lngRes = m_objDomain.m_lngGetPatientAppUnitInfo(p_strPatientID, out dtPatAppUnit);
            if (lngRes <= 0 || dtPatAppUnit == null || dtPatAppUnit.Rows.Count <= 0)
                return 0;

            //应用号的行数
            List<string> lstAppID = new List<string>();
            string strTmpAppID = null;
            string strTmpAppIDNew = null;
            // Distinct IDs are taken by comparing each row with the previous one only, so only
            // consecutive repeats are merged. Example: rows A, A, B, A give [A, B, A]. Remove then
            // drops only the first occurrence of the current application ID.
            foreach (DataRow dr in dtPatAppUnit.Rows)
            {
                strTmpAppIDNew = dr["application_id_chr"].ToString().Trim();
                if (strTmpAppID != strTmpAppIDNew)
                {
                    strTmpAppID = strTmpAppIDNew;
                    lstAppID.Add(strTmpAppID);
                }
            }

            lstAppID.Remove(p_strAppID);
            //当前检验项目
            string strThisApplyCheckItemIDs = "";
            if (p_dtSampleResult != null && p_dtSampleResult.Rows.Count > 0)
            {
                foreach (System.Data.DataRow drTemp in p_dtSampleResult.Rows)
                {
                    strThisApplyCheckItemIDs += drTemp["check_item_id_chr"].ToString().Trim() + " | ";
                }
            }
            //历史申请包含检验项目
            DataRow[] drFindRows = null;
            List<string> lstAppIDFind = new List<string>();
            foreach (string strID in lstAppID)
            {
                drFindRows = dtPatAppUnit.Select("application_id_chr = '" + strID + "'");
                if (drFindRows != null && drFindRows.Length > 0)
                {
                    bool blFind = false;
                    foreach (DataRow drTemp in drFindRows)
                    {
                        if (strThisApplyCheckItemIDs.Contains(drTemp["check_item_id_chr"].ToString().Trim()))
                        {
                            blFind = true;
                            break;
                        }
                    }
                    // lstAppIDFind keeps each matching application once and in the order of
                    // dtPatAppUnit's rows; slot k in the grid is the k-th entry.
                    if (blFind && !lstAppIDFind.Contains(strID))
                    {
                        lstAppIDFind.Add(strID);
                    }
                }
            }
            //没有匹配项目
            if (lstAppIDFind == null || lstAppIDFind.Count <= 0)
                return 0;

            System.Data.DataTable dtCheckResult = null;
            lngRes = m_objDomain.m_lngGetCheckResultTable(lstAppIDFind.ToArray(), p_strConfirmDate, out dtCheckResult);
            if (lngRes > 0 && dtCheckResult != null && dtCheckResult.Rows.Count > 0)
            {
                // The header array holds at most m_intShowHisToryCount slots. Example: three
                // matching applications with a limit of 2 give two slots, filled from the first
                // two. A slot stays null when its application returned no rows.
                p_strHistoryHeadTextArr = new string[Math.Min(lstAppIDFind.Count, this.m_intShowHisToryCount)];
                for (int k = 0; k < lstAppIDFind.Count && k < this.m_intShowHisToryCount; k++)
                {
                    drFindRows = dtCheckResult.Select("application_id_chr = '" + lstAppIDFind[k] + "'");
                    if (drFindRows == null || drFindRows.Length <= 0)
                        continue;

                    // The header is the confirm date of the first result row for that application,
                    // formatted as yyyy-MM-dd.
                    p_strHistoryHeadTextArr[k] = Convert.ToDateTime(drFindRows[0]["confirm_dat"]).ToString("yyyy-MM-dd");
                    string strColName = "HISTORY_RESULT_" + k.ToString();

                    // Each history result fills only the first current row with the same check
                    // item; the apply unit is not compared here.
                    foreach (DataRow drTemp in drFindRows)
                    {
                        foreach (DataRow drTemp2 in p_dtSampleResult.Rows)
                        {
                            if (drTemp["check_item_id_chr"].ToString().Trim() == drTemp2["check_item_id_chr"].ToString().Trim())
                            {
                                drTemp2[strColName] = drTemp["result_vchr"].ToString().Trim();
                                break;
                            }
                        }
                    }
                }
            }
            return lngRes;

        }

        /// <summary>
        /// Rebuilds the graph list view and its image list from scratch and sets the PROMPT arrow
        /// on each row. Only rows whose resulttype_chr is "3" and whose graph_img is not DBNull get
        /// a thumbnail captioned with rptno_chr.
        /// </summary>
        private void m_mthShowGraph(DataTable p_dtbResult)
        {
            DataTable dtbResult = p_dtbResult;
            int imgIndex = 0;
            int count = m_objViewer.m_lsvGraph.Items.Count;

            m_objViewer.m_lsvGraph.BeginUpdate();
            m_objViewer.m_lsvGraph.Clear();
            m_objViewer.m_imgGraphList.Images.Clear();
            foreach (DataRow dr in dtbResult.Rows)
            {
                if (dr["resulttype_chr"].ToString() == "3"
                    && dr["graph_img"] != System.DBNull.Value)
                {

                    ListViewItem lsvItem = new ListViewItem(dr["rptno_chr"].ToString());
                    Byte[] imgByte = (Byte[])dr["graph_img"];
                    MemoryStream mem = null;
                    try
                    {
                        mem = new MemoryStream(imgByte);
                        // A byte array that is not a readable image throws here; the error is
                        // logged and that row gets no thumbnail while the loop goes on.
                        Image img = Image.FromStream(mem, true);
                        string strImgFormat = dr["graph_format_name_vchr"].ToString().Trim().ToLower();
                        // White is used as the image list's mask colour; the item is added only
                        // when the image list returns a valid index.
                        imgIndex = m_objViewer.m_imgGraphList.Images.Add(img, Color.White);
                        img.Dispose();
                        if (imgIndex != -1)
                        {
                            lsvItem.ImageIndex = imgIndex;
                            m_objViewer.m_lsvGraph.Items.Add(lsvItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogger.LogDetailError(ex, false);
                    }
                    finally
                    {
                        if (mem != null) mem.Dispose();
                        mem.Close();
                    }
                }
                // "H" sets an up arrow and "L" a down arrow; other flags leave PROMPT unchanged.
                // These edits come after the caller's AcceptChanges, so affected rows end up
                // modified.
                if (dr["abnormal_flag_chr"].ToString() == "H")
                    dr["PROMPT"] = "↑";
                else if (dr["abnormal_flag_chr"].ToString() == "L")
                    dr["PROMPT"] = "↓";
            }
            m_objViewer.m_lsvGraph.EndUpdate();
            m_objViewer.m_lsvGraph.Refresh();
        }

        /// <summary>
        /// Always throws, so no report is confirmed through this method.
        /// </summary>
        public long m_lngConfirmReport(string p_strConfirmID, DateTime p_strConfirmDate)
        {
            throw (new Exception("空方法"));
        }

        /// <summary>
        /// Application info may be edited unless the report is committed. For a committed report a
        /// limit of zero or less forbids edits, and so does a day count since confirmation above
        /// the limit. Example: limit 3 allows 3 days but refuses 4. A null VO returns false.
        /// </summary>
        internal bool m_blnCanModifyAppInfo(clsLISOprInof_VO p_objLisOprInfo)
        {
            if (p_objLisOprInfo == null)
                return false;

            if (p_objLisOprInfo.m_enuReportStatus == LisReportStatus.Commited)
            {
                if (clsPreferenceReportInput.m_intModifyPatientInfo <= 0)
                    return false;
                if (clsPreferenceReportInput.m_intGetConfirmDays(p_objLisOprInfo.m_strCONFIRM_DAT) > clsPreferenceReportInput.m_intModifyPatientInfo)
                {
                    return false;
                }
            }
            return true;
        }

        //录入信息是否允许修改已发送
        internal bool m_blnCanModifyAppResult(clsLISOprInof_VO p_objLisOprInfo)
        {
            if (p_objLisOprInfo == null)
                return false;

            if (p_objLisOprInfo.m_enuReportStatus == LisReportStatus.Commited)
            {
                if (clsPreferenceReportInput.m_intModifyCheckResult <= 0)
                    return false;
                if (clsPreferenceReportInput.m_intGetConfirmDays(p_objLisOprInfo.m_strCONFIRM_DAT) > clsPreferenceReportInput.m_intModifyCheckResult)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Combines the day-limit check with the edit mode for application info. Reports still in
        /// ProcessingResult or InitialStatus pass with an empty employee ID. Otherwise the ID
        /// defaults to the logged-in user. Modes 2 and 3 allow only the report's confirmer, with a
        /// message for anyone else. Modes 1 and 3 also require the password dialog, whose employee
        /// ID is returned. Any other mode passes without a prompt.
        /// </summary>
        internal bool m_blnMOdifyAppInfoAndLogin(clsLISOprInof_VO p_objLisOprInfo, out string p_strModifyEmpID)
        {
            p_strModifyEmpID = "";
            bool blnTemp = m_blnCanModifyAppInfo(p_objLisOprInfo);
            if (!blnTemp)
                return false;

            if (p_objLisOprInfo.m_enuReportStatus == LisReportStatus.ProcessingResult || p_objLisOprInfo.m_enuReportStatus == LisReportStatus.InitialStatus)
            {
                return true;
            }
            blnTemp = false;

            p_strModifyEmpID = m_objViewer.LoginInfo.m_strEmpID;
            switch (clsPreferenceReportInput.m_intMOdifyConfigAppInfo)
            {
                case 2:
                case 3:
                    if (p_objLisOprInfo.m_objAppReportInfo.m_strCONFIRMER_ID_CHR == this.m_objViewer.LoginInfo.m_strEmpID)
                    {
                        blnTemp = true;
                    }
                    else
                    {
                        blnTemp = false;
                        MessageBox.Show("只有审核者才有权限修改已审核的申请信息！", this.m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                default:
                    blnTemp = true;
                    break;
            }

            if (!blnTemp)
            {
                return false;
            }
            bool blnNeedLog = false;
            switch (clsPreferenceReportInput.m_intMOdifyConfigAppInfo)
            {
                case 1:
                case 3:
                    blnNeedLog = true;
                    break;
                default:
                    blnNeedLog = false;
                    break;
            }

            if (blnNeedLog)
            {
                string strEmpID = null, strEmpName = null, strPwd = null;
                //输入密码，用户名对话框
                jalmeDor.Base.Login.frmVerifyEmpByPwd frmTmp = new jalmeDor.Base.Login.frmVerifyEmpByPwd();
                DialogResult drTemp = frmTmp.ShowDialog();
                if (drTemp == DialogResult.OK)
                {
                    strEmpID = frmTmp.m_StrEmpID;
                    p_strModifyEmpID = frmTmp.m_StrEmpID;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same flow as m_blnMOdifyAppInfoAndLogin but driven by m_intModifyConfigCheckResult.
        /// After the dialog it also refuses an empty employee ID.
        /// </summary>
        internal bool m_blnCanModifyConfigAppResult(clsLISOprInof_VO p_objLisOprInfo, out string p_strModifyEmpID)
        {
            p_strModifyEmpID = "";
            bool blnTemp = m_blnCanModifyAppResult(p_objLisOprInfo);
            if (!blnTemp)
            {
                return false;
            }
            if (p_objLisOprInfo.m_enuReportStatus == LisReportStatus.ProcessingResult || p_objLisOprInfo.m_enuReportStatus == LisReportStatus.InitialStatus)
            {
                return true;
            }
            blnTemp = false;
            p_strModifyEmpID = m_objViewer.LoginInfo.m_strEmpID;
            switch (clsPreferenceReportInput.m_intModifyConfigCheckResult)
            {
                case 2:
                case 3:
                    if (p_objLisOprInfo.m_objAppReportInfo.m_strCONFIRMER_ID_CHR == this.m_objViewer.LoginInfo.m_strEmpID)
                    {
                        blnTemp = true;
                    }
                    else
                    {
                        blnTemp = false;
                        MessageBox.Show("只有审核者才有权限修改已审核的申请信息！", this.m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                default:
                    blnTemp = true;
                    break;
            }

            if (!blnTemp)
            {
                return false;
            }
            bool blnNeedLog = false;
            switch (clsPreferenceReportInput.m_intModifyConfigCheckResult)
            {
                case 1:
                case 3:
                    blnNeedLog = true;
                    break;
                default:
                    blnNeedLog = false;
                    break;
            }
            if (blnNeedLog)
            {
                string strEmpID = null, strEmpName = null, strPwd = null;
                //输入密码，用户名对话框
                jalmeDor.Base.Login.frmVerifyEmpByPwd frmTmp = new jalmeDor.Base.Login.frmVerifyEmpByPwd();
                DialogResult drTemp = frmTmp.ShowDialog();
                if (drTemp == DialogResult.OK)
                {
                    strEmpID = frmTmp.m_StrEmpID;
                    p_strModifyEmpID = frmTmp.m_StrEmpID;
                }
                else
                {
                    return false;
                }
                // An OK result that carries no employee ID is treated like a cancel.
                if (string.IsNullOrEmpty(strEmpID))
                    return false;
            }
            return true;
        }
        #endregion
    }
}
