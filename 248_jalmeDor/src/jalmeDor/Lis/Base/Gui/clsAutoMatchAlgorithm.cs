/*
 * Picks the apply units that best cover one device's result rows. Rows are split into item IDs
 * whose device item name occurs once and names that map to several item IDs. Each choice of one ID
 * per repeated name becomes a candidate item list, and each list is prefixed with the single-name
 * IDs. For each list, the units configured for the device are scored and chosen greedily until no
 * unit matches a remaining item, and units from all lists are merged by ID. Unit data comes from
 * the DataSet given to the constructor, which needs "applyunit" and "unitdetail" tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Base.Gui
{
    /// <summary>
    /// 自动匹配算法类，匹配申请单位
    /// </summary>
    public class clsAutoMatchAlgorithm
    {

        #region 构造函数
        
        /// <summary>
        /// 类构造函数
        /// </summary>
        public clsAutoMatchAlgorithm() { }
        /// <summary>
        /// 类构造函数
        /// </summary>
        /// <param name="p_dsApplyUnitInfo">申请单位信息</param>
        public clsAutoMatchAlgorithm(DataSet p_dsApplyUnitInfo):this()
        {
            // Without this DataSet every matching call returns early, so an object built with the
            // parameterless constructor alone never yields a match.
            this.m_dsApplyUnitInfo = p_dsApplyUnitInfo;
        }

        #endregion
        
        #region 成员

        /// <summary>
        /// 数据源
        /// </summary>
        DataView m_dtvDevResult;
        /// <summary>
        /// 申请单中包含的检验项目信息
        /// </summary>
        DataSet m_dsApplyUnitInfo;

        #endregion

        #region 方法
        
        /// <summary>
        /// 计算匹配申请单位
        /// </summary>
        /// <param name="p_strDeviceID">仪器ID</param>
        /// <param name="p_dtDevResult">仪器结果内容</param>
        /// <param name="p_objAppUnitArr">匹配的申请单位内容</param>
        /// <returns>函数执行结果</returns>
        public long m_lngCalculateMatchApplyUnit(string p_strDeviceID, DataTable p_dtDevResult, out clsLISAppUnitInfo_VO[] p_objAppUnitArr)
        {
            // Rows are sorted below by device item name and then item ID so that equal names sit
            // next to each other; m_mthJudgeDevItem finds repeated names only by comparing each
            // row with the one before it.
            p_objAppUnitArr = null;
            long lngRes = 0;
            //判断入参合法性
            if (p_dtDevResult == null)
            {
                return lngRes;
            }
            if (this.m_dsApplyUnitInfo == null) {
                return lngRes;
            }
            //组装dataview
            DataView dvApply = new DataView(p_dtDevResult, "",
                    "device_check_item_name_vchr, check_item_id_chr", DataViewRowState.CurrentRows);
            //调用自动匹配方法
            lngRes = this.m_lngCalculateMatchApplyUnit(p_strDeviceID, dvApply, out p_objAppUnitArr);
            return lngRes;
        }

        /// <summary>
        /// 计算匹配申请单位
        /// </summary>
        /// <param name="p_strDeviceID">仪器ID</param>
        /// <param name="p_dtvDevResult">仪器结果内容，明确结果行对应的检验项目ID</param>
        /// <param name="p_objAppUnitArr">匹配的申请单位内容</param>
        /// <returns>函数执行结果</returns>
        public long m_lngCalculateMatchApplyUnit(string p_strDeviceID, DataView p_dtvDevResult, out clsLISAppUnitInfo_VO[] p_objAppUnitArr)
        {
            // Returns 0 with a null array when the device ID, the unit data or the result rows are
            // missing, and 1 once analysis runs, even if no unit matches. A view passed in
            // directly should already be sorted by device_check_item_name_vchr, as the DataTable
            // overload does, or repeated names spread apart are not detected.
            p_objAppUnitArr = null;
            //返回结果初始化
            long lngRes = 0;
            //判断入参合法性
            if (String.IsNullOrEmpty(p_strDeviceID))
            {
                return lngRes;
            }
            if (this.m_dsApplyUnitInfo == null)
            {
                return lngRes;
            }
            if (p_dtvDevResult == null || p_dtvDevResult.Count <= 0)
            {
                return lngRes;
            }

            //分析仪器结果对应的项目，并标识有重复的结果行，建立穷举组合
            List<String> lstCheckItemID = null;
            Dictionary<String, List<String>> dicRepeatItemID = null;
            // Example: rows (A,1), (B,2), (B,3), (C,4) give single IDs [1,4] and {B: [2,3]}, which
            // the next call turns into the candidate lists [1,4,2] and [1,4,3].
            this.m_mthJudgeDevItem(p_dtvDevResult, out lstCheckItemID, out dicRepeatItemID);
            List<List<String>> lstDevItemConbin = null;
            this.m_mthBuildingDeviceItem(lstCheckItemID, dicRepeatItemID, out lstDevItemConbin);
            // An empty combination set still reports 1 and leaves the output array null.
            if (lstDevItemConbin == null || lstDevItemConbin.Count <= 0)
            {
                return 1;
            }
            //多穷举组合执行申请单位匹配，取得匹配度最高的申请单位
            this.m_mthMatchApplyUnitMulti(p_strDeviceID, lstDevItemConbin, out p_objAppUnitArr);
            
            return 1;
        }

        /// <summary>
        /// 判定申请项目
        /// </summary>
        /// <param name="p_dtvDevResult">仪器结果</param>
        /// <param name="p_lstCheckItemID">不重复的仪器项目</param>
        /// <param name="p_dicRepeatItemID">重复的项目信息</param>
        internal void m_mthJudgeDevItem(DataView p_dtvDevResult, out List<String> p_lstCheckItemID, out Dictionary<String, List<String>> p_dicRepeatItemID)
        {
            // Both outputs stay null for a null view; otherwise both are created, possibly empty.
            p_lstCheckItemID = null;
            p_dicRepeatItemID = null;
            if (p_dtvDevResult == null)
            {
                return;
            }
            // First pass: a name is marked as repeated when it equals the name of the row just
            // before it. The previous name starts as an empty string, so a first row whose trimmed
            // name is blank is marked repeated even if it occurs only once.
            String strPreviousDevItemName = "";
            String strCurrentDevItemName = "";
            String strCheckItemID = "";
            //申请结果对应项目列表(重复的项目名)
            List<String> lstTempDevItemName = new List<string>();
            foreach (DataRowView drvTemp in p_dtvDevResult)
            {
                strCurrentDevItemName = drvTemp["device_check_item_name_vchr"].ToString().Trim();
                if (strCurrentDevItemName == strPreviousDevItemName)
                {
                    if (!lstTempDevItemName.Contains(strCurrentDevItemName))
                    {
                        lstTempDevItemName.Add(strCurrentDevItemName);
                    }
                }
                strPreviousDevItemName = strCurrentDevItemName;
            }

            p_lstCheckItemID = new List<string>();
            p_dicRepeatItemID = new Dictionary<string, List<string>>();
         
            //保存申请项目值信息，区分重复的项目
            List<String> lstItemID = null;
            {
                Boolean isFind = false;
                // Second pass: rows with a repeated name add their item ID to that name's list,
                // and all other rows add theirs to the single-ID list. Both keep IDs distinct and
                // in first-seen order.
                foreach (DataRowView drvTemp in p_dtvDevResult)
                {
                    strCurrentDevItemName = drvTemp["device_check_item_name_vchr"].ToString().Trim();
                    strCheckItemID = drvTemp["check_item_id_chr"].ToString().Trim();
                    isFind = false;
                    foreach (String strTemp in lstTempDevItemName)
                    {
                        if (strTemp == strCurrentDevItemName)
                        {
                            isFind = true;
                            break;
                        }
                    }
                    if (isFind)
                    {//只取重复项
                        if (p_dicRepeatItemID.ContainsKey(strCurrentDevItemName))
                        {
                            if (!p_dicRepeatItemID[strCurrentDevItemName].Contains(strCheckItemID))
                            {
                                p_dicRepeatItemID[strCurrentDevItemName].Add(strCheckItemID);
                            }
                        }
                        else
                        {
                            lstItemID = new List<String>();
                            lstItemID.Add(strCheckItemID);
                            p_dicRepeatItemID.Add(strCurrentDevItemName, lstItemID);
                        }
                    }
                    else
                    {
                        if (!p_lstCheckItemID.Contains(strCheckItemID))
                        {
                            p_lstCheckItemID.Add(strCheckItemID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 穷组合仪器项目
        /// </summary>
        /// <param name="p_lstCheckItemID">不重复的仪器项目</param>
        /// <param name="p_dicRepeatItemID">重复的项目信息</param>
        /// <param name="p_lstDevItemConbin">穷举的仪器组合</param>
        internal void m_mthBuildingDeviceItem(List<String> p_lstCheckItemID, Dictionary<String, List<String>> p_dicRepeatItemID,
            out List<List<String>> p_lstDevItemConbin)
        {
            // Output stays null only when both inputs are empty; otherwise at least one
            // combination is produced.
            p_lstDevItemConbin = null;
            if ((p_lstCheckItemID == null || p_lstCheckItemID.Count <= 0) &&
                (p_dicRepeatItemID == null || p_dicRepeatItemID.Count <= 0)) 
            {
                return;
            }
            if (p_dicRepeatItemID != null && p_dicRepeatItemID.Count > 0)
            {
                // The loop below walks all combinations like an odometer. arrCurItem holds one
                // index per repeated name, and index 0 advances fastest; when a position runs out
                // it resets to 0 and the next one advances. The number of lists is the product of
                // the ID counts, so {B: [2,3], D: [5,6]} gives [2,5], [3,5], [2,6], [3,6].
                Int32 intLenItemName = p_dicRepeatItemID.Count;
                String[] arrRepeatName = new String[p_dicRepeatItemID.Keys.Count];
                p_dicRepeatItemID.Keys.CopyTo(arrRepeatName, 0);
                Int32[] arrItemCount = new Int32[intLenItemName];
                Int32[] arrCurItem = new Int32[intLenItemName];
                for (Int32 i = 0; i < intLenItemName; i++)
                {
                    // Each dictionary list was created holding one ID, so every count is at least
                    // 1 and index 0 is always valid.
                    arrItemCount[i] = p_dicRepeatItemID[arrRepeatName[i]].Count;
                    arrCurItem[i] = 0;
                }
                Boolean isExists = true;
                List<String> lstItemConbin = null;
                String strItemID = null;
                p_lstDevItemConbin = new List<List<String>>();
                while (isExists)
                {
                    isExists = false;
                    //开始每组
                    lstItemConbin = new List<String>();
                    for (Int32 i = 0; i < intLenItemName; i++)
                    {
                        strItemID = p_dicRepeatItemID[arrRepeatName[i]][arrCurItem[i]];
                        // An ID shared by two repeated names is added once, so a combination can
                        // be shorter than the number of repeated names.
                        if (!lstItemConbin.Contains(strItemID))
                        {
                            lstItemConbin.Add(strItemID);
                        }
                    }
                    p_lstDevItemConbin.Add(lstItemConbin);
                    //结束每组
                    for (Int32 j = 0; j < intLenItemName; j++)
                    {
                        // Advancing stops when no position can move, that is when every index sits
                        // on its last ID, after the final combination has been added.
                        if (arrCurItem[j] + 1 < arrItemCount[j])
                        {
                            isExists = true;
                            arrCurItem[j]++;
                            for (Int32 k = 0; k < j; k++)
                            {
                                arrCurItem[k] = 0;
                            }
                            break;
                        }
                    }
                }
            }
            //整合重复项和非重复项
            if (p_lstDevItemConbin == null)
            {
                p_lstDevItemConbin = new List<List<String>>();
            }
            // With no repeated names, the single-ID list itself (the same instance, not a copy)
            // becomes the only combination. Otherwise it is inserted at the front of every
            // combination, so [1,4] and [2,5] give [1,4,2,5].
            if (p_lstDevItemConbin.Count <= 0)
            {
                p_lstDevItemConbin.Add(p_lstCheckItemID);
            }
            else
            {
                for (Int32 i = 0; i < p_lstDevItemConbin.Count; i++)
                {
                    p_lstDevItemConbin[i].InsertRange(0, p_lstCheckItemID);
                }
            }
        }

        /// <summary>
        /// 按仪器项目组合匹配申请单位
        /// </summary>
        /// <param name="p_strDeviceID">仪器ID</param>
        /// <param name="p_lstDevItemConbin">仪器项目组合</param>
        /// <param name="p_objAppUnitArr">返回匹配到的申请单位ID</param>
        internal void m_mthMatchApplyUnitMulti(String p_strDeviceID, List<List<String>> p_lstDevItemConbin, out clsLISAppUnitInfo_VO[] p_objAppUnitArr)
        {
            // Leaves the output null on a missing device ID or no combinations; otherwise it ends
            // with an array, empty when nothing matched.
            p_objAppUnitArr = null;
            if (String.IsNullOrEmpty(p_strDeviceID))
            {
                return;
            }
            if (p_lstDevItemConbin == null || p_lstDevItemConbin.Count <= 0)
            {
                return;
            }
            List<String> lstDevItem = null;
            clsLISAppUnitInfo_VO[] objAppUnitArr = null;
            List<clsLISAppUnitInfo_VO> lstAppUnit = new List<clsLISAppUnitInfo_VO>();
            // Each combination is matched independently; null or empty combinations are skipped.
            for (Int32 i = 0; i < p_lstDevItemConbin.Count; i++)
            {
                lstDevItem = p_lstDevItemConbin[i];
                if (lstDevItem == null || lstDevItem.Count <= 0)
                {
                    continue;
                }
                m_mthMatchApplyUnitSingle(p_strDeviceID, lstDevItem, out objAppUnitArr);
                if (objAppUnitArr != null && objAppUnitArr.Length > 0)
                {
                    //整合多个申请单位
                    Boolean binExistence = false;
                    // Units are merged by apply unit ID: the first occurrence is kept and later
                    // duplicates from other combinations are dropped, so the order follows first
                    // discovery.
                    foreach (clsLISAppUnitInfo_VO objTemp in objAppUnitArr)
                    {
                        binExistence = false;
                        foreach (clsLISAppUnitInfo_VO tempcontent in lstAppUnit)
                        {
                            if (tempcontent.m_strAPPLY_UNIT_ID_CHR == objTemp.m_strAPPLY_UNIT_ID_CHR)
                            {
                                binExistence = true;
                                break;
                            }
                        }
                        if (!binExistence)
                        {
                            lstAppUnit.Add(objTemp);
                        }
                    }
                    //整合End
                }
            }
            p_objAppUnitArr = lstAppUnit.ToArray();
        }


        /// <summary>
        /// 按仪器项目匹配申请单位
        /// </summary>
        /// <param name="p_strDeviceID">仪器ID</param>
        /// <param name="p_lstDevItem">仪器项目</param>
        /// <param name="p_objAppUnitArr">返回匹配到的申请单位ID</param>
        internal void m_mthMatchApplyUnitSingle(String p_strDeviceID, List<String> p_lstDevItem, out clsLISAppUnitInfo_VO[] p_objAppUnitArr)
        {
            p_objAppUnitArr = null;

            // Both the applyunit and unitdetail tables are needed; a missing one, or an empty
            // unitdetail, leaves the output null.
            if (this.m_dsApplyUnitInfo == null || this.m_dsApplyUnitInfo.Tables["applyunit"] == null)
            {
                return;
            }

            DataTable dtApplyItem = m_dsApplyUnitInfo.Tables["unitdetail"];
            if (dtApplyItem == null || dtApplyItem.Rows.Count <= 0)
            {
                return;
            }

            //过滤DataView
            DataView dvApply = new DataView(m_dsApplyUnitInfo.Tables["applyunit"], "deviceid_chr = '" + p_strDeviceID.Replace("'", "''") + "'",
                    "apply_unit_id_chr", DataViewRowState.CurrentRows);
            // Single quotes in the device ID are doubled above so it stays one string literal in
            // the RowFilter expression. No unit for the device leaves the output null.
            if (dvApply.Count <= 0)
            {
                return;
            }
            // When the device has exactly one unit, that unit is returned without looking at the
            // items at all.
            if (dvApply.Count == 1)
            {
                clsLISAppUnitInfo_VO objApplyUnitTemp = new clsLISAppUnitInfo_VO();
                objApplyUnitTemp.m_strAPPLY_UNIT_ID_CHR = dvApply[0]["apply_unit_id_chr"].ToString().Trim();
                objApplyUnitTemp.m_strAPPLY_UNIT_NAME_VCHR = dvApply[0]["apply_unit_name_vchr"].ToString().Trim();
                objApplyUnitTemp.m_strSampleTypeID = dvApply[0]["sample_type_id_chr"].ToString().Trim();
                p_objAppUnitArr = new clsLISAppUnitInfo_VO[] { objApplyUnitTemp };
                return;
            }
            else
            {
                //开始匹配
                DataView dvApplyItem = null;
                String strApplyUnitID = null;
                List<String> lstTempDevItem = new List<string>();
                // The rounds below consume a copy of the combination, so the caller's list is left
                // unchanged.
                lstTempDevItem.AddRange(p_lstDevItem.ToArray());
                clsMatchApplyUnitRace objMatchApplyUnit = null;
                List<clsMatchApplyUnitRace> lstMatchRace = new List<clsMatchApplyUnitRace>();
                clsLISAppUnitInfo_VO objTempApplyUnit = null;
                List<clsLISAppUnitInfo_VO> lstAppUnit = new List<clsLISAppUnitInfo_VO>();

                // Greedy rounds: each round scores every unit against the items still unmatched,
                // takes the best one and removes its matched items. A chosen unit always matched
                // at least one remaining item, so the list shrinks each round and the loop ends.
                // It also stops when no unit matches any remaining item, and those items stay
                // uncovered.
                while (lstTempDevItem.Count > 0)
                {
                    objMatchApplyUnit = null;
                    lstMatchRace.Clear();
                    foreach (DataRowView drvApply in dvApply)
                    {
                        strApplyUnitID = drvApply["apply_unit_id_chr"].ToString().Trim();
                        if (String.IsNullOrEmpty(strApplyUnitID))
                        {
                            continue;
                        }
                        // Each unit's detail rows are selected by its ID, quoted the same way.
                        // Units with a blank ID or no detail rows take no part in the round.
                        dvApplyItem = new DataView(dtApplyItem, "apply_unit_id_chr = '" + strApplyUnitID.Replace("'", "''") + "'",
                            "", DataViewRowState.CurrentRows);
                        if (dvApplyItem.Count <= 0)
                        {
                            continue;
                        }
                        // A unit that matches none of the remaining items yields null and is not a
                        // candidate in this round.
                        m_mthMatchApplyUnit(drvApply, dvApplyItem, lstTempDevItem, out objMatchApplyUnit);

                        if (objMatchApplyUnit != null)
                        {
                            lstMatchRace.Add(objMatchApplyUnit);
                        }
                    }

                    objMatchApplyUnit = null;
                    // m_objGetMaxMatchApplyRace prunes lstMatchRace in place; that is harmless
                    // because the list is cleared at the start of each round.
                    objMatchApplyUnit = m_objGetMaxMatchApplyRace(lstMatchRace);
                    if (objMatchApplyUnit == null)
                    {
                        break;
                    }
                    else
                    {
                        objTempApplyUnit = new clsLISAppUnitInfo_VO();
                        objTempApplyUnit.m_strAPPLY_UNIT_ID_CHR = objMatchApplyUnit.m_strApplyUnitID;
                        objTempApplyUnit.m_strAPPLY_UNIT_NAME_VCHR = objMatchApplyUnit.m_strApplyUnitName;
                        objTempApplyUnit.m_strSampleTypeID = objMatchApplyUnit.m_strSampleTypeID;
                        lstAppUnit.Add(objTempApplyUnit);

                        //已匹配的需要执行的仪器项
                        if (objMatchApplyUnit.m_lstMatchApplyItem == null || objMatchApplyUnit.m_lstMatchApplyItem.Count <= 0)
                        {
                            break;
                        }
                        else
                        {
                            foreach (String strDevItemID in objMatchApplyUnit.m_lstMatchApplyItem)
                            {
                                lstTempDevItem.Remove(strDevItemID);
                            }
                        }
                    }
                }
                // Units are returned in the order they were picked.
                p_objAppUnitArr = lstAppUnit.ToArray();
            }
        }

        /// <summary>
        /// 匹配申请单位
        /// </summary>
        /// <param name="p_drvApply">申请单位</param>
        /// <param name="p_dvApplyItem">申请项目列表</param>
        /// <param name="p_lstDevItemConbin">仪器结果列表</param>
        /// <param name="p_objApplyMatchRace">申请单位匹配情况</param>
        internal void m_mthMatchApplyUnit(
            DataRowView p_drvApply, DataView p_dvApplyItem, List<String> p_lstDevItemConbin,
            out clsMatchApplyUnitRace p_objApplyMatchRace)
        {
            // The result stays null when any input is empty or when no item of the list appears
            // among the unit's detail rows.
            p_objApplyMatchRace = null;
            if (p_drvApply == null || p_dvApplyItem == null || p_dvApplyItem.Count <= 0 ||
                p_lstDevItemConbin == null || p_lstDevItemConbin.Count <= 0)
            {
                return;
            }

            String strTempItemID = null;
            List<String> lstMatchItem = new List<string>();
            // Each device item is counted at most once per unit, because the inner loop stops at
            // the first detail row with the same check item ID.
            foreach (String strDevItemID in p_lstDevItemConbin)
            {
                foreach (DataRowView drvTemp in p_dvApplyItem)
                {
                    strTempItemID = drvTemp["check_item_id_chr"].ToString().Trim();
                    if (strTempItemID == strDevItemID)
                    {
                        lstMatchItem.Add(strTempItemID);
                        break;
                    }
                }
            }
            //找到匹配过的申请单位
            if (lstMatchItem.Count > 0)
            {
                p_objApplyMatchRace = new clsMatchApplyUnitRace();
                p_objApplyMatchRace.m_strApplyUnitID = p_drvApply["apply_unit_id_chr"].ToString().Trim();
                p_objApplyMatchRace.m_strApplyUnitName = p_drvApply["apply_unit_name_vchr"].ToString().Trim();
                p_objApplyMatchRace.m_strIsDefault = p_drvApply["isdefault_chr"].ToString().Trim();
                p_objApplyMatchRace.m_strSampleTypeID = p_drvApply["sample_type_id_chr"].ToString().Trim();
                p_objApplyMatchRace.m_lstMatchApplyItem = lstMatchItem;
                p_objApplyMatchRace.m_intApplyItemCount = p_dvApplyItem.Count;
                p_objApplyMatchRace.m_intMatchItemCount = lstMatchItem.Count;
                // The division is on integers, so the percentage is truncated before it is stored
                // as a double: 2 matched of 3 unit items gives 66, not 66.67.
                p_objApplyMatchRace.m_dblMatchRace = (p_objApplyMatchRace.m_intMatchItemCount * 100) / p_objApplyMatchRace.m_intApplyItemCount;
            }
        }

        /// <summary>
        /// 获得所有匹配项目中对应态高的对象
        /// </summary>
        /// <param name="p_lstMatchRace">所有申请单位匹配的信息</param>
        /// <returns>匹配度最祥的申请单位</returns>
        internal clsMatchApplyUnitRace m_objGetMaxMatchApplyRace(List<clsMatchApplyUnitRace> p_lstMatchRace)
        {
            // A null or empty list gives null.
            if (p_lstMatchRace == null || p_lstMatchRace.Count <= 0)
            {
                return null;
            }
            Int32 intMatchCount = 0;
            //获得最大匹配项
            foreach (clsMatchApplyUnitRace tempRace in p_lstMatchRace)
            {
                // Step one finds the highest matched-item count; every entry with a lower count is
                // then removed from the caller's list in place.
                if (intMatchCount < tempRace.m_intMatchItemCount)
                {
                    intMatchCount = tempRace.m_intMatchItemCount;
                }
            }

            Int32 intRemoveindex = 0;
            //删除小于最大匹配项数的对象
            while (intRemoveindex < p_lstMatchRace.Count)
            {
                if (p_lstMatchRace[intRemoveindex].m_intMatchItemCount < intMatchCount)
                {
                    p_lstMatchRace.RemoveAt(intRemoveindex);
                }
                else
                {
                    intRemoveindex++;
                }
            }
            // Pruning keeps every entry whose count equals the maximum, so a non-empty list stays
            // non-empty.
            if (p_lstMatchRace.Count <= 0)
            {
                return null;
            }
            else if (p_lstMatchRace.Count == 1)
            {
                return p_lstMatchRace[0];
            }
            else
            {
                // Among entries tied on matched count, the highest percentage wins, which means
                // the unit with the fewest items overall. If both match 2, a 2-item unit scores
                // 100 and a 4-item unit scores 50, so the 2-item unit is chosen. Ties on
                // percentage keep the earliest entry, because the comparison is strict and
                // intIndex starts at 0.
                Double dblMacthRace = 0;
                int intIndex = 0;
                for (Int32 i = 0; i < p_lstMatchRace.Count; i++)
                {
                    if (p_lstMatchRace[i].m_dblMatchRace > dblMacthRace)
                    {
                        dblMacthRace = p_lstMatchRace[i].m_dblMatchRace;
                        intIndex = i;
                    }
                }
                if (intIndex < p_lstMatchRace.Count)
                {
                    return p_lstMatchRace[intIndex];
                }
                return p_lstMatchRace[0];
            }
        }
        #endregion
    }
}
