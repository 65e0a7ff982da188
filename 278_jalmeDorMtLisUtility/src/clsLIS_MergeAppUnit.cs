/*
 * Validates a lab request and then splits its requested items into samples and, within each
 * sample, into request forms. m_blnCheckApplInfo checks the request header and each item, and
 * builds a list of the valid items that have an executing department.
 * m_lngAllSingleByUnitPropertyAndReportID drives the grouping in three steps. First it fills
 * report data into the items and keeps one item per apply unit ID. Then it groups those items by
 * sample-collection property rows with m_lngMergeBySampleProperty. Finally it splits each group
 * with m_lngMergeByApplProperty, using rows flagged in appl_flag_num plus the report group. Both
 * merge methods run the same greedy seed-matching pass over one property DataTable, and
 * m_lngSetAppTestItem writes its data into the passed item objects themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using jalmeDor;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Mt.Lis.Utility
{
    /// <summary>
    /// 描述：合并申请单元的相关类
    /// 版本:V1.0.5.2012.0813
    /// </summary>
    public class clsLIS_MergeAppUnit
    {
        #region public

        #region 将申请单元组合成单样本合并项目

        /// <summary>
        /// 判断申请单抽取的信息是否符合要求
        /// </summary>
        /// <param name="p_objAppMainInfo"></param>
        /// <param name="p_objAppItemArr"></param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        public bool m_blnCheckApplInfo(
            clsLisInfAppInfo_VO p_objAppMainInfo,
            clsLIsInfApplyItem_VO[] p_objAppItemArr,
            out string p_strErrorMsg,
            out List<clsLIsInfApplyItem_VO> p_objNewItemArr)
        {
            // The error message starts empty. For item failures it collects one line per failed
            // check, and each line begins with a line break.
            p_strErrorMsg = string.Empty;
            bool blnRes = true;
            // The filtered list is created before any check, so callers get an empty list rather
            // than null when validation fails early.
            p_objNewItemArr = new List<clsLIsInfApplyItem_VO>();

            // Header checks return at the first failure, so at most one header message is ever
            // reported.
            if (p_objAppMainInfo == null)
            {
                blnRes = false;
                p_strErrorMsg = "申请单信息为空！";
                return blnRes;
            }

            // The patient ID and birth date only have to be non-empty; their format is not checked
            // here.
            if (string.IsNullOrEmpty(p_objAppMainInfo.m_strPATIENTID))
            {
                blnRes = false;
                p_strErrorMsg = "病人的维一编号为空！";
                return blnRes;
            }

            if (string.IsNullOrEmpty(p_objAppMainInfo.m_strBirthDate))
            {
                blnRes = false;
                p_strErrorMsg = "病人出生日期无效！";
                return blnRes;
            }

            // A null or empty item array fails, so the loop below always has at least one item.
            if (p_objAppItemArr == null || p_objAppItemArr.Length == 0)
            {
                blnRes = false;
                p_strErrorMsg = "申请项目为空！";
                return blnRes;
            }
            clsLIsInfApplyItem_VO itemInfo = null;

            // Each item goes through all three checks before the loop decides whether to stop, so
            // the message can hold up to three lines for the failing item. Example: an item with
            // an empty m_strORDERDICID_CHR and an empty apply unit ID adds two lines, and then the
            // loop breaks.
            for (int i = 0, len = p_objAppItemArr.Length; i < len; i++)
            {
                itemInfo = p_objAppItemArr[i];
                // An item counts as invalid when either m_strORDERDICID_CHR or m_strHjalririaID is
                // empty.
                if (string.IsNullOrEmpty(itemInfo.m_strORDERDICID_CHR) || string.IsNullOrEmpty(itemInfo.m_strHjalririaID))
                {
                    blnRes = false;
                    p_strErrorMsg += "\r\n" + itemInfo.m_strItemName + ":申请项目无效！";
                }

                // A missing apply unit ID is reported on its own line; the grouping methods in
                // this class key every lookup on this ID.
                if (string.IsNullOrEmpty(itemInfo.m_strAPPLY_UNIT_ID_CHR))
                {
                    blnRes = false;
                    p_strErrorMsg += "\r\n" + itemInfo.m_strItemName + ":申请单元维护不正确或申请单元已停用作废！";
                }
                // The sample-type status lookup only runs when a sample type ID is present. An
                // empty ID is reported without calling the service.
                if (string.IsNullOrEmpty(itemInfo.m_strSampleTypeID))
                {
                    blnRes = false;
                    p_strErrorMsg += "\r\n" + itemInfo.m_strItemName + ":样本类型维护不正确或样本类型已停用作废！";
                }
                else
                {
                    // A new query service object is created for each item whose sample type is
                    // set.
                    clsLisInterfacePubQuery_Serv objLocalSrv = new clsLisInterfacePubQuery_Serv();
                    bool blnRet = false;
                    // The lookup is scoped by the item's m_strHjalririaID. If the service reports
                    // false, the sample type is treated as unusable and the same message as for a
                    // missing type is added.
                    objLocalSrv.lngGetSampleStatusInfo(itemInfo.m_strSampleTypeID, out blnRet, itemInfo.m_strHjalririaID);
                    if (blnRet == false)
                    {
                        blnRes = false;
                        p_strErrorMsg += "\r\n" + itemInfo.m_strItemName + ":样本类型维护不正确或样本类型已停用作废！";
                    }
                }

                // Validation stops at the first item with any failure. Items after it are neither
                // checked nor added to p_objNewItemArr, and blnRes stays false because it is never
                // reset.
                if (!blnRes) break;

                // A valid item without an executing department is not an error; it is just left
                // out of p_objNewItemArr. Example: three valid items where one has an empty
                // m_strExecDeptID give true and a list of two.
                if (!string.IsNullOrEmpty(itemInfo.m_strExecDeptID)) 
                    p_objNewItemArr.Add(itemInfo);
            }

            // true means every item passed. p_objNewItemArr then holds those items that have an
            // executing department, possibly none.
            return blnRes;
        }
        /// <summary>
        /// 如果一个申请单中有三个项目，且三个项目两两合做，则会产生三对由两个申请单元组成的个合做对信息
        /// 这时，后续处理中会解析成合做对1、合作对2，最后会出现重复的合作信息，会造成多余的样本产生。
        /// 这时就需要判断，如果三个项目能做成一个样本才做该操作。否则不做。【就像多管只需要一管样本一样】
        /// </summary>
        /// <param name="p_objAppItemArr"></param>
        /// <param name="p_dtProperty"></param>
        /// <param name="p_lstSampleArr"></param>
        /// <returns></returns>
        public long m_lngAllSingleByUnitPropertyAndReportID(clsLIsInfApplyItem_VO[] p_objAppItemArr,
             DataTable p_dtProperty,
             DataTable p_dtReportID,
            out List<clsLISInfSampleItemUnit_VO> p_lstSampleArr)
        {
            // p_lstSampleArr stays null when there are no items, and the method returns 0 in that
            // case.
            p_lstSampleArr = null;
            long lngRes = 0;
            if (p_objAppItemArr == null || p_objAppItemArr.Length == 0)
                return lngRes;

            //进行报告ID判断
            lngRes = m_lngSetAppTestItem(ref p_objAppItemArr, p_dtReportID);
            //去除重复的申请项目。（为了进行单样本判断。）
            Dictionary<string, clsLIsInfApplyItem_VO> dicNoRepeat = null;
            // Deduplication runs after the report data is filled in. The item that is kept
            // therefore already carries its report group, unit name and sample type.
            lngRes = m_lngGetNoRepeatTestItem(p_objAppItemArr, out dicNoRepeat);

            // If there is nothing to group, the method returns 0 and p_lstSampleArr stays null.
            if (dicNoRepeat == null || dicNoRepeat.Count <= 0) return 0;

            #region 取消原来的组单方式，不做单样本处理
            // Without property rows, each unique item becomes its own sample holding one request
            // form with just that item, and the return is 1 from the deduplication step. Example:
            // items for units U1, U2 and U1 give two samples, with the later U1 item replacing the
            // earlier one.
            if (p_dtProperty == null || p_dtProperty.Rows.Count <= 0)
            {
                clsLISInfSampleItemUnit_VO objSampleUnit = null;
                clsLISInfApplItemUnit_VO objApplUnit = null;
                p_lstSampleArr = new List<clsLISInfSampleItemUnit_VO>();
                // Both the sample and its single form copy the item's executing department and
                // m_strHjalririaID.
                foreach (clsLIsInfApplyItem_VO objApplTestItem in dicNoRepeat.Values)
                {
                    objSampleUnit = new clsLISInfSampleItemUnit_VO();
                    objSampleUnit.m_lstSampleUnit = new List<clsLIsInfApplyItem_VO>();
                    objSampleUnit.m_lstSampleUnit.Add(objApplTestItem);
                    objSampleUnit.m_strHjalririaID = objApplTestItem.m_strHjalririaID;
                    objSampleUnit.m_strExecDeptID = objApplTestItem.m_strExecDeptID;
                    objSampleUnit.m_lstApplArr = new List<clsLISInfApplItemUnit_VO>();
                    objApplUnit = new clsLISInfApplItemUnit_VO();
                    objApplUnit.m_lstApplUnit = new List<clsLIsInfApplyItem_VO>();
                    objApplUnit.m_strExecDeptID = objApplTestItem.m_strExecDeptID;
                    objApplUnit.m_strHjalririaID = objApplTestItem.m_strHjalririaID;
                    objApplUnit.m_lstApplUnit.Add(objApplTestItem);
                    objSampleUnit.m_lstApplArr.Add(objApplUnit);
                    p_lstSampleArr.Add(objSampleUnit);
                }
                return lngRes;
            }
            #endregion
            //进行组单判断

            clsLIsInfApplyItem_VO[] strAppNoRepeat = new clsLIsInfApplyItem_VO[dicNoRepeat.Values.Count];
            // The unique items are copied into an array because the merge methods take arrays.
            // strAppNoRepeat[0] is also the item that the logging checks below test.
            dicNoRepeat.Values.CopyTo(strAppNoRepeat, 0);
            //首先根据样本属性组单
            List<List<clsLIsInfApplyItem_VO>> lstAllSingleSample = null;
            // First pass: items whose sample-collection properties agree share one sample. With
            // property rows present and at least one item, this always fills lstAllSingleSample
            // with at least one group.
            lngRes = m_lngMergeBySampleProperty(strAppNoRepeat, p_dtProperty,
                out lstAllSingleSample);

            // The log text builds up in SB while the groups are produced, and it is written once
            // after all samples are built.
            clsLogText objLog = new clsLogText();
            StringBuilder SB = new StringBuilder();
            StringBuilder sbTestUnit;
            // Grouping details are collected only when the first item's hjalriria ID is one of
            // these two values. For other hjalririas SB stays empty but is still written at the
            // end.
            if (strAppNoRepeat[0].m_strHjalririaID == "0000912" || strAppNoRepeat[0].m_strHjalririaID == "0000572")
            {
                // The first log block lists each sample group, with its item names joined by 、.
                int intSampleCount = lstAllSingleSample.Count;
                SB.Append("分单：\r\n");
                SB.Append("样本分单：" + intSampleCount.ToString() + "个\r\n");
                int intNum = 1;
                foreach (List<clsLIsInfApplyItem_VO> clsLIsInfApply in lstAllSingleSample)
                {
                    SB.Append("样本：" + intNum.ToString() + "\r\n");
                    sbTestUnit = new StringBuilder();
                    foreach (clsLIsInfApplyItem_VO tempTestApply in clsLIsInfApply)
                    {
                        sbTestUnit.Append(tempTestApply.m_strItemName);
                        sbTestUnit.Append("、");
                    }
                    // This drops the trailing separator; the length check skips the removal for an
                    // empty group.
                    if (sbTestUnit.Length > 0)
                        sbTestUnit.Remove(sbTestUnit.Length - 1, 1);
                    SB.Append("申请单元有：------" + sbTestUnit.ToString() + "\r\n");
                    intNum = intNum + 1;
                }

                SB.Append("属性和报告分单：\r\n");
            }
            // The output list is created here even if no sample groups follow, so the caller gets
            // an empty list rather than null.
            p_lstSampleArr = new List<clsLISInfSampleItemUnit_VO>();
            if (lstAllSingleSample != null && lstAllSingleSample.Count > 0)
            {
                clsLISInfSampleItemUnit_VO objSampleUnit = null;
                clsLISInfApplItemUnit_VO objAppUnit = null;
                List<clsLISInfApplItemUnit_VO> lstAppUnit = null;
                clsLIsInfApplyItem_VO[] strOneSample = null;
                // Each sample group is split into request forms. Samples and forms keep the order
                // in which the merge methods produced them.
                for (int i = 0, len = lstAllSingleSample.Count; i < len; i++)
                {
                    if (strAppNoRepeat[0].m_strHjalririaID == "0000912" || strAppNoRepeat[0].m_strHjalririaID == "0000572")
                        SB.Append("样本：" + (i + 1).ToString() + "\r\n");
                    lstAppUnit = null;
                    // strOneSample serves twice: as the input of the second pass and as the full
                    // item list stored on the sample.
                    strOneSample = lstAllSingleSample[i].ToArray();
                    List<List<clsLIsInfApplyItem_VO>> lstAllSingleReport = null;
                    //将每一单样本再组单
                    lngRes = m_lngMergeByApplProperty(
                        strOneSample,
                        p_dtProperty,
                        p_dtReportID,
                        out lstAllSingleReport);

                    // The second log block lists, under each sample number, the forms built for
                    // that sample.
                    if (strAppNoRepeat[0].m_strHjalririaID == "0000912" || strAppNoRepeat[0].m_strHjalririaID == "0000572")
                    {
                        foreach (List<clsLIsInfApplyItem_VO> clsLIsInfApply in lstAllSingleReport)
                        {
                            sbTestUnit = new StringBuilder();
                            foreach (clsLIsInfApplyItem_VO tempTestApply in clsLIsInfApply)
                            {
                                sbTestUnit.Append(tempTestApply.m_strItemName);
                                sbTestUnit.Append("、");
                            }
                            if (sbTestUnit.Length > 0)
                                sbTestUnit.Remove(sbTestUnit.Length - 1, 1);
                            SB.Append("申请单：------(" + sbTestUnit.ToString() + ")\r\n");
                        }
                    }
                    // Forms are built only when the second pass returned a positive code. For any
                    // sample group with property rows present, m_lngMergeByApplProperty returns 1,
                    // including a one-item group.
                    if (lngRes > 0 && lstAllSingleReport != null && lstAllSingleReport.Count > 0)
                    {
                        lstAppUnit = new List<clsLISInfApplItemUnit_VO>();
                        for (int k = 0; k < lstAllSingleReport.Count; k++)
                        {
                            // Null or empty groups are skipped, so each form always has a first
                            // item to copy its department and m_strHjalririaID from.
                            if (lstAllSingleReport[k] != null && lstAllSingleReport[k].Count > 0)
                            {
                                objAppUnit = new clsLISInfApplItemUnit_VO();
                                objAppUnit.m_lstApplUnit = lstAllSingleReport[k];
                                // A request form takes its executing department and hjalriria from
                                // its first item.
                                objAppUnit.m_strExecDeptID = lstAllSingleReport[k][0].m_strExecDeptID;
                                objAppUnit.m_strHjalririaID = lstAllSingleReport[k][0].m_strHjalririaID;
                                lstAppUnit.Add(objAppUnit);
                            }
                        }
                    }
                    // Each sample keeps all of its items in m_lstSampleUnit and its request forms
                    // in m_lstApplArr.
                    objSampleUnit = new clsLISInfSampleItemUnit_VO();
                    objSampleUnit.m_lstSampleUnit = new List<clsLIsInfApplyItem_VO>();
                    objSampleUnit.m_lstSampleUnit.AddRange(strOneSample);
                    objSampleUnit.m_lstApplArr = lstAppUnit;
                    // The sample's department and hjalriria come from its first request form.
                    objSampleUnit.m_strExecDeptID = lstAppUnit[0].m_strExecDeptID;
                    objSampleUnit.m_strHjalririaID = lstAppUnit[0].m_strHjalririaID;
                    p_lstSampleArr.Add(objSampleUnit);
                }
                // The log is written only when at least one sample group exists.
                objLog.Log2FileWarn(SB.ToString());
            }
            // The result is the code from the last m_lngMergeByApplProperty call, which is 1 for
            // normal grouping.
            return lngRes;
        }
        #endregion

        #region 根据属性判断是否组单
        /// <summary>
        /// 根据样本采集属性组合成单样本项目
        /// </summary>
        /// <param name="p_strAppTestUnitArr"></param>
        /// <param name="p_lstAllSingleAppl"></param>
        /// <returns></returns>
        public long m_lngMergeBySampleProperty(
            clsLIsInfApplyItem_VO[] p_strAppTestUnitArr,
            DataTable p_dtProperty,
            out List<List<clsLIsInfApplyItem_VO>> p_lstAllSingleSample)
        {
            // The output stays null only for a null or empty input array.
            p_lstAllSingleSample = null;
            long lngRes = 0;

            if (p_strAppTestUnitArr == null || p_strAppTestUnitArr.Length == 0)
                return lngRes;

            //如果属性表为空，则无需组合。
            if (p_dtProperty == null || p_dtProperty.Rows.Count <= 0)
            {
                // Without property rows, every item is its own group, and the method returns 0
                // even though the list is filled.
                List<clsLIsInfApplyItem_VO> arr = null;
                p_lstAllSingleSample = new List<List<clsLIsInfApplyItem_VO>>();
                for (int i = 0; i < p_strAppTestUnitArr.Length; i++)
                {
                    arr = new List<clsLIsInfApplyItem_VO>();
                    arr.Add(p_strAppTestUnitArr[i]);
                    p_lstAllSingleSample.Add(arr);
                }
                return lngRes;
            }

            // A single item forms one group with return code 1, and no property lookup is needed.
            if (p_strAppTestUnitArr.Length == 1)
            {
                List<clsLIsInfApplyItem_VO> lstOne = new List<clsLIsInfApplyItem_VO>();
                lstOne.AddRange(p_strAppTestUnitArr);
                p_lstAllSingleSample = new List<List<clsLIsInfApplyItem_VO>>();
                p_lstAllSingleSample.Add(lstOne);
                lngRes = 1;
                return lngRes;
            }

            //记数器
            int intFlagRow = 0;

            // The loop below groups greedily. It takes the first remaining item as the seed and
            // moves every remaining item whose flagged properties match the seed's into its group,
            // then repeats with whatever is left. Candidates are always compared with the seed,
            // never with items already added.
            DataRow[] dr = null;
            DataRow[] dr1 = null;
            string strFilter = null;
            string strAppTestUnitID = null;
            string strAppTestUnitID2 = null;
            string strPropertyID = null;      //添加属性后，多施加了一个属性判断；为了减少修改，固保持了名称一致；
            string strValueID = null;

            clsLIsInfApplyItem_VO objInfApplyItem = null;
            clsLIsInfApplyItem_VO objInfApplyItem2 = null;

            // The method works on a copy, so the caller's array is left untouched while grouped
            // items are removed.
            List<clsLIsInfApplyItem_VO> lstCopyAppUnitArr = new List<clsLIsInfApplyItem_VO>();
            lstCopyAppUnitArr.AddRange(p_strAppTestUnitArr);
            List<clsLIsInfApplyItem_VO> lstSingelAppTest = null;
            p_lstAllSingleSample = new List<List<clsLIsInfApplyItem_VO>>();
            // Each pass removes at least the seed, so the loop ends after at most as many passes
            // as there are items.
            while (lstCopyAppUnitArr.Count > 0)
            {
                lstSingelAppTest = null;
                objInfApplyItem = lstCopyAppUnitArr[0];
                strAppTestUnitID = lstCopyAppUnitArr[0].m_strAPPLY_UNIT_ID_CHR;
                //单样本标志只会出现在采集属性中
                strFilter = "apply_unit_id_chr = '" + strAppTestUnitID + "' and sample_flag_num = '1'";
                // Only rows with sample_flag_num '1' for the seed's unit count. The sort order
                // only changes the order of values inside each list, and the match test does not
                // depend on that order.
                dr = p_dtProperty.Select(strFilter, "priority_num, unit_property_id_chr");
                // A seed with no flagged rows forms a group of one, and no other item is compared
                // with it.
                if (dr == null || dr.Length == 0)
                {
                    intFlagRow = 0;
                    if (lstSingelAppTest == null)
                        lstSingelAppTest = new List<clsLIsInfApplyItem_VO>();
                    lstSingelAppTest.Add(objInfApplyItem);
                    p_lstAllSingleSample.Add(lstSingelAppTest);
                    lstCopyAppUnitArr.Remove(objInfApplyItem);
                    continue;
                }
                else
                {
                    intFlagRow = dr.Length;

                    // Seed rows are collected as a map from property ID to a list of value IDs.
                    // Rows that repeat a property ID add more allowed values to its list.
                    Dictionary<string, List<string>> dicAppTestUnitOne = new Dictionary<string, List<string>>();
                    for (int i = 0; i < dr.Length; i++)
                    {
                        strPropertyID = dr[i]["unit_property_id_chr"].ToString().Trim();
                        strValueID = dr[i]["value_id_chr"].ToString().Trim();
                        if (dicAppTestUnitOne.ContainsKey(strPropertyID))
                        {
                            dicAppTestUnitOne[strPropertyID].Add(strValueID);
                        }
                        else
                        {
                            List<string> tempVal = new List<string>();
                            tempVal.Add(strValueID);
                            dicAppTestUnitOne.Add(strPropertyID, tempVal);
                        }
                    }
                    lstSingelAppTest = new List<clsLIsInfApplyItem_VO>();
                    lstSingelAppTest.Add(objInfApplyItem);
                    lstCopyAppUnitArr.Remove(objInfApplyItem);
                    // Candidates are compared in list order. The index stays correct after a
                    // removal because the match branch steps i back.
                    for (int i = 0; i < lstCopyAppUnitArr.Count; i++)
                    {
                        objInfApplyItem2 = lstCopyAppUnitArr[i];
                        strAppTestUnitID2 = objInfApplyItem2.m_strAPPLY_UNIT_ID_CHR;
                        // A candidate with no flagged rows yields an empty dictionary. Its count
                        // can never equal that of a seed with rows, so it waits for a later pass.
                        dr1 = p_dtProperty.Select("apply_unit_id_chr = '" + strAppTestUnitID2 + "' and sample_flag_num = '1'");
                        Dictionary<string, List<string>> dicAppTestUnitTwo = new Dictionary<string, List<string>>();
                        for (int j = 0; j < dr1.Length; j++)
                        {
                            strPropertyID = dr1[j]["unit_property_id_chr"].ToString().Trim();
                            strValueID = dr1[j]["value_id_chr"].ToString().Trim();
                            if (dicAppTestUnitTwo.ContainsKey(strPropertyID))
                            {
                                dicAppTestUnitTwo[strPropertyID].Add(strValueID);
                            }
                            else
                            {
                                List<string> tempVal = new List<string>();
                                tempVal.Add(strValueID);
                                dicAppTestUnitTwo.Add(strPropertyID, tempVal);
                            }
                        }
                        bool blnFlag = true;
                        // Matching rule: both sides have the same number of property IDs, every
                        // seed property ID exists on the candidate, and for each one the two value
                        // lists share at least one value. Example: seed {P1:[V1,V2]} matches
                        // {P1:[V2]}, but not {P1:[V3]} or {P1:[V1],P2:[V4]}.
                        if (dicAppTestUnitOne.Count != dicAppTestUnitTwo.Count)
                        {
                            blnFlag = false;
                        }
                        else
                        {
                            foreach (string strKeyItem in dicAppTestUnitOne.Keys)
                            {
                                if (dicAppTestUnitTwo.ContainsKey(strKeyItem))
                                {
                                    //单样本项目容器相同的才能合并
                                    bool blnContain = false;
                                    List<string> lstOneValue = dicAppTestUnitOne[strKeyItem];
                                    // One shared value is enough; the two lists do not have to be
                                    // equal.
                                    foreach (string strTwoItem in dicAppTestUnitTwo[strKeyItem])
                                    {
                                        if (lstOneValue.Contains(strTwoItem))
                                        {
                                            blnContain = true;
                                            break;
                                        }
                                    }
                                    if (!blnContain)
                                    {
                                        blnFlag = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    blnFlag = false;
                                    break;
                                }
                            }
                        }
                        if (blnFlag)
                        {
                            lstSingelAppTest.Add(objInfApplyItem2);
                            lstCopyAppUnitArr.Remove(objInfApplyItem2);
                            // Removing the candidate shifts later items down by one. Stepping i
                            // back makes the next iteration read the item that moved into this
                            // slot.
                            --i;
                        }
                    }
                    // The group is stored with the seed first, followed by the matched candidates
                    // in their list order.
                    p_lstAllSingleSample.Add(lstSingelAppTest);
                }
            }
            // The code 1 reports that grouping ran against property rows.
            lngRes = 1;

            return lngRes;
        }
        /// <summary>
        /// Splits one sample's items into request-form groups with the same greedy seed matching as
        /// m_lngMergeBySampleProperty, but on rows with appl_flag_num '1'. When p_dtReportID has
        /// rows, it also requires equal report group IDs. It returns 0 for empty input or an empty
        /// property table, and 1 otherwise.
        /// </summary>
        public long m_lngMergeByApplProperty(
            clsLIsInfApplyItem_VO[] p_objAppTestUnitArr,
            DataTable p_dtProperty,
            DataTable p_dtReportID,
            out List<List<clsLIsInfApplyItem_VO>> p_lstAllSingleAppl)
        {
            p_lstAllSingleAppl = null;
            long lngRes = 0;

            if (p_objAppTestUnitArr == null || p_objAppTestUnitArr.Length == 0)
                return lngRes;

            //如果属性表为空，则无需组合。
            if (p_dtProperty == null || p_dtProperty.Rows.Count <= 0)
            {
                // With no property rows, it builds one form per item and returns 0.
                List<clsLIsInfApplyItem_VO> arr = null;
                p_lstAllSingleAppl = new List<List<clsLIsInfApplyItem_VO>>();
                for (int i = 0; i < p_objAppTestUnitArr.Length; i++)
                {
                    arr = new List<clsLIsInfApplyItem_VO>();
                    arr.Add(p_objAppTestUnitArr[i]);
                    p_lstAllSingleAppl.Add(arr);
                }
                return lngRes;
            }

            // A single item becomes a single form with return code 1, so a one-item sample always
            // gets one form.
            if (p_objAppTestUnitArr.Length == 1)
            {
                List<clsLIsInfApplyItem_VO> lstOne = new List<clsLIsInfApplyItem_VO>();
                lstOne.AddRange(p_objAppTestUnitArr);
                p_lstAllSingleAppl = new List<List<clsLIsInfApplyItem_VO>>();
                p_lstAllSingleAppl.Add(lstOne);
                lngRes = 1;
                return lngRes;
            }

            //记数器
            int intFlagRow = 0;

            DataRow[] dr = null;
            DataRow[] dr1 = null;
            string strFilter = null;
            string strAppTestUnitID = null;
            string strAppTestUnitID2 = null;
            string strPropertyID = null;      //添加属性后，多施加了一个属性判断；为了减少修改，固保持了名称一致；
            string strValueID = null;

            List<clsLIsInfApplyItem_VO> lstCopyAppUnitArr = new List<clsLIsInfApplyItem_VO>();
            lstCopyAppUnitArr.AddRange(p_objAppTestUnitArr);
            List<clsLIsInfApplyItem_VO> lstSingelAppTest = null;
            clsLIsInfApplyItem_VO objInfApplyItem = null;
            clsLIsInfApplyItem_VO objInfApplyItem2 = null;
            p_lstAllSingleAppl = new List<List<clsLIsInfApplyItem_VO>>();
            // This is the same greedy loop as the sample pass: the first remaining item is the
            // seed, and matched candidates join its form and leave the list.
            while (lstCopyAppUnitArr.Count > 0)
            {
                lstSingelAppTest = null;
                objInfApplyItem = lstCopyAppUnitArr[0];
                strAppTestUnitID = lstCopyAppUnitArr[0].m_strAPPLY_UNIT_ID_CHR;
                //只有合做属性，且主属性为1的才需要合做。
                //属性属性中的项目都是相同类型的。但依然判断一次
                strFilter = "apply_unit_id_chr = '" + strAppTestUnitID + "' and appl_flag_num = '1'";
                // Only rows with appl_flag_num '1' take part; a seed without such rows becomes a
                // form on its own.
                dr = p_dtProperty.Select(strFilter, "priority_num, unit_property_id_chr");
                if (dr == null || dr.Length == 0)
                {
                    intFlagRow = 0;
                    if (lstSingelAppTest == null)
                        lstSingelAppTest = new List<clsLIsInfApplyItem_VO>();
                    lstSingelAppTest.Add(objInfApplyItem);
                    p_lstAllSingleAppl.Add(lstSingelAppTest);
                    lstCopyAppUnitArr.Remove(objInfApplyItem);
                    continue;
                }
                else
                {
                    intFlagRow = dr.Length;

                    // Builds the same property ID to value list map as the sample pass.
                    Dictionary<string, List<string>> dicAppTestUnitOne = new Dictionary<string, List<string>>();
                    for (int i = 0; i < dr.Length; i++)
                    {
                        strPropertyID = dr[i]["unit_property_id_chr"].ToString().Trim();
                        strValueID = dr[i]["value_id_chr"].ToString().Trim();
                        if (dicAppTestUnitOne.ContainsKey(strPropertyID))
                        {
                            dicAppTestUnitOne[strPropertyID].Add(strValueID);
                        }
                        else
                        {
                            List<string> tempVal = new List<string>();
                            tempVal.Add(strValueID);
                            dicAppTestUnitOne.Add(strPropertyID, tempVal);
                        }
                    }
                    lstSingelAppTest = new List<clsLIsInfApplyItem_VO>();
                    lstSingelAppTest.Add(objInfApplyItem);
                    lstCopyAppUnitArr.Remove(objInfApplyItem);

                    for (int i = 0; i < lstCopyAppUnitArr.Count; i++)
                    {
                        objInfApplyItem2 = lstCopyAppUnitArr[i];
                        strAppTestUnitID2 = objInfApplyItem2.m_strAPPLY_UNIT_ID_CHR;
                        // A candidate without flagged rows gives an empty dictionary and cannot
                        // match a seed that has rows.
                        dr1 = p_dtProperty.Select("apply_unit_id_chr = '" + strAppTestUnitID2 + "' and appl_flag_num = '1'");
                        Dictionary<string, List<string>> dicAppTestUnitTwo = new Dictionary<string, List<string>>();
                        for (int j = 0; j < dr1.Length; j++)
                        {
                            strPropertyID = dr1[j]["unit_property_id_chr"].ToString().Trim();
                            strValueID = dr1[j]["value_id_chr"].ToString().Trim();
                            if (dicAppTestUnitTwo.ContainsKey(strPropertyID))
                            {
                                dicAppTestUnitTwo[strPropertyID].Add(strValueID);
                            }
                            else
                            {
                                List<string> tempVal = new List<string>();
                                tempVal.Add(strValueID);
                                dicAppTestUnitTwo.Add(strPropertyID, tempVal);
                            }
                        }
                        bool blnFlag = true;
                        // Uses the same property test as the sample pass: equal property counts,
                        // the same property IDs, and at least one shared value per property.
                        if (dicAppTestUnitOne.Count != dicAppTestUnitTwo.Count)
                        {
                            blnFlag = false;
                        }
                        else
                        {
                            foreach (string strKeyItem in dicAppTestUnitOne.Keys)
                            {
                                if (dicAppTestUnitTwo.ContainsKey(strKeyItem))
                                {
                                    //单样本项目容器相同的才能合并
                                    bool blnContain = false;
                                    List<string> lstOneValue = dicAppTestUnitOne[strKeyItem];
                                    foreach (string strTwoItem in dicAppTestUnitTwo[strKeyItem])
                                    {
                                        if (lstOneValue.Contains(strTwoItem))
                                        {
                                            blnContain = true;
                                            break;
                                        }
                                    }
                                    if (!blnContain)
                                    {
                                        blnFlag = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    blnFlag = false;
                                    break;
                                }
                            }
                            //修改，添加检验报告单相同的会只做一条申请细目
                            if (p_dtReportID != null && p_dtReportID.Rows.Count > 0)
                            {
                                // The report group test runs only when the property counts agree,
                                // and it can only turn a match into a non-match. A unit with no
                                // row in p_dtReportID gets an empty report ID, so two such units
                                // compare equal.
                                string strReporIDOne = "";
                                string strReporIDTwo = "";
                                // dr is reused for the report lookup. The seed's properties
                                // already live in dicAppTestUnitOne, so later candidates do not
                                // read the old rows. Only the first matching row's
                                // report_group_id_chr is used.
                                dr = p_dtReportID.Select("apply_unit_id_chr = '" + strAppTestUnitID + "'");
                                if (dr != null && dr.Length > 0)
                                {
                                    strReporIDOne = dr[0]["report_group_id_chr"].ToString().Trim();
                                }
                                dr = p_dtReportID.Select("apply_unit_id_chr = '" + strAppTestUnitID2 + "'");
                                if (dr != null && dr.Length > 0)
                                {
                                    strReporIDTwo = dr[0]["report_group_id_chr"].ToString().Trim();
                                }
                                // Example: two units pass the property test, but the seed is in
                                // report group R1 and the candidate in R2, so they end up in
                                // separate forms.
                                if (strReporIDOne != strReporIDTwo)
                                {
                                    blnFlag = false;
                                }
                            }
                        }
                        if (blnFlag)
                        {
                            lstSingelAppTest.Add(objInfApplyItem2);
                            lstCopyAppUnitArr.Remove(objInfApplyItem2);
                            --i;
                        }
                    }
                    p_lstAllSingleAppl.Add(lstSingelAppTest);
                }
            }
            // The code 1 signals that forms were grouped using the property rows.
            lngRes = 1;

            return lngRes;
        }
        #endregion

        #region 辅助类

        /// <summary>
        /// For each item, copies the unit name, the report group ID and, when the item has none,
        /// the sample type from the first p_dtReportInfo row for its apply unit ID. The item
        /// objects themselves are changed, so the caller's array elements carry the data
        /// afterwards. It returns 0 without changes for no items or an empty table, and 1
        /// otherwise.
        /// </summary>
        internal long m_lngSetAppTestItem(ref clsLIsInfApplyItem_VO[] p_objAppItemArr,
            DataTable p_dtReportInfo)
        {
            long lngRes = 0;
            if (p_objAppItemArr == null || p_objAppItemArr.Length == 0)
                return lngRes;

            if (p_dtReportInfo == null || p_dtReportInfo.Rows.Count <= 0)
            {
                return lngRes;
            }
            clsLIsInfApplyItem_VO objAppItem = null;
            DataRow[] drResult = null;
            string strFilter = null;
            for (int j = 0, len = p_objAppItemArr.Length; j < len; j++)
            {
                objAppItem = p_objAppItemArr[j];

                // Items whose unit has no row in the table are left unchanged.
                strFilter = "apply_unit_id_chr = '" + objAppItem.m_strAPPLY_UNIT_ID_CHR + "'";
                drResult = p_dtReportInfo.Select(strFilter);
                if (drResult != null && drResult.Length > 0)
                {
                    objAppItem.m_strAppUnitName = drResult[0]["apply_unit_name_vchr"].ToString().Trim();
                    objAppItem.m_strReportGroupID = drResult[0]["report_group_id_chr"].ToString().Trim();
                    // An item's own sample type takes priority; the table fills it in only when it
                    // is null or empty.
                    if (String.IsNullOrEmpty(objAppItem.m_strSampleTypeID))
                    {
                        objAppItem.m_strSampleTypeID = drResult[0]["sample_type_id_chr"].ToString().Trim();
                    }
                }
            }
            lngRes = 1;
            return lngRes;
        }

        /// <summary>
        /// 去除重复的申请项目。（为了进行单样本判断。）
        /// 条件：申请单元相同的只保留一个，避免单样本多项目重复。
        /// </summary>
        /// <param name="p_objAppItemArr"></param>
        /// <param name="p_dicApplItem"></param>
        /// <returns></returns>
        internal long m_lngGetNoRepeatTestItem(
            clsLIsInfApplyItem_VO[] p_objAppItemArr,
            out Dictionary<string, clsLIsInfApplyItem_VO> p_dicApplItem)
        {
            // A null array gives a null dictionary and a return of 0; an empty array gives an
            // empty dictionary and a return of 1.
            p_dicApplItem = null;
            long lngRes = 0;
            if (p_objAppItemArr == null)
            {
                return lngRes;
            }
            clsLIsInfApplyItem_VO objAppItem = null;
            p_dicApplItem = new Dictionary<string, clsLIsInfApplyItem_VO>();

            for (int j = 0, len = p_objAppItemArr.Length; j < len; j++)
            {
                objAppItem = p_objAppItemArr[j];
                //完全相同的申请单元抛弃一个
                if (!p_dicApplItem.ContainsKey(objAppItem.m_strAPPLY_UNIT_ID_CHR))
                {
                    // Entries are keyed by m_strAPPLY_UNIT_ID_CHR, so items for the same apply
                    // unit collapse into one entry. A null unit ID as key makes Dictionary throw
                    // ArgumentNullException.
                    p_dicApplItem.Add(objAppItem.m_strAPPLY_UNIT_ID_CHR, objAppItem);
                }
                else
                {
                    // A later item with the same unit replaces the earlier one, so the last
                    // occurrence is kept. Example: items X(U1), Y(U2), Z(U1) leave U1 mapped to Z
                    // and U2 mapped to Y.
                    p_dicApplItem[objAppItem.m_strAPPLY_UNIT_ID_CHR] = objAppItem;
                }
            }
            // Returns 1 once every item has been processed.
            lngRes = 1;
            return lngRes;
        }
        #endregion

        #endregion

    }
}
