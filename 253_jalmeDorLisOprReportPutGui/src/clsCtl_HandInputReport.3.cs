/*
 * Loads a lab application record and fills the manual result-entry screen with instrument output.
 * m_lngGetLISInfo fetches the record, adds a computed age and a charge amount, and makes it the
 * current m_objLISInfoVO, which m_mthGetDevRelaInfoAndSetDeviceDate needs before it does anything.
 * That method queries the application's devices and raw device rows, can inject extra empty rows,
 * and calls m_mthQueryMatchApplyResult once per device to match the rows to apply units. Matching
 * uses either a single configured custom unit or an auto-match algorithm with a user pick dialog.
 * Results are split into pages by distinct result_few values, held in three dictionaries that
 * share one page key, with m_intPage reset to 0 and the first page bound to the grid. Exceptions
 * inside the try blocks are logged through m_objLogger and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    internal partial class clsCtl_HandInputReport
    {
        /// <summary>
        /// 查詢是否有設備登錄
        /// </summary>
        internal void m_mthGetDevRelaInfoAndSetDeviceDate()
        {
            // Needs m_objLISInfoVO, which m_lngGetLISInfo assigns; with no current record the
            // method returns without touching the screen.
            if (this.m_objLISInfoVO == null) return;
            long tempState = 0;
            try
            {
                Lis.ValueObject.clsLISAppDeviceRelation_VO[] devRelationArr = null;
                DataTable devResult = null;
                //檢驗狀態不為[已審核]的,則以檢驗方法群組是否有設備鎖定
                //已審核的檢驗結果紀錄則固定不檢查。
                bool hasLocked = true;
                // hasLocked is passed to the device query as the lock-check flag. History records
                // never check. Committed records check only when the m_intAutoCoverageLisResult
                // preference is non-zero, and every other status keeps the default of true. For
                // example, Commited with the preference at 0 gives false, and with 1 gives true.
                if(this.m_objLISInfoVO.m_enuReportStatus == Lis.ValueObject.LisReportStatus.HistoryRecord)
                {
                    hasLocked = false;
                }
                if (this.m_objLISInfoVO.m_enuReportStatus == Lis.ValueObject.LisReportStatus.Commited)
                {
                    if (clsPreferenceReportInput.m_intAutoCoverageLisResult == 0)
                    {
                        hasLocked = false;
                    }
                    else
                    {
                        hasLocked = true;
                    }
                }
                // Fetches the devices registered for this application and their raw result rows,
                // passing the viewer's m_dictNotFilterCheckItem through to the query.
                tempState = this.m_objDomain.m_lngQueryDevRelationAndDevResult(this.m_objLISInfoVO.m_strAPPLICATION_ID, hasLocked, this.m_objViewer.m_dictNotFilterCheckItem, out devRelationArr, out devResult);
                // All later work, including the closing m_mthSetDeviceData call, runs only when at
                // least one device relation comes back; otherwise the screen is left as it was.
                if (devRelationArr != null && devRelationArr.Length > 0)
                {
                    // An existing list object is reused and emptied rather than replaced, so its
                    // contents are swapped for the new relations instead of being appended to.
                    if (this.m_objLISInfoVO.m_lstAppDevRelation == null)
                        this.m_objLISInfoVO.m_lstAppDevRelation = new List<Lis.ValueObject.clsLISAppDeviceRelation_VO>();
                    else
                        this.m_objLISInfoVO.m_lstAppDevRelation.Clear();
                    this.m_objLISInfoVO.m_lstAppDevRelation.AddRange(devRelationArr);
                    this.m_objViewer.m_mthShowDeviceRelation(this.m_objLISInfoVO.m_lstAppDevRelation, this.m_objLISInfoVO.m_enuReportStatus);

                    // This branch runs when the record has no apply units yet but device rows
                    // exist, so units must be derived from the device output. The else branch
                    // below handles records that already have units, or that have no device rows.
                    if ((this.m_objLISInfoVO.m_lstAppUnitInfo == null || this.m_objLISInfoVO.m_lstAppUnitInfo.Count <= 0) && devResult != null && devResult.Rows.Count > 0)
                    {
                        DataTable endSpecifyCustomApplyData = null;
                        //是否要納入注值的方式
                        DataTable additionalDevResult = null;
                        Lis.ValueObject.clsLISAppUnitInfo_VO[] objAppUnitArr = null;
                        // Gathers the apply units returned for every device, so a record analysed
                        // on several devices gets all of their units.
                        List<Lis.ValueObject.clsLISAppUnitInfo_VO> lstAppUnit = new List<Lis.ValueObject.clsLISAppUnitInfo_VO>();
                        //納入注值的方式
                        if (this.m_objViewer.m_strDeviceCheckItemIDArr != null && this.m_objViewer.m_strDeviceCheckItemIDArr.Length > 0)
                        {
                            // Rows are injected only when the viewer supplies device check item
                            // ids and m_dtAdditionalResult holds the items to add.
                            if (this.m_dtAdditionalResult != null && this.m_dtAdditionalResult.Rows.Count > 0)
                            {
                                DataView dvAdd = devResult.DefaultView;
                                // The distinct result_few values are taken before any rows are
                                // added, so the loop below walks only the groups that already
                                // existed.
                                DataTable dtbAddResultFew = dvAdd.ToTable(true, new string[] { "result_few" });
                                string strAdditionalItemResultFew = null;
                                DataRow additionalRow = null;
                                dvAdd.Sort = "idx_int desc";
                                // Sorting the DefaultView descending puts the largest idx_int
                                // first, so injected rows continue numbering after it. For
                                // example, a highest idx_int of 12 makes the first injected row
                                // 13, the next 14, and so on.
                                int intAdditionalIndex = Convert.ToInt32((dvAdd[0]["idx_int"].ToString().Trim())) + 1;
                                bool isAddAdditionalItem = false;
                                // For each result_few group and each pending extra item, one row
                                // is cloned from the group's first existing row. For example, two
                                // matching groups and three extra items add six rows with
                                // consecutive idx_int values.
                                for (int intAddFewIndex = 0; intAddFewIndex < dtbAddResultFew.Rows.Count; intAddFewIndex++)
                                {
                                    //服別
                                    additionalRow = dtbAddResultFew.Rows[intAddFewIndex];
                                    strAdditionalItemResultFew = additionalRow["result_few"].ToString();

                                    //待注值的項目
                                    foreach (DataRow additionalItemRow in this.m_dtAdditionalResult.Rows)
                                    {
                                        DataRow[] existDevResultRow = devResult.Select("result_few='" + strAdditionalItemResultFew + "'");
                                        if (existDevResultRow != null && existDevResultRow.Length > 0)
                                        {
                                            isAddAdditionalItem = false;//預防一張單有兩台機器分析，第二台(不匹配的機器)不會誤添加注值
                                            foreach (Lis.ValueObject.clsLISAppDeviceRelation_VO objDevRelation in this.m_objLISInfoVO.m_lstAppDevRelation)
                                            {
                                                // The group's first row decides the device. If its
                                                // deviceid_chr is not among the registered
                                                // relations, the break below leaves the extra-item
                                                // loop for this group, so the group gets no injected
                                                // rows.
                                                if (existDevResultRow[0]["deviceid_chr"].ToString().Trim() == objDevRelation.m_strDEVICEID_CHR)
                                                {
                                                    isAddAdditionalItem = true;
                                                }
                                            }
                                            if (!isAddAdditionalItem) break;

                                            DataRow addRow = devResult.NewRow();
                                            // NewRow supplies devResult's schema, and copying
                                            // ItemArray carries over every column of the source
                                            // row, including its group and device, before the
                                            // item-specific columns are overwritten.
                                            addRow.ItemArray = existDevResultRow[0].ItemArray;

                                            addRow["idx_int"] = intAdditionalIndex;
                                            addRow["device_check_item_name_vchr"] = additionalItemRow["device_check_item_name_vchr"].ToString().Trim();
                                            // Result values and graph data are cleared, so the
                                            // injected item starts empty for manual entry.
                                            addRow["result_vchr"] = DBNull.Value;
                                            addRow["result2_vchr"] = DBNull.Value;
                                            addRow["is_graph_result_num"] = 0;
                                            addRow["graph_img"] = DBNull.Value;
                                            addRow["device_check_item_id_chr"] = additionalItemRow["device_check_item_id_chr"].ToString().Trim();
                                            addRow["check_item_id_chr"] = additionalItemRow["check_item_id_chr"].ToString().Trim();
                                            // The new row joins devResult itself, so it takes part
                                            // in the matching and display steps that follow.
                                            devResult.Rows.Add(addRow);
                                            intAdditionalIndex++;
                                        }

                                    }
                                }
                            }
                        }

                        string strAppID = this.m_objLISInfoVO.m_strAPPLICATION_ID;
                        string strDeviceID = string.Empty;
                        // Runs the matching once per registered device, in relation-list order.
                        for (int intLoop = 0; intLoop < this.m_objLISInfoVO.m_lstAppDevRelation.Count; intLoop++)
                        {
                            endSpecifyCustomApplyData = null;
                            strDeviceID = this.m_objLISInfoVO.m_lstAppDevRelation[intLoop].m_strDEVICEID_CHR;
                            //增加檢查是否自動匹配檢驗申請組
                            this.m_mthQueryMatchApplyResult(strAppID, strDeviceID, ref devResult, out endSpecifyCustomApplyData, out objAppUnitArr);
                            if (objAppUnitArr != null && objAppUnitArr.Length > 0)
                            {
                                lstAppUnit.AddRange(objAppUnitArr);
                            }

                            if (endSpecifyCustomApplyData != null && endSpecifyCustomApplyData.Rows.Count > 0)
                            {
                                // The first non-empty match table is copied to start the merged
                                // result, and later ones are appended with ImportRow. The merged
                                // table therefore takes its schema from the first device's match.
                                if (additionalDevResult == null)
                                {
                                    additionalDevResult = endSpecifyCustomApplyData.Copy();
                                }
                                else
                                {
                                    foreach (DataRow row in endSpecifyCustomApplyData.Rows)
                                    {
                                        additionalDevResult.ImportRow(row);
                                    }
                                }
                            }
                        }

                        // Results are applied only when both a merged table and at least one unit
                        // exist; otherwise only the device data is shown.
                        if (additionalDevResult != null && additionalDevResult.Rows.Count > 0 && lstAppUnit != null && lstAppUnit.Count > 0)
                        {
                            // Matched units go to m_lstTempAppUnitInfo; the record's
                            // m_lstAppUnitInfo stays empty in this branch.
                            if (this.m_objLISInfoVO.m_lstTempAppUnitInfo == null)
                                this.m_objLISInfoVO.m_lstTempAppUnitInfo = new List<Lis.ValueObject.clsLISAppUnitInfo_VO>();
                            else
                                this.m_objLISInfoVO.m_lstTempAppUnitInfo.Clear();
                            this.m_objLISInfoVO.m_lstTempAppUnitInfo.AddRange(lstAppUnit.ToArray());

                            //體液
                            if (!string.IsNullOrEmpty(lstAppUnit[0].m_strSampleTypeID))
                            {
                                ((ComboBox)this.m_objViewer.m_cboSampleType).SelectedValue = lstAppUnit[0].m_strSampleTypeID;
                            }
                            // The merged match table becomes the record's result table before it
                            // is handed to m_lngSetCheckItemResults, which receives the whole
                            // record.
                            this.m_objLISInfoVO.m_dtLISAppResult = additionalDevResult;
                            this.m_lngSetCheckItemResults(this.m_objLISInfoVO);
                        }
                    }
                    else
                    {
                        // devResult can be null when the query returns no rows table, in which
                        // case only m_mthSetDeviceData runs.
                        if (devResult != null)
                        {
                            // While results are being processed, the device rows are re-matched
                            // only for records whose units belong to an auto-check category.
                            // Records in any other status get paged by result_few instead.
                            if (this.m_objLISInfoVO.m_enuReportStatus == Lis.ValueObject.LisReportStatus.ProcessingResult)
                            {
                                bool isMatchSpecify = false;
                                // One unit whose m_strCheck_Category is a key of
                                // m_dictAutoChefck_Category is enough, and the loop stops at the
                                // first hit. An empty dictionary or blank categories leave
                                // isMatchSpecify false, so no re-matching happens.
                                foreach (Lis.ValueObject.clsLISAppUnitInfo_VO appUnitInfo in this.m_objLISInfoVO.m_lstAppUnitInfo)
                                {
                                    if (this.m_objViewer.m_dictAutoChefck_Category != null && this.m_objViewer.m_dictAutoChefck_Category.Count > 0)
                                    {
                                        if (!string.IsNullOrEmpty(appUnitInfo.m_strCheck_Category))
                                        {
                                            if (this.m_objViewer.m_dictAutoChefck_Category.ContainsKey(appUnitInfo.m_strCheck_Category))
                                            {
                                                isMatchSpecify = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Repeats the injection and per-device matching of the first
                                // branch over the current devResult.
                                if (isMatchSpecify)
                                {
                                    DataTable endSpecifyCustomApplyData = null;
                                    DataTable additionalDevResult = null;
                                    Lis.ValueObject.clsLISAppUnitInfo_VO[] objAppUnitDatas = null;
                                    List<Lis.ValueObject.clsLISAppUnitInfo_VO> appUnits = new List<Lis.ValueObject.clsLISAppUnitInfo_VO>();
                                    //納入注值的方式
                                    if (this.m_objViewer.m_strDeviceCheckItemIDArr != null && this.m_objViewer.m_strDeviceCheckItemIDArr.Length > 0)
                                    {
                                        if (this.m_dtAdditionalResult != null && this.m_dtAdditionalResult.Rows.Count > 0)
                                        {
                                            DataView dvAdd = devResult.DefaultView;
                                            DataTable dtbAddResultFew = dvAdd.ToTable(true, new string[] { "result_few" });
                                            string strAdditionalItemResultFew = null;
                                            DataRow additionalRow = null;
                                            dvAdd.Sort = "idx_int desc";
                                            // As above, new idx_int values start one past the
                                            // largest existing idx_int.
                                            int intAdditionalIndex = Convert.ToInt32((dvAdd[0]["idx_int"].ToString().Trim())) + 1;
                                            bool isAddAdditionalItem = false;
                                            for (int intAddFewIndex = 0; intAddFewIndex < dtbAddResultFew.Rows.Count; intAddFewIndex++)
                                            {
                                                //服別
                                                additionalRow = dtbAddResultFew.Rows[intAddFewIndex];
                                                strAdditionalItemResultFew = additionalRow["result_few"].ToString();

                                                //待注值的項目
                                                foreach (DataRow additionalItemRow in this.m_dtAdditionalResult.Rows)
                                                {
                                                    DataRow[] existDevResultRow = devResult.Select("result_few='" + strAdditionalItemResultFew + "'");
                                                    if (existDevResultRow != null && existDevResultRow.Length > 0)
                                                    {
                                                        isAddAdditionalItem = false;//預防一張單有兩台機器分析，第二台(不匹配的機器)不會誤添加注值
                                                        foreach (Lis.ValueObject.clsLISAppDeviceRelation_VO objDevRelation in this.m_objLISInfoVO.m_lstAppDevRelation)
                                                        {
                                                            // A group whose first row comes from an unregistered
                                                            // device gets no injected rows.
                                                            if (existDevResultRow[0]["deviceid_chr"].ToString().Trim() == objDevRelation.m_strDEVICEID_CHR)
                                                            {
                                                                isAddAdditionalItem = true;
                                                            }
                                                        }
                                                        if (!isAddAdditionalItem) break;

                                                        DataRow addRow = devResult.NewRow();
                                                        addRow.ItemArray = existDevResultRow[0].ItemArray;

                                                        addRow["idx_int"] = intAdditionalIndex;
                                                        addRow["device_check_item_name_vchr"] = additionalItemRow["device_check_item_name_vchr"].ToString().Trim();
                                                        addRow["result_vchr"] = DBNull.Value;
                                                        addRow["result2_vchr"] = DBNull.Value;
                                                        addRow["is_graph_result_num"] = 0;
                                                        addRow["graph_img"] = DBNull.Value;
                                                        addRow["device_check_item_id_chr"] = additionalItemRow["device_check_item_id_chr"].ToString().Trim();
                                                        addRow["check_item_id_chr"] = additionalItemRow["check_item_id_chr"].ToString().Trim();
                                                        devResult.Rows.Add(addRow);
                                                        intAdditionalIndex++;
                                                    }

                                                }
                                            }
                                        }
                                    }

                                    string strAppID = this.m_objLISInfoVO.m_strAPPLICATION_ID;
                                    string strDeviceID = string.Empty;
                                    for (int intLoop = 0; intLoop < this.m_objLISInfoVO.m_lstAppDevRelation.Count; intLoop++)
                                    {
                                        endSpecifyCustomApplyData = null;
                                        strDeviceID = this.m_objLISInfoVO.m_lstAppDevRelation[intLoop].m_strDEVICEID_CHR;
                                        //增加檢查是否自動匹配檢驗申請組
                                        this.m_mthQueryMatchApplyResult(strAppID, strDeviceID, ref devResult, out endSpecifyCustomApplyData, out objAppUnitDatas);
                                        if (objAppUnitDatas != null && objAppUnitDatas.Length > 0)
                                        {
                                            appUnits.AddRange(objAppUnitDatas);
                                        }
                                        if (endSpecifyCustomApplyData != null && endSpecifyCustomApplyData.Rows.Count > 0)
                                        {
                                            if (additionalDevResult == null)
                                            {
                                                additionalDevResult = endSpecifyCustomApplyData.Copy();
                                            }
                                            else
                                            {
                                                foreach (DataRow row in endSpecifyCustomApplyData.Rows)
                                                {
                                                    additionalDevResult.ImportRow(row);
                                                }
                                            }
                                        }
                                    }

                                    if (additionalDevResult != null && additionalDevResult.Rows.Count > 0 && appUnits != null && appUnits.Count > 0)
                                    {
                                        // Unlike the first branch, the record's existing apply
                                        // units are cleared here, so the newly matched units in
                                        // m_lstTempAppUnitInfo replace them.
                                        this.m_objLISInfoVO.m_lstAppUnitInfo.Clear();
                                        if (this.m_objLISInfoVO.m_lstTempAppUnitInfo == null)
                                            this.m_objLISInfoVO.m_lstTempAppUnitInfo = new List<Lis.ValueObject.clsLISAppUnitInfo_VO>();
                                        else
                                            this.m_objLISInfoVO.m_lstTempAppUnitInfo.Clear();
                                        this.m_objLISInfoVO.m_lstTempAppUnitInfo.AddRange(appUnits.ToArray());

                                        //體液
                                        if (!string.IsNullOrEmpty(appUnits[0].m_strSampleTypeID))
                                        {
                                            ((ComboBox)this.m_objViewer.m_cboSampleType).SelectedValue = appUnits[0].m_strSampleTypeID;
                                        }
                                        // The merged match table replaces the record's result
                                        // table before m_lngSetCheckItemResults is called.
                                        this.m_objLISInfoVO.m_dtLISAppResult = additionalDevResult;
                                        this.m_lngSetCheckItemResults(this.m_objLISInfoVO);
                                    }
                                }
                            }
                            else
                            {
                                //檢驗狀態不為[初審]的情況
                                //將儀器結果依照服別進行分群，分別填入予字典集合中。
                                //以利操作人員，可以透過選項切換服別。
                                DataView dv = devResult.DefaultView;
                                // Device rows are split by distinct result_few values in ascending
                                // order, and each group becomes one page in m_dictResult keyed 0,
                                // 1, 2 and so on. For example, values B and A give page 0 for the
                                // A rows and page 1 for the B rows.
                                DataTable dt = dv.ToTable(true, new string[] { "result_few" });
                                DataView dvTemp = dt.DefaultView;
                                dvTemp.Sort = "result_few asc";
                                DataTable[] dtTemps = new DataTable[dt.Rows.Count];
                                string strResultFew = null;
                                DataTable dtCheckSample = null;
                                // Cleared first because Dictionary.Add throws on a key that
                                // already exists.
                                this.m_dictResult.Clear();
                                for (int loop = 0; loop < dvTemp.Count; loop++)
                                {
                                    strResultFew = dvTemp[loop]["result_few"].ToString().Trim();
                                    dv = devResult.DefaultView;
                                    // The filter is set on devResult's shared DefaultView, and
                                    // ToTable copies only the rows that pass it, giving each page
                                    // its own table.
                                    dv.RowFilter = "result_few='" + strResultFew + "'";
                                    this.m_dictResult.Add(loop, dv.ToTable());
                                }
                                if (this.m_dictResult.Count > 0)
                                {
                                    // The first page becomes the device data shown, and paging
                                    // restarts at 0.
                                    devResult = this.m_dictResult[0];
                                    this.m_intPage = 0;
                                }
                            }
                        }
                    }
                    // Shows the device data against the current entry table. devResult here is
                    // either the full table, a matched narrowed table, or page 0, depending on the
                    // branch taken.
                    this.m_mthSetDeviceData(this.m_dtbResult, devResult, this.m_objLISInfoVO.m_enuReportStatus);
                }
            }
            catch (Exception ex)
            {
                // Changes made before the failure, such as the replaced relation list or injected
                // rows, stay in place.
                this.m_objLogger.LogDetailError(ex, false);
            }
        }

        /// <summary>
        /// 查詢要匹配的檢驗申請結果
        /// </summary>
        /// <param name="p_strApplicationID">檢體號</param>
        /// <param name="p_strDeviceID">設備ID</param>
        /// <param name="p_dtDevResult">原始設備結果</param>
        /// <param name="p_dtResult">匹配後的檢驗申請檢驗項目</param>
        internal void m_mthQueryMatchApplyResult(string p_strApplicationID,
                                                string p_strDeviceID,
                                                ref DataTable p_dtDevResult,
                                                out DataTable p_dtResult,
                                                out Lis.ValueObject.clsLISAppUnitInfo_VO[] p_objAppUnitArr)
        {
            // Both outputs start null and stay null on every early return and for algorithm
            // settings other than 1 and 2.
            p_dtResult = null;
            p_objAppUnitArr = null;
            if (string.IsNullOrEmpty(p_strApplicationID)) return;
            if (string.IsNullOrEmpty(p_strDeviceID)) return;
            // Empty ids or a device table with no rows end the call before any dictionary is
            // touched.
            if (p_dtDevResult == null || p_dtDevResult.Rows.Count <= 0) return;
            try
            {
                Int64 state = 0;
                // m_intAutoMatchAlgorithm picks the strategy. Case 1 matches against one
                // configured custom apply unit. Case 2 asks m_objAutoMatchAlgorithm for candidate
                // units.
                switch (clsPreferenceReportInput.m_intAutoMatchAlgorithm)
                {
                    //自訂
                    case 1:
                        // The three page dictionaries are cleared before the configured unit id is
                        // checked, so a break right after still leaves them empty.
                        this.m_dictCheckItem.Clear();
                        this.m_dictResult.Clear();
                        this.m_dictCheckResult.Clear();
                        string strSpecifyApplyUnitId = clsPreferenceReportInput.m_strAutoMatchCustomApplyUnitID;
                        if (string.IsNullOrEmpty(strSpecifyApplyUnitId)) break;

                        #region 匹配結果依照服別分群。
                        //結果服別
                        string strResultItemID = "";
                        DataRow row = null;
                        List<string> lstCheckItemID = new List<string>();
                        List<string> lstDeviceCheckItemID = new List<string>();
                        DataView dv = p_dtDevResult.DefaultView;
                        DataTable dt = dv.ToTable(true, new string[] { "result_few" });
                        DataView dvTemp = dt.DefaultView;
                        dvTemp.Sort = "result_few asc";
                        // Holds one table per distinct result_few value, filled in ascending
                        // result_few order.
                        DataTable[] dtTemps = new DataTable[dt.Rows.Count];
                        string strResultFew = null;
                        DataTable dtCheckSample = null;
                        for (int loop = 0; loop < dvTemp.Count; loop++)
                        {
                            strResultFew = dvTemp[loop]["result_few"].ToString().Trim();
                            dv = p_dtDevResult.DefaultView;
                            dv.RowFilter = "result_few='" + strResultFew + "'";
                            dtTemps[loop] = dv.ToTable();
                        }
                        // The DefaultView is the table's shared view, so its filter is cleared
                        // here to leave every row of p_dtDevResult visible to callers.
                        dv.RowFilter = string.Empty;

                        // intDictIndex counts only matched groups. For example, groups A, B and C
                        // where only A and C match give keys 0 for A and 1 for C, so the keys are
                        // not group positions.
                        int intDictIndex = 0;
                        DataTable dtResultItemTemp = null;
                        string strItemDeviceID = null;
                        for (int loop = 0; loop < dtTemps.Length; loop++)
                        {
                            lstCheckItemID.Clear();
                            lstDeviceCheckItemID.Clear();
                            // Collects distinct, non-empty check item ids and device check item
                            // ids from every row of this group.
                            for (int innerLoop = 0; innerLoop < dtTemps[loop].Rows.Count; innerLoop++)
                            {
                                row = dtTemps[loop].Rows[innerLoop];
                                strItemDeviceID = row["deviceid_chr"].ToString().Trim();
                                //檢驗項目
                                strResultItemID = row["check_item_id_chr"].ToString().Trim();
                                if (!string.IsNullOrEmpty(strResultItemID))
                                {
                                    if (!lstCheckItemID.Contains(strResultItemID))
                                    {
                                        lstCheckItemID.Add(strResultItemID);
                                    }
                                }
                                //檢驗儀器項目
                                strResultItemID = row["device_check_item_id_chr"].ToString().Trim();
                                if (!string.IsNullOrEmpty(strResultItemID))
                                {
                                    if (!lstDeviceCheckItemID.Contains(strResultItemID))
                                    {
                                        lstDeviceCheckItemID.Add(strResultItemID);
                                    }
                                }
                                //納入額外注值的項目
                                if (this.m_objViewer.m_strCheckItemIDArr != null && this.m_objViewer.m_strCheckItemIDArr.Length > 0)
                                {
                                    // The viewer's extra check item ids are added only when the
                                    // group has rows from the device being matched, so groups from
                                    // other devices get none.
                                    if (strItemDeviceID == p_strDeviceID)
                                    {
                                        foreach (string strAdditionalID in this.m_objViewer.m_strCheckItemIDArr)
                                        {
                                            if (!lstCheckItemID.Contains(strAdditionalID)) lstCheckItemID.Add(strAdditionalID);
                                        }
                                    }
                                }
                                if (this.m_objViewer.m_strDeviceCheckItemIDArr != null && this.m_objViewer.m_strDeviceCheckItemIDArr.Length > 0)
                                {
                                    if (strItemDeviceID == p_strDeviceID)
                                    {
                                        foreach (string strAdditionalID in this.m_objViewer.m_strDeviceCheckItemIDArr)
                                        {
                                            if (!lstDeviceCheckItemID.Contains(strAdditionalID)) lstDeviceCheckItemID.Add(strAdditionalID);
                                        }
                                    }
                                }
                            }

                            //檢驗項目與儀器項目都存在，依自動匹配的方式進行匹配。
                            if (lstCheckItemID.Count > 0 && lstDeviceCheckItemID.Count > 0)
                            {
                                // Groups lacking ids of either kind are skipped; otherwise both id
                                // lists go to the domain query for this device.
                                state = this.m_objDomain.m_lngQueryCustomApplyResult(p_strDeviceID, lstCheckItemID.ToArray(), lstDeviceCheckItemID.ToArray(), out dtResultItemTemp);
                                if (state > 0 && dtResultItemTemp != null && dtResultItemTemp.Rows.Count > 0)
                                {
                                    // Two columns with default values are added, so each returned
                                    // row carries this application id and the configured apply
                                    // unit id.
                                    DataColumn colAppID = new DataColumn("application_id_chr", typeof(string));
                                    colAppID.DefaultValue = p_strApplicationID;

                                    DataColumn colAppUnitID = new DataColumn("apply_unit_id_chr", typeof(string));
                                    colAppUnitID.DefaultValue = strSpecifyApplyUnitId;

                                    dtResultItemTemp.Columns.Add(colAppID);
                                    dtResultItemTemp.Columns.Add(colAppUnitID);
                                    // Commits the added columns' values, so the rows report an
                                    // unchanged state afterwards.
                                    dtResultItemTemp.AcceptChanges();


                                    // Each matched group rebuilds the same one-unit array from the
                                    // preference id and name and the viewer's fixed report group.
                                    // The output therefore holds one unit however many groups
                                    // matched.
                                    Lis.ValueObject.clsLISAppUnitInfo_VO objAppUnitInfo = new Lis.ValueObject.clsLISAppUnitInfo_VO();
                                    objAppUnitInfo.m_strAPPLY_UNIT_ID_CHR = strSpecifyApplyUnitId;
                                    objAppUnitInfo.m_strAPPLY_UNIT_NAME_VCHR = clsPreferenceReportInput.m_strAutoMatchCustomApplyUnitName;
                                    objAppUnitInfo.m_strReportGroupID = this.m_objViewer.m_strFixedAppUnitReportGroupID;
                                    p_objAppUnitArr = new Lis.ValueObject.clsLISAppUnitInfo_VO[] { objAppUnitInfo };
                                    // All three dictionaries get the same key: the matched item
                                    // table, the group's device rows, and a fresh copy of
                                    // m_dtbResult. This lets paging swap all three together.
                                    this.m_dictCheckItem.Add(intDictIndex, dtResultItemTemp);
                                    this.m_dictResult.Add(intDictIndex, dtTemps[loop]);
                                    DataTable testResult = this.m_dtbResult.Copy();
                                    this.m_dictCheckResult.Add(intDictIndex, testResult);
                                    intDictIndex++;
                                }
                            }
                        }
                        if (this.m_dictCheckItem.Count > 0)
                            p_dtResult = this.m_dictCheckItem[0];
                        if (this.m_dictResult.Count > 0)
                        {
                            // Through the ref parameter, the caller's device table becomes page
                            // 0's rows.
                            p_dtDevResult = this.m_dictResult[0];                    
                        }
                        if (this.m_dictCheckResult.Count > 0)
                        {
                            // m_dtbResult switches to page 0's copy and is bound to the grid
                            // through a new view. The view is sorted by unit print order, unit id
                            // and item print order, and shows only rows whose invisible column is
                            // 0.
                            this.m_dtbResult = this.m_dictCheckResult[0];
                            DataView dvCheckResult = new DataView(this.m_dtbResult);
                            dvCheckResult.Sort = "unit_print_seq_int asc, apply_unit_id_chr asc, item_print_seq_int asc";
                            dvCheckResult.RowFilter = "invisible = 0";
                            this.m_objViewer.m_dtgResultList.DataSource = dvCheckResult;
                            this.m_intPage = 0;
                        }
                        #endregion
                        break;
                    case 2:
                        //單張檢驗申請時，自動匹配的動作。
                        state = this.m_objAutoMatchAlgorithm.m_lngCalculateMatchApplyUnit(p_strDeviceID, p_dtDevResult, out p_objAppUnitArr);

                        string tempID = "";
                        List<string> lstID = new List<string>();
                        // Collects distinct, non-empty unit ids from the candidates; duplicates
                        // and blank ids are dropped.
                        if (p_objAppUnitArr != null && p_objAppUnitArr.Length > 0)
                        {
                            lstID.Clear();
                            for (int loop = 0; loop < p_objAppUnitArr.Length; loop++)
                            {
                                tempID = p_objAppUnitArr[loop].m_strAPPLY_UNIT_ID_CHR;
                                if (!string.IsNullOrEmpty(tempID))
                                {
                                    if (!lstID.Contains(tempID))
                                    {
                                        lstID.Add(tempID);
                                    }
                                }
                            }
                            // With more than one candidate the user picks in a modal dialog. Only
                            // a Yes result with a non-empty selection replaces the candidates, so
                            // cancelling keeps every candidate.
                            if (p_objAppUnitArr.Length > 1)
                            {
                                frmAppUnitSelect frm = new frmAppUnitSelect(p_objAppUnitArr);
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.Yes)
                                {
                                    if (frm.m_lstAppUnit != null && frm.m_lstAppUnit.Count >0)
                                    {
                                        lstID.Clear();
                                        List<Lis.ValueObject.clsLISAppUnitInfo_VO> lstAppUnit = new List<Lis.ValueObject.clsLISAppUnitInfo_VO>();
                                        lstAppUnit.AddRange(frm.m_lstAppUnit.ToArray());                              
                                        p_objAppUnitArr = null;
                                        p_objAppUnitArr = new Lis.ValueObject.clsLISAppUnitInfo_VO[lstAppUnit.Count];
                                        // The output array and id list are rebuilt from the user's
                                        // selection alone.
                                        p_objAppUnitArr = lstAppUnit.ToArray();
                                        for (int loop = 0; loop < lstAppUnit.Count; loop++)
                                        {
                                            tempID = lstAppUnit[loop].m_strAPPLY_UNIT_ID_CHR;
                                            if (!string.IsNullOrEmpty(tempID))
                                            {
                                                if (!lstID.Contains(tempID))
                                                {
                                                    lstID.Add(tempID);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                    

                            if (lstID.Count > 0)
                            {
                                // Fetches the check items of the chosen units for this
                                // application.
                                state = this.m_objDomain.m_lngQueryMatchApplyResult(p_strApplicationID, lstID.ToArray(), out p_dtResult);
                                if (state > 0 && p_dtResult != null && p_dtResult.Rows.Count > 0)
                                {
                                    // Every chosen unit takes the report_group_id_chr of the first
                                    // returned row, so all units end up in one report group.
                                    for (int loop = 0; loop < p_objAppUnitArr.Length; loop++)
                                    {
                                        p_objAppUnitArr[loop].m_strReportGroupID = p_dtResult.Rows[0]["report_group_id_chr"].ToString().Trim();
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure the outputs are reset. p_dtDevResult and the dictionaries keep
                // whatever had already been assigned before the exception.
                p_dtResult = null;
                p_objAppUnitArr = null;
                this.m_objLogger.LogDetailError(ex, false);
            }
        }

        /// <summary>
        /// Loads the record for an application id and origin date, adds age and charge amount,
        /// makes it the current record, and pages its stored results by result_few. Returns the
        /// domain status, which is 0 after an exception; a status of 0 or less yields a null
        /// record.
        /// </summary>
        public long m_lngGetLISInfo(string p_strAppID, string p_strOriginDate, out Lis.ValueObject.clsLISOprInof_VO p_objAppInfo)
        {
            p_objAppInfo = null;
            Int64 intState = 0;
            try
            {
                intState = this.m_objDomain.m_lngGetLISInfoByApplicationID(p_strAppID, p_strOriginDate, out p_objAppInfo);
                // A non-positive status discards whatever the domain call put in the out
                // parameter.
                if (intState <= 0)
                    p_objAppInfo = null;
            }
            catch (Exception ex)
            {
                this.m_objLogger.LogDetailError(ex, false);
                p_objAppInfo = null;
                intState = 0;
            }
            if (p_objAppInfo != null)
            {
                string birthday = p_objAppInfo.m_objSampleInfo.m_strBirthDate;
                if (!string.IsNullOrEmpty(birthday))
                {
                    // The age reference date is the sampling date, else the accept date, else the
                    // time from clsGetCurrentTime. For example, an empty sampling date with an
                    // accept date present gives the age as of acceptance.
                    DateTime orderDate = DateTime.Now;
                    if (!string.IsNullOrEmpty(p_objAppInfo.m_objSampleInfo.m_strSAMPLING_DATE_DAT))
                        orderDate = Convert.ToDateTime(p_objAppInfo.m_objSampleInfo.m_strSAMPLING_DATE_DAT);
                    else if (!string.IsNullOrEmpty(p_objAppInfo.m_objSampleInfo.m_strACCEPT_DAT))
                        orderDate = Convert.ToDateTime(p_objAppInfo.m_objSampleInfo.m_strACCEPT_DAT);
                    else
                        orderDate = new jalmeDor.Base.Global.Info.clsGetCurrentTime().m_dtmDateTimeNow();

                    string age = Pub.Utility.clsCalculateAge.m_strCalAge(birthday, orderDate, jalmeDor.Base.Global.Data.enmHjalriria.dalriren);
                    // The same age string is stored on both the record and its sample info.
                    p_objAppInfo.m_strAge = age;
                    p_objAppInfo.m_objSampleInfo.m_strAGE_CHR = age;
                }

                // Looks up the charge amount by the report's application id and writes it straight
                // into the record.
                m_objDomain.m_lngAppChargeeMoney(p_objAppInfo.m_objAppReportInfo.m_strAPPLICATION_ID_CHR, out p_objAppInfo.m_ChargeMoney);
            }


            // Assigned even when null, so a failed load clears the current record and
            // m_mthGetDevRelaInfoAndSetDeviceDate then does nothing.
            this.m_objLISInfoVO = p_objAppInfo;
            if (p_objAppInfo != null && p_objAppInfo.m_dtLISAppResult != null && p_objAppInfo.m_dtLISAppResult.Rows.Count > 0)
            {
                DataView dv = p_objAppInfo.m_dtLISAppResult.DefaultView;
                DataTable dt = dv.ToTable(true, new string[] { "result_few" });
                DataView dvTemp = dt.DefaultView;
                dvTemp.Sort = "result_few asc";
                string strResultFew = null;
                DataTable dtCheckSample = null;
                // These three dictionaries are not cleared here, and Dictionary.Add throws on an
                // existing key, so they must be empty on entry. Pages follow ascending result_few
                // order.
                for (int loop = 0; loop < dvTemp.Count; loop++)
                {
                    strResultFew = dvTemp[loop]["result_few"].ToString().Trim();
                    dv = p_objAppInfo.m_dtLISAppResult.DefaultView;
                    dv.RowFilter = "result_few='" + strResultFew + "'";
                    this.m_dictResult.Add(loop, dv.ToTable());
                    // Two separate ToTable calls give the device page and the check-item page
                    // independent tables with the same rows.
                    this.m_dictCheckItem.Add(loop, dv.ToTable());
                    // Each page gets its own copy of the current entry table, so values typed on
                    // one page do not change another.
                    dtCheckSample = this.m_dtbResult.Copy();
                    this.m_dictCheckResult.Add(loop, dtCheckSample);
                }
                if (this.m_dictCheckItem.Count > 0)
                {
                    // The record's result table becomes page 0 of the stored results.
                    this.m_objLISInfoVO.m_dtLISAppResult = this.m_dictCheckItem[0];
                }
                if (this.m_dictCheckResult.Count > 0)
                {
                    this.m_dtbResult = this.m_dictCheckResult[0];
                    // The column-change handler is attached to the page-0 table now held in
                    // m_dtbResult, before it is bound to the grid.
                    this.m_dtbResult.ColumnChanged += new DataColumnChangeEventHandler(this.m_mthResultListColumnChanged);
                    DataView dvCheckResult = new DataView(this.m_dtbResult);
                    dvCheckResult.Sort = "unit_print_seq_int asc, apply_unit_id_chr asc, item_print_seq_int asc";
                    dvCheckResult.RowFilter = "invisible = 0";
                    this.m_objViewer.m_dtgResultList.DataSource = dvCheckResult;
                    this.m_intPage = 0;
                }
            }
            // Returns the domain status unchanged by the age, charge and paging steps.
            return intState;
        }
    }
}
