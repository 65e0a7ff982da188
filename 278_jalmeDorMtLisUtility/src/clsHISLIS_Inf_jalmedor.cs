/*
 * Implements the LIS operation interface for HIS callers: it creates test application forms from
 * request items, checks and carries out cancellation by application ID or by order execution ID,
 * bounces orders, updates charge status and reads report data. Most public methods create a
 * clsLisInterfacePub_Serv or clsLisInterfacePubQuery_Serv, call one method on it, count a result
 * above zero as success, and turn exceptions into false, mostly with a message and a clsLogText
 * entry. Creation is the longest path: items are split by clsLIS_MergeAppUnit and may be held back
 * and later combined with earlier items through m_blCheckData. They are then grouped by hjalriria
 * and executing department, forms are created, and application IDs are written back onto the
 * items. The two Invalid methods first call their matching CanInvalid check, which reads setting
 * "4002" to decide which sample statuses allow cancellation.
 */
using System;
using System.Data;
using System.Collections.Generic;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Mt.Lis.Utility
{
    /// <summary>
    /// Has no fields, so calls share no state. Every service and query object is created inside the
    /// method that uses it.
    /// </summary>
    public class clsHISLIS_Inf_jalmedor : infLIS_OPRInterface_Serv
    {
        //检查挂号ID对应申请单项目是否需要合并申请单
        private bool m_blCheckData(clsLisInfAppInfo_VO p_objAppMainInfo, 
            clsLIsInfApplyItem_VO[] p_objAppItemArr, 
            string p_HjalririaId, 
            out clsLIsInfApplyItem_VO[] NewArr)
        {
            // NewArr stays null unless merging goes ahead and history rows exist. The caller reads
            // null or an empty array as "keep the items you already have".
            NewArr = null;
            long lngRes = 0;

            // Only the first item's source item ID goes to the query, so p_objAppItemArr must hold
            // at least one element or indexing throws.
            string sourceItemId = p_objAppItemArr[0].m_strSOURCEITEMID_VCHR;
            // One timestamp string is taken per call and written to the main merge record and to
            // every item record inserted below, so all rows from one call share it.
            string apply_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");//申请单开单时间

            clsLisInterfacePubQuery_Serv objQueryServ = new clsLisInterfacePubQuery_Serv();
            //查询挂号ID下在ins_interface中的申请单项目明细
            System.Data.DataTable dtApplyItem;
            string appday;

            // Returns the current item rows for this register ID and also sets appday. The history
            // query and every merge insert below use that same appday as their date key.
            lngRes = objQueryServ.lngGetDateByRegisterId(
                p_objAppMainInfo.m_strRegisterID, out dtApplyItem, p_HjalririaId, out appday, sourceItemId);

            //查询挂号ID下在ins_interface_history中的申请单项目明细
            System.Data.DataTable dtAppliedItem;
            // Reads the rows already stored for this register, hjalriria and appday, which are the
            // items kept from earlier calls that were not yet complete.
            lngRes = objQueryServ.lngGetHistoryDate(
                p_objAppMainInfo.m_strRegisterID, out dtAppliedItem,
                p_HjalririaId, appday);

            // The main merge record is inserted on every call, before the completeness check below
            // decides whether merging can go ahead.
            clsLisInterfacePub_Serv objServ = new clsLisInterfacePub_Serv();
            //插入合并表 主记录
            objServ.m_lngInsertMaininfo(
                p_objAppMainInfo,
                apply_time,
                appday);

            // Completeness check: the items passed now plus the stored history rows must equal the
            // rows the current query found. Example: 2 passed + 1 stored = 3 queried, so merging
            // goes ahead. Example: 2 passed + 0 stored against 3 queried does not match, so the
            // items are stored with flag 0 and false is returned.
            if (p_objAppItemArr.Length + dtAppliedItem.Rows.Count != dtApplyItem.Rows.Count)
            {
                //查询结果与传入结果不一致
                //记录合并申请单数据
                foreach (clsLIsInfApplyItem_VO objTemp in p_objAppItemArr)
                {
                    // The last argument 0 marks these rows as stored while waiting for the rest.
                    // The merged path below writes the same kind of row with 1.
                    objServ.m_lngInsertMergeHisData(
                        objTemp,
                        appday, apply_time, 0);
                }

                // Here false means "not all items have arrived yet", not an error.
                // m_blnCreateApplication returns true to its caller in this case and creates no
                // forms.
                return false;
            }

            //项目全部接收完成 允许合并  更新主表对应数据
            objServ.m_lngUpdateMergeHisData(
                p_objAppMainInfo.m_strRegisterID,
                p_HjalririaId,
                appday);

            //插入合并表 申请单子表
            foreach (clsLIsInfApplyItem_VO objTemp in p_objAppItemArr)
            {
                // Writes each current item with flag 1, after the main record update above.
                objServ.m_lngInsertMergeHisData(
                    objTemp,
                    appday, apply_time, 1);
            }

            //插入合并表 彼时申请单子表
            if (dtAppliedItem.Rows.Count > 0)
            {
                //构建合并后申请项目明细数组
                List<clsLIsInfApplyItem_VO> lis = new List<clsLIsInfApplyItem_VO>();
                clsLIsInfApplyItem_VO itemTemp = null;
                clsLIsInfApplyItem_VO[] oldNewArr = null;
                // Rebuilds an item VO from each history row by column name. A DBNull cell becomes
                // an empty string, which Convert.ToDecimal and Convert.ToInt32 reject with a
                // FormatException, so every numeric column read here must hold a number.
                for (int i = 0; i < dtAppliedItem.Rows.Count; i++)
                {
                    DataRow drTemp = dtAppliedItem.Rows[i];
                    itemTemp = new clsLIsInfApplyItem_VO();
                    itemTemp.m_dceItemCount = Convert.ToDecimal(drTemp["itemcount_int"].ToString());
                    itemTemp.m_decDiscount = Convert.ToDecimal(drTemp["discount_int"].ToString());
                    itemTemp.m_decTolPrice = Convert.ToDecimal(drTemp["tolprice_int"].ToString());
                    itemTemp.m_intCHARGESTATUS_INT = Convert.ToInt32(drTemp["chargestatus_int"].ToString());
                    itemTemp.m_intEMERGENCY_INT = Convert.ToInt32(drTemp["emergency_int"].ToString());
                    itemTemp.m_intSTATUS_INT = Convert.ToInt32(drTemp["status_int"].ToString());
                    itemTemp.m_intSYSFROM_INT = Convert.ToInt32(drTemp["sysfrom_int"].ToString());
                    itemTemp.m_lngATTARELAID_INT = Convert.ToInt32(drTemp["attarelaid_int"].ToString());
                    itemTemp.m_strAPPLICATION_ID_CHR = drTemp["application_id_vchr"].ToString();
                    itemTemp.m_strAPPLY_UNIT_ID_CHR = drTemp["apply_unit_id_vchr"].ToString();
                    itemTemp.m_strAppUnitName = drTemp["appunitname_vchr"].ToString();
                    itemTemp.m_strExecDeptID = drTemp["execdeptid_vchr"].ToString();
                    itemTemp.m_strHjalririaID = drTemp["hjalririaid_chr"].ToString();
                    itemTemp.m_strItemName = drTemp["itemname_vchr"].ToString();
                    itemTemp.m_strORDERDICID_CHR = drTemp["orderdicid_vchr"].ToString();
                    itemTemp.m_strRegisterID = drTemp["registerid_vchr"].ToString();
                    itemTemp.m_strReportGroupID = drTemp["reportgroupid_vchr"].ToString();
                    itemTemp.m_strSampleGroupID = drTemp["samplegroupid_vchr"].ToString();
                    itemTemp.m_strSampleTypeID = drTemp["sampletypeid_vchr"].ToString();
                    itemTemp.m_strSampleTypeName = drTemp["sampletypename_vchr"].ToString();
                    itemTemp.m_strSOURCEEXTENSIONID_VCHR = drTemp["sourceextensionid_vchr"].ToString();
                    itemTemp.m_strSOURCEITEMID_VCHR = drTemp["sourceitemid_vchr"].ToString();
                    itemTemp.m_strSpec = drTemp["spec_vchr"].ToString();
                    itemTemp.pat_diag = drTemp["pat_diagvchr"].ToString();

                    lis.Add(itemTemp);
                }
                // The rebuilt history items are turned into an array so that both groups can be
                // copied into NewArr with CopyTo.
                oldNewArr = lis.ToArray();

                //处理合并后的数组对象
                NewArr = new clsLIsInfApplyItem_VO[oldNewArr.Length + p_objAppItemArr.Length];
                // Current items fill the front of NewArr and history items follow. Example: 2
                // current and 3 history items give 5 elements, current at indexes 0–1 and history
                // at 2–4.
                p_objAppItemArr.CopyTo(NewArr, 0);
                oldNewArr.CopyTo(NewArr, p_objAppItemArr.Length);
            }

            // With no history rows, NewArr stays null and true is returned, so the caller goes on
            // with the items it passed in.
            return true;
        }

        #region 接口实现

        /// <summary>
        /// 创建检验申请单
        /// </summary>
        /// <param name="P_objAppMainInfo">检验申请主信息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objAppItemArr">检验申请明细信息</param>
        /// <param name="P_strErrorMsg">返回错误信息</param>
        /// <returns>成功：true，失败：false</returns>
        public bool m_blnCreateApplication(
            clsLisInfAppInfo_VO p_objAppMainInfo,
            string p_strHjalririaID,
            ref clsLIsInfApplyItem_VO[] p_objAppItemArr,
            enmHjalriria p_enumHjalriria,
            out string p_strErrorMsg)
        {
            // Steps run in order: split compound items, optionally merge, then group by hjalriria
            // and department, create the forms, and link application IDs back to the items.
            p_strErrorMsg = null;
            // blRes is reused for the split result below. Once that split succeeds it stays true
            // until a later step sets it.
            bool blRes = false;


            // The same merge helper splits compound items here and later splits each department
            // group into sample units.
            clsLIS_MergeAppUnit objMerge = new clsLIS_MergeAppUnit();
            List<clsLIsInfApplyItem_VO> objProceedArr = new List<clsLIsInfApplyItem_VO>();
            // On failure the helper's own error message is returned unchanged. On success
            // objProceedArr holds the items to process, which may differ in count or type from the
            // input.
            blRes = objMerge.m_blnCheckApplInfo(p_objAppMainInfo, p_objAppItemArr,
                out p_strErrorMsg, out objProceedArr);//复合类型拆分处理
            if (!blRes)
            {
                return blRes;
            }
            clsLisInterfacePub_Serv objServ = new clsLisInterfacePub_Serv();
            string strFlag;

            //由于前面判断可能会有类型的变化，这里将处理的最终对象返回
            p_objAppItemArr = objProceedArr.ToArray();

            // Merging runs only when setting "4545" for this hjalriria is exactly "1". Any other
            // value, including null, skips straight to form creation.
            objServ.m_lngGetSysParaValue("4545", p_strHjalririaID, out strFlag);
            if (strFlag == "1")
            {
                //开启合并申请单功能
                if ((p_strHjalririaID == "0000572" ||
                    p_strHjalririaID == "0000912") &&  //指定医院门诊合并所有项目申请单
                    p_objAppMainInfo.m_enuPatientType == LisPatientType.Outpatient)
                {
                    clsLIsInfApplyItem_VO[] oldItemArr = p_objAppItemArr;
                    clsLIsInfApplyItem_VO[] newItemArr = null;
                    // oldItemArr is the split item array. m_blCheckData may store it and stop, or
                    // return it combined with items kept from earlier calls.
                    bool btemp = m_blCheckData(p_objAppMainInfo, oldItemArr,
                        p_strHjalririaID, out newItemArr);
                    if (!btemp)
                    {
                        // The items have been stored to wait for the missing ones, so no form is
                        // created now. The call still reports success, and a later call that
                        // completes the set creates the forms.
                        return true;
                    }
                    else if (newItemArr != null && newItemArr.Length != 0)
                    {
                        // The combined array replaces the input, so history items also get forms
                        // and application IDs. Because the parameter is ref, the caller receives
                        // this larger array.
                        p_objAppItemArr = newItemArr;
                    }
                }
            }

            clsLogText objLogText = new clsLogText();
            // The log text is built only for the two listed hjalriria IDs. It is written to file
            // once, after the attribute query.
            System.Text.StringBuilder sbText = new System.Text.StringBuilder();
            //指定医院检验记录
            if (p_strHjalririaID == "0000912" || p_strHjalririaID == "0000572")
            {
                sbText.Append("创建检验申请单：" + p_objAppMainInfo.m_strAppDate + "-" + p_strHjalririaID + "-" + p_objAppMainInfo.m_strPatientName + "\r\n");
                sbText.Append("检验项目：\r\n");

                for (int i = 0; i < p_objAppItemArr.Length; i++)
                {
                    // Null elements are skipped in the log text.
                    if (p_objAppItemArr[i] != null)
                        sbText.Append(p_objAppItemArr[i].m_strAPPLY_UNIT_ID_CHR + "-" + p_objAppItemArr[i].m_strItemName + "\r\n");
                }
            }

            try
            {
                DataTable dtAppItemAtrribute = null;
                DataTable dtAppItemReport = null;

                // Collects distinct apply unit IDs in first-seen order. Example: items with units
                // A, B, A give [A, B]. Null elements are skipped.
                List<string> apply_id_list = new List<string>();
                string strApplyUnitID = null;
                for (int i = 0; i < p_objAppItemArr.Length; i++)
                {
                    if (p_objAppItemArr[i] != null)
                    {
                        strApplyUnitID = p_objAppItemArr[i].m_strAPPLY_UNIT_ID_CHR;
                        if (!apply_id_list.Contains(strApplyUnitID))
                        {
                            apply_id_list.Add(strApplyUnitID);
                        }
                    }
                }

                //查询各个申报单元分单属性与对应不能合并报告类型
                long lngRes = 0;
                clsLisInterfacePubQuery_Serv objQuery = new clsLisInterfacePubQuery_Serv();
                // Returns two tables for these units: the split properties and the report types
                // that must not share a form. Both go to the splitter for every department group.
                lngRes = objQuery.m_lngGetUnitPropertyAndReportID(apply_id_list.ToArray(),
                    p_strHjalririaID, out dtAppItemAtrribute, out dtAppItemReport);
                // A result of zero or less ends creation before any form is made.
                if (lngRes <= 0)
                {
                    p_strErrorMsg = "获取申请单元分单属性与报告类型失败！";
                    blRes = false;
                    return blRes;
                }

                //日志记录
                if (p_strHjalririaID == "0000912" || p_strHjalririaID == "0000572")
                {
                    // With no attribute rows the log notes that every unit goes on its own form.
                    // Otherwise the rows are listed one per line, sorted by apply unit ID.
                    if (dtAppItemAtrribute == null || dtAppItemAtrribute.Rows.Count <= 0)
                        sbText.Append("属性为空，全部分单！\r\n");
                    else
                    {
                        DataTable dttemps = dtAppItemAtrribute;
                        // ToTable returns a sorted copy used only for the log. dtAppItemAtrribute
                        // keeps its row order but its DefaultView now carries this sort.
                        dttemps.DefaultView.Sort = "apply_unit_id_chr ASC";
                        dttemps = dttemps.DefaultView.ToTable();

                        sbText.Append("项目属性：\r\n");
                        for (int i = 0; i < dttemps.Rows.Count; i++)
                        {
                            DataRow dr = dttemps.Rows[i];
                            sbText.Append(dr["apply_unit_id_chr"].ToString() + "-" +
                                dr["unit_property_id_chr"].ToString() + "-" +
                                dr["priority_num"].ToString() + "-" +
                                dr["value_id_chr"].ToString() + "-" +
                                dr["sample_flag_num"].ToString() + "-" +
                                dr["appl_flag_num"].ToString() + "\r\n");
                        }
                    }
                    // The log is flushed here, before any form is created, so it is written even
                    // if a later step fails.
                    objLogText.Log2FileWarn(sbText.ToString());
                }

                //根据医院ID对申请项目分单
                Dictionary<string, List<clsLIsInfApplyItem_VO>> dicHjalririas =
                    new Dictionary<string, List<clsLIsInfApplyItem_VO>>();
                // This loop does not skip null elements, unlike the loops above. A null item, or a
                // null hjalriria or department ID used as a dictionary key, throws and ends in the
                // catch below.
                foreach (clsLIsInfApplyItem_VO varTmp in p_objAppItemArr)
                {
                    // The first item seen for a hjalriria ID creates its list. Later items with
                    // the same ID are added to it in input order.
                    if (dicHjalririas.ContainsKey(varTmp.m_strHjalririaID))
                    {
                        dicHjalririas[varTmp.m_strHjalririaID].Add(varTmp);
                    }
                    else
                    {
                        List<clsLIsInfApplyItem_VO> lstNew = new List<clsLIsInfApplyItem_VO>();
                        lstNew.Add(varTmp);
                        dicHjalririas.Add(varTmp.m_strHjalririaID, lstNew);
                    }
                }
                //将检验项目根据执行科室分单
                clsLIsInfApplyItem_VO[] arrAppItemByHjalriria = null;
                // Items are grouped by hjalriria ID and then by executing department. Each group is
                // split and created on its own. Example: three items in one hjalriria across two
                // departments lead to two create calls.
                foreach (KeyValuePair<string, List<clsLIsInfApplyItem_VO>> itemTmp in dicHjalririas)
                {
                    arrAppItemByHjalriria = itemTmp.Value.ToArray();
                    Dictionary<string, List<clsLIsInfApplyItem_VO>> dicExecDepts =
                        new Dictionary<string, List<clsLIsInfApplyItem_VO>>();
                    //按执行科室ID进行分单
                    foreach (clsLIsInfApplyItem_VO item in arrAppItemByHjalriria)
                    {
                        // Groups by m_strExecDeptID in the same first-seen way as the hjalriria
                        // grouping.
                        if (dicExecDepts.ContainsKey(item.m_strExecDeptID))
                        {
                            dicExecDepts[item.m_strExecDeptID].Add(item);
                        }
                        else
                        {
                            List<clsLIsInfApplyItem_VO> lstNew = new List<clsLIsInfApplyItem_VO>();
                            lstNew.Add(item);
                            dicExecDepts.Add(item.m_strExecDeptID, lstNew);
                        }
                    }
                    foreach (KeyValuePair<string, List<clsLIsInfApplyItem_VO>> itemExecDepts in dicExecDepts)
                    {
                        // arrAppItemByHjalriria now holds only the current department's items. The
                        // linking loop below relies on this.
                        arrAppItemByHjalriria = itemExecDepts.Value.ToArray();
                        List<clsLISInfSampleItemUnit_VO> arrSampleItaemUnit = null;
                        // Splits this department's items into sample units using the two tables
                        // above. Each unit's m_lstApplArr holds application entries, and each
                        // entry's m_lstApplUnit lists the items placed on it.
                        lngRes = objMerge.m_lngAllSingleByUnitPropertyAndReportID(
                            arrAppItemByHjalriria, dtAppItemAtrribute,
                            dtAppItemReport, out arrSampleItaemUnit);//根据透传进来的申请单数组根据符合条件的属性、互斥类型分单
                        if (lngRes <= 0)
                        {
                            p_strErrorMsg = "合并申请单失败！";
                            blRes = false;
                            return blRes;
                        }

                        //创建检验申请单
                        p_objAppMainInfo.m_intFORM_INT = 0;//表格打印模式
                        // Passed by ref, so after creation the array carries the application IDs
                        // that m_lngCreateApplication assigned.
                        clsLISInfSampleItemUnit_VO[] arrSampleItemUnitArr = arrSampleItaemUnit.ToArray();

                        // A fresh service object is created for each department group.
                        clsLisInterfacePub_Serv objServ0 = new clsLisInterfacePub_Serv();
                        // Each hjalriria and department group creates its forms separately. If a
                        // later group fails, false is returned, but the groups already processed
                        // are not undone here.
                        lngRes = objServ0.m_lngCreateApplication(null, p_objAppMainInfo, p_enumHjalriria
                            , p_strHjalririaID, ref arrSampleItemUnitArr);
                        // A failure here returns false with the create message, even if earlier
                        // groups already created their forms.
                        if (lngRes <= 0)
                        {
                            p_strErrorMsg = "创建申请单失败！";
                            blRes = false;
                            return blRes;
                        }

                        //日志记录
                        if (p_strHjalririaID == "0000912" || p_strHjalririaID == "0000572")
                        {
                            // A separator line goes into the file log after each successful group,
                            // for the two listed hjalriria IDs only.
                            objLogText.Log2FileWarn("------------------------我是分割线--------------------------");
                        }

                        //赋值对应申请单项目明细的关联ID
                        clsLIsInfApplyItem_VO oldAppItemVO = null;
                        List<clsLISInfApplItemUnit_VO> lstAppItemUnitResArr = null;
                        // Writes application IDs back. For each item it scans every unit and
                        // application entry and copies the m_strApplicationID of any entry holding
                        // an item with the same apply unit ID; if several match, the last one
                        // scanned wins. The items are the same objects held in p_objAppItemArr, so
                        // the caller sees the IDs.
                        for (int i = 0; i < arrAppItemByHjalriria.Length; i++)
                        {
                            oldAppItemVO = arrAppItemByHjalriria[i];
                            for (int j = 0; j < arrSampleItemUnitArr.Length; j++)
                            {
                                lstAppItemUnitResArr = arrSampleItemUnitArr[j].m_lstApplArr;
                                for (int k = 0; k < lstAppItemUnitResArr.Count; k++)
                                {
                                    foreach (clsLIsInfApplyItem_VO tmpitem in lstAppItemUnitResArr[k].m_lstApplUnit)
                                    {
                                        if (tmpitem.m_strAPPLY_UNIT_ID_CHR == oldAppItemVO.m_strAPPLY_UNIT_ID_CHR)
                                        {
                                            oldAppItemVO.m_strAPPLICATION_ID_CHR = lstAppItemUnitResArr[k].m_strApplicationID;
                                        }
                                    }
                                }
                            }
                        }

                        // Set after each group. Every failing step returns early, so reaching the
                        // end of the loops means every group succeeded.
                        blRes = true;
                    }
                }
            }
            catch (Exception Err)
            {
                // The exception message becomes the error text and the full exception goes to the
                // error log.
                p_strErrorMsg = Err.Message;
                blRes = false;
                objLogText.LogDetailError(Err, true);
            }

            // Returns the value blRes last held: true after the split when no group runs,
            // otherwise the result of the last group.
            return blRes;
        }

        /// <summary>
        /// 判断申请单是否能作废
        /// </summary>
        /// <param name="p_objApplVO">申请单请求VO</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_blnCanInvalid">申请单是否能作废</param>
        /// <param name="p_strErrorMsg">返回错误信息</param>
        /// <returns></returns>
        public bool m_blnCanInvalidApplication(
            clsInfInvalidApplication_VO p_objApplVO,
            string p_strHjalririaID,
            out bool p_blnCanInvalid,
            out string p_strErrorMsg)
        {
            // p_blnCanInvalid starts false, so every early exit or unmatched setting value reports
            // "cannot cancel".
            p_strErrorMsg = null;
            p_blnCanInvalid = false;
            bool blRes = true;
            long lngRes = 0;

            try
            {
                LisReportStatus enuReprotStatus;
                LisSampleStatus enuSampleStatus;

                clsLisInterfacePubQuery_Serv objQueryServ = new clsLisInterfacePubQuery_Serv();
                // Looks up the sample status by application ID. Only enuSampleStatus is used in
                // the decision below.
                lngRes = objQueryServ.m_lngGetReportAndSampleStatus(
                    null, p_objApplVO.m_strApplicationID, out enuReprotStatus,
                    out enuSampleStatus, p_strHjalririaID);
                // A failed lookup does not stop the method: it still reads setting "4002" and sets
                // p_blnCanInvalid. m_blnInvalidApplication stops on the false return whatever
                // p_blnCanInvalid ends up as.
                if (lngRes <= 0)
                {
                    blRes = false;
                }

                int flag = 0;
                clsHRPTableService objServ = new clsHRPTableService();
                // Convert.ToInt32 turns a null value into 0, so a missing setting takes the case 0
                // path. Empty or non-numeric text throws, and the method returns false with the
                // setting message.
                string yn = objServ.m_strGetSysSettingValue("4002", p_strHjalririaID);
                try
                {
                    flag = Convert.ToInt32(yn);
                }
                catch
                {
                    p_strErrorMsg = "4002参数未设置或者设置不对";
                    return false;
                }
                // Setting values other than 0, 1 and 2 match no case, so p_blnCanInvalid stays
                // false with no message while blRes can still be true.
                switch (flag)
                {
                    // Cancellable when the sample status is InitialStatus, Invalid or HistoryRecord
                    // (stopped). Only Collected and Acceptance get a message, and any other status leaves
                    // the message null.
                    case 0:
                        {
                            //新申请单状态0  已停止-1    等待采集1  已经采集2
                            if (!(enuSampleStatus != LisSampleStatus.InitialStatus &&
                                enuSampleStatus != LisSampleStatus.Invalid &&
                                enuSampleStatus != LisSampleStatus.InitialStatus) ||
                                //标本停止
                                enuSampleStatus == LisSampleStatus.HistoryRecord)//标本停止
                            {
                                p_blnCanInvalid = true;
                            }
                            else
                            {
                                // In case 0 only Collected and Acceptance get a message. Any other
                                // non-cancellable status leaves p_strErrorMsg null.
                                p_blnCanInvalid = false;
                                if (enuSampleStatus == LisSampleStatus.Collected)
                                {
                                    p_strErrorMsg = "样本已采集!";
                                }
                                else if (enuSampleStatus == LisSampleStatus.Acceptance)
                                {
                                    p_strErrorMsg = "样本已核收!";
                                }
                            }
                        }
                        break;
                    // Cancellable for InitialStatus, Invalid, HistoryRecord, Collected and
                    // Acceptance.
                    case 1:
                        {
                            if (!(enuSampleStatus != LisSampleStatus.InitialStatus &&
                                enuSampleStatus != LisSampleStatus.Invalid &&
                                enuSampleStatus != LisSampleStatus.InitialStatus &&
                                enuSampleStatus != LisSampleStatus.HistoryRecord &&
                                enuSampleStatus != LisSampleStatus.Collected) ||
                                enuSampleStatus == LisSampleStatus.Acceptance)
                            {
                                p_blnCanInvalid = true;
                            }
                            else
                            {
                                p_blnCanInvalid = false;
                                // Case 1 gives one fixed message for every status outside its
                                // allowed set.
                                p_strErrorMsg = "样本已处理!";
                            }
                        }
                        break;
                    // Cancellable for InitialStatus, Invalid, HistoryRecord and Collected.
                    case 2:
                        {
                            if (!(enuSampleStatus != LisSampleStatus.InitialStatus &&
                                enuSampleStatus != LisSampleStatus.Invalid &&
                                enuSampleStatus != LisSampleStatus.InitialStatus &&
                                enuSampleStatus != LisSampleStatus.HistoryRecord) ||
                                enuSampleStatus == LisSampleStatus.Collected)
                            {
                                p_blnCanInvalid = true;
                            }
                            else
                            {
                                p_blnCanInvalid = false;
                                // Case 2 gives the Acceptance message for every status outside its
                                // allowed set, including ones other than Acceptance.
                                p_strErrorMsg = "样本已核收!";
                            }
                        }
                        break;
                }
            }
            catch (Exception Err)
            {
                // An exception makes both results false, and the message carries the exception
                // text.
                p_blnCanInvalid = false;
                p_strErrorMsg = "判断申请单状态失败！" + Err.Message;
                blRes = false;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(Err, true);
            }

            return blRes;
        }
        /// <summary>
        /// 作废检验申请单
        /// </summary>
        /// <param name="p_objApplVO">需要作废的申请VO</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        /// <returns></returns>
        public bool m_blnInvalidApplication(
            clsInfInvalidApplication_VO p_objApplVO,
            string p_strHjalririaID,
            out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool blRes = false;

            // Application ID and operator ID must both be non-empty. The hjalriria ID is not
            // checked here.
            if (p_objApplVO == null || string.IsNullOrEmpty(p_objApplVO.m_strApplicationID) ||
                string.IsNullOrEmpty(p_objApplVO.m_strOperatorID))
            {
                p_strErrorMsg = "参数不正确！";
                blRes = false;
                return blRes;
            }



            try
            {
                bool blCanInvalid = false;
                // The check's error message goes straight back to the caller. On a failed check
                // nothing is cancelled.
                blRes = this.m_blnCanInvalidApplication(p_objApplVO, p_strHjalririaID,
                    out blCanInvalid, out p_strErrorMsg);
                if (!blRes)
                {
                    return blRes;
                }

                // When cancellation is not allowed, the check's message is returned, which can be
                // null in the case 0 and unmatched-setting paths.
                if (!blCanInvalid)
                {
                    blRes = false;
                    return blRes;
                }

                bool blCanCallBack = false;
                clsLisInterfacePub_Serv objServ = new clsLisInterfacePub_Serv();
                // The service also reports through blCanCallBack. Success needs both a positive
                // result and blCanCallBack true; anything else returns the generic failure
                // message.
                long lngRes = objServ.m_lngInvalidApplication(
                     null, p_objApplVO.m_strApplicationID, p_objApplVO.m_strOperatorID, out blCanCallBack);
                if (lngRes > 0 && blCanCallBack)
                {
                    blRes = true;
                    // On success the message is set to an empty string, replacing any message left
                    // by the check.
                    p_strErrorMsg = "";
                }
                else
                {
                    blRes = false;
                    p_strErrorMsg = "作废申请单失败！";
                }


            }
            catch (Exception Err)
            {
                p_strErrorMsg = "作废申请单失败！" + Err.Message;
                blRes = false;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(Err, true);
            }
            return blRes;
        }

        /// <summary>
        /// 检验开医嘱被打回
        /// </summary>
        /// <param name="p_strOperatorID">操作人ID</param>
        /// <param name="p_strOleOrderID">旧医嘱ID</param>
        /// <param name="p_strNewOrderID">新医嘱ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        public bool m_blnBounceOrder(
            string p_strOperatorID,
            string p_strOleOrderID,
            string p_strNewOrderID,
            string p_strHjalririaID,
            ref clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr,
            out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blRes = false;
            // Only the operator ID and the old order ID are required. The new order ID may be
            // empty.
            if (string.IsNullOrEmpty(p_strOperatorID) ||
                string.IsNullOrEmpty(p_strOleOrderID))
            {
                p_strErrorMsg = "参数不正确！";
                blRes = false;
                return blRes;
            }

            try
            {
                clsLisInterfacePub_Serv objServ = new clsLisInterfacePub_Serv();
                // The VO array is passed by ref, so whatever the service puts there reaches the
                // caller.
                long lngRes = objServ.m_lngBounceOrder(p_strOperatorID, p_strOleOrderID, p_strNewOrderID, p_strHjalririaID, ref p_objAppOrderdicVOArr);
                // A result of zero or less returns false with an empty message. Only exceptions
                // fill p_strErrorMsg.
                if (lngRes > 0)
                {
                    blRes = true;
                }
            }
            catch (Exception Err)
            {
                blRes = false;
                p_strErrorMsg = "作废\\重建相关检验申请单失败！" + Err.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(Err, true);
            }
            return blRes;
        }

        /// <summary>
        /// 申请单退费后更新申请单状态
        /// </summary>
        /// <param name="p_objChargeStatusVO">p_objChargeStatusVO</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        public bool m_blnUpdateChargeStatus(
            clsInfChargeStatus_VO p_objChargeStatusVO,
            LisPatientType p_objPatientType,
            out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blRes = false;
            // A null VO and an empty recipe ID are both rejected before any service call.
            if (p_objChargeStatusVO == null ||
                string.IsNullOrEmpty(p_objChargeStatusVO.m_strOutPatrecipeID))
            {
                p_strErrorMsg = "更新申请单收费状态-处方ID为空！";
                return blRes;
            }
            try
            {
                clsLisInterfacePub_Serv objServ = new clsLisInterfacePub_Serv();
                // Only the recipe ID and patient type are passed on; the first argument is null.
                long lngRes = objServ.m_lngUpdateChargeStatus(null, p_objPatientType, p_objChargeStatusVO.m_strOutPatrecipeID);
                if (lngRes > 0)
                {
                    blRes = true;
                }
            }
            catch (Exception Err)
            {
                p_strErrorMsg = "更新申请单收费状态失败！" + Err.Message;
                blRes = false;

                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(Err, true);
            }

            return blRes;
        }

        /// <summary>
        /// 申请单退费后更新申请单状态
        /// </summary>
        /// <param name="p_objChargeStatusArr">处方ID数组</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO[] p_objChargeStatusArr, LisPatientType p_objPatientType, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blRes = false;
            // Only a null array is rejected. An empty array is still passed to the service, and
            // its result decides the return value.
            if (p_objChargeStatusArr == null)
            {
                p_strErrorMsg = "更新申请单收费状态-处方ID为空！";
                return blRes;
            }

            try
            {
                clsLisInterfacePub_Serv objServ = new clsLisInterfacePub_Serv();
                // The whole array goes to the service in one call, so the return value reflects
                // that single call.
                long lngRes = objServ.m_lngUpdateChargeStatus(p_objChargeStatusArr, p_objPatientType);
                if (lngRes > 0)
                {
                    blRes = true;
                }
            }
            catch (Exception Err)
            {
                p_strErrorMsg = "更新申请单收费状态失败！" + Err.Message;
                blRes = false;

                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(Err, true);
            }

            return blRes;


        }

        /// <summary>
        /// 判断申请单是否能作废？关联医嘱执行ID(医嘱作废调用)
        /// </summary>
        /// <param name="p_objApplOrderVO">申请单请求VO</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_blnCanInvalid">申请单是否能作废</param>
        /// <param name="p_strErrorMsg">返回错误信息</param>
        /// <returns>成功：true，失败：false</returns>
        public bool m_blnCanInvalidApplicationByExcuteID(
            clsInfInvalidOrder_VO p_objApplOrderVO,
            string p_strHjalririaID,
            out bool p_blnCanInvalid,
            out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            p_blnCanInvalid = false;
            bool blRes = true;
            long lngRes = 0;

            try
            {
                LisReportStatus enuReprotStatus;
                LisSampleStatus enuSampleStatus;

                clsLisInterfacePubQuery_Serv objServ = new clsLisInterfacePubQuery_Serv();
                // Same decision as m_blnCanInvalidApplication, but the sample status is looked up
                // by order execution ID.
                lngRes = objServ.m_lngGetReportAndSampleStatusByOrderExcudeID(
                    null, p_objApplOrderVO.m_strOrderExcuteID, out enuReprotStatus,
                    out enuSampleStatus, p_strHjalririaID);
                // As in the application-ID check, a failed lookup sets blRes false but the setting
                // is still read and p_blnCanInvalid still decided.
                if (lngRes <= 0)
                {
                    blRes = false;
                }

                int flag = 0;
                clsHRPTableService objTabService = new clsHRPTableService();
                // Reads setting "4002" the same way. A null value gives 0; empty or non-numeric
                // text returns false with the setting message.
                string yn = objTabService.m_strGetSysSettingValue("4002", p_strHjalririaID);
                try
                {
                    flag = Convert.ToInt32(yn);
                }
                catch
                {
                    p_strErrorMsg = "4002参数未设置或者设置不对";
                    return false;
                }
                switch (flag)
                {
                    // The three cases repeat the sample status rules of m_blnCanInvalidApplication
                    // case for case, so a rule change needs to be made in both methods.
                    case 0:
                        {
                            //新申请单状态0  已停止-1    等待采集1  已经采集2
                            if (!(enuSampleStatus != LisSampleStatus.InitialStatus &&
                                enuSampleStatus != LisSampleStatus.Invalid &&
                                enuSampleStatus != LisSampleStatus.InitialStatus) ||
                                //标本停止
                                enuSampleStatus == LisSampleStatus.HistoryRecord)//标本停止
                            {
                                p_blnCanInvalid = true;
                            }
                            else
                            {
                                p_blnCanInvalid = false;
                                if (enuSampleStatus == LisSampleStatus.Collected)
                                {
                                    p_strErrorMsg = "样本已采集!";
                                }
                                else if (enuSampleStatus == LisSampleStatus.Acceptance)
                                {
                                    p_strErrorMsg = "样本已核收!";
                                }
                            }
                        }
                        break;
                    case 1:
                        {
                            if (!(enuSampleStatus != LisSampleStatus.InitialStatus &&
                                enuSampleStatus != LisSampleStatus.Invalid &&
                                enuSampleStatus != LisSampleStatus.InitialStatus &&
                                enuSampleStatus != LisSampleStatus.HistoryRecord &&
                                enuSampleStatus != LisSampleStatus.Collected) ||
                                enuSampleStatus == LisSampleStatus.Acceptance)
                            {
                                p_blnCanInvalid = true;
                            }
                            else
                            {
                                p_blnCanInvalid = false;
                                p_strErrorMsg = "样本已处理!";
                            }
                        }
                        break;
                    case 2:
                        {
                            if (!(enuSampleStatus != LisSampleStatus.InitialStatus &&
                                enuSampleStatus != LisSampleStatus.Invalid &&
                                enuSampleStatus != LisSampleStatus.InitialStatus &&
                                enuSampleStatus != LisSampleStatus.HistoryRecord) ||
                                enuSampleStatus == LisSampleStatus.Collected)
                            {
                                p_blnCanInvalid = true;
                            }
                            else
                            {
                                p_blnCanInvalid = false;
                                p_strErrorMsg = "样本已核收!";
                            }
                        }
                        break;
                }
            }
            catch (Exception Err)
            {
                // An exception makes both results false. Its text is added to the message and the
                // full error is logged.
                p_blnCanInvalid = false;
                p_strErrorMsg = "判断申请单状态失败！" + Err.Message;
                blRes = false;

                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(Err, true);
            }

            return blRes;
        }

        /// <summary>
        /// 作废检验申请单(医嘱作废调用)
        /// </summary>
        /// <param name="p_objApplOrderVO">需要作废的申请VO</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        /// <returns></returns>
        public bool m_blnInvalidApplicationByExcuteID(
            clsInfInvalidOrder_VO p_objApplOrderVO,
            string p_strHjalririaID,
            out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blRes = false;
            // There is no null guard here. A null VO throws inside the check, which catches it and
            // returns false, so this method returns false with its own message.
            try
            {
                bool blCanInvalid = false;
                blRes = this.m_blnCanInvalidApplicationByExcuteID(p_objApplOrderVO, p_strHjalririaID,
                    out blCanInvalid, out p_strErrorMsg);
                if (!blRes)
                {
                    // The check's own message is replaced with a generic one, so the reason for a
                    // failed check does not reach the caller.
                    p_strErrorMsg = "判断对应申请单是否允许作废失败！";
                    return blRes;
                }

                // When cancellation is not allowed, the check's message is kept; it can be null,
                // as the check explains.
                if (!blCanInvalid)
                {
                    blRes = false;
                    return blRes;
                }

                clsLisInterfacePub_Serv objServ = new clsLisInterfacePub_Serv();
                // Invalidates by execution ID, operator ID and hjalriria ID. A result of zero or
                // less gives the failure message.
                long lngRes = objServ.m_lngInvalidApplicationByExcuteID(
                     p_objApplOrderVO.m_strOrderExcuteID, p_objApplOrderVO.m_strOperatorID, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    blRes = false;
                    p_strErrorMsg = "作废医嘱对应检验申请单失败！";
                    return blRes;
                }

                blRes = true;

            }
            catch (Exception Err)
            {
                blRes = false;
                p_strErrorMsg = "作废医嘱对应检验申请单失败！\r\n" + Err.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(Err, true);
            }
            return blRes;
        }


        /// <summary>
        /// 接口获取Lis结果
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objResultArr">返回结果数组</param>
        /// <returns>成功：true，失败：false</returns>
        public bool m_blnGetPatientReport(string p_strHjalririaID, string p_strInPatientNO,
            string            p_strInHjalririaDate,
            string            p_strOutHjalririaDate,
            out clsLISPatientCheckResultInfoVO[] p_objResultArr)
        {
            p_objResultArr = null;
            bool blRes = false;

            try
            {
                clsLisInterfacePubQuery_Serv objServ = new clsLisInterfacePubQuery_Serv();
                // The result array is filled through the service's out parameter. A result of zero
                // or less returns false but leaves whatever array the service set.
                long lngRes = objServ.m_lngGetPatientReport(p_strHjalririaID, p_strInPatientNO,
                    p_strInHjalririaDate, p_strOutHjalririaDate, out p_objResultArr);
                if (lngRes <= 0)
                {
                    blRes = false;
                    return blRes;
                }

                blRes = true;
            }
            catch (Exception)
            {
                // Exceptions are swallowed: false is returned with no message and no log entry.
                blRes = false;
            }
            return blRes;
        }

        /// <summary>
        /// 获取体检备案相关检验结果
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strRegNo"></param>
        /// <param name="p_ResultArr"></param>
        /// <returns></returns>
        public bool m_blnGetPEReportData(string p_strHjalririaID, string p_strRegNo,
            string p_strApplyID,
            out clsPEItemResult_VO[] p_ResultArr)
        {
            p_ResultArr = null;
            bool blRes = false;

            try
            {
                clsLisInterfacePubQuery_Serv objServ = new clsLisInterfacePubQuery_Serv();
                // Same pattern as m_blnGetPatientReport, looked up by registration number and
                // apply ID.
                long lngRes = objServ.m_lngGetPEReportData(p_strHjalririaID, p_strRegNo, p_strApplyID, out p_ResultArr);
                if (lngRes <= 0)
                {
                    blRes = false;
                    return blRes;
                }

                blRes = true;
            }
            catch (Exception)
            {
                // Exceptions here are also swallowed without a log entry.
                blRes = false;
            }
            return blRes;
        }
        /// <summary>
        /// 收费时检查医嘱列表中的Lis医嘱登记情况
        /// </summary>
        /// <param name="P_ArrInfChargeStatus"></param>
        /// <param name="p_strErrorMsg"></param>
        /// <param name="p_OrderID"></param>
        /// <param name="p_enumHjalriria"></param>
        /// <returns></returns>
        public bool m_blnIsAllSendLisOrder(clsInfChargeStatus_VO[] p_ArrInfChargeStatus, jalmeDor.Base.Global.Data.enmHjalriria p_enumHjalriria, out clsInfChargeStatus_VO[] p_OrderID, LisPatientType p_objPatientType, out string p_strErrorMsg, string p_strListOrderName)
        {
            p_OrderID = null;
            bool blRes = false;
            p_strErrorMsg = "";

            try
            {
                clsLisInterfacePub_Serv objServ = new clsLisInterfacePub_Serv();
                // The service's bool is returned directly, and its out parameters fill p_OrderID
                // and p_strErrorMsg.
                blRes = objServ.m_blnIsAllSendLisOrder(null, p_ArrInfChargeStatus, p_enumHjalriria, out p_OrderID, p_objPatientType, out p_strErrorMsg, p_strListOrderName);
            }
            catch (Exception Err)
            {
                // An exception is logged and false returned. This method sets no error message of
                // its own.
                blRes = false;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(Err, true);
            }
            return blRes;
        }


        //糖尿病OGTT
        /// <summary>
        /// 查询糖尿病OGTT检验申请号
        /// </summary>
        /// <param name="p_strApplyId"></param>
        /// <param name="p_strLisApplIDArr"></param>
        /// <returns></returns>
        public long m_lngSelectOGTT_AppId(string p_strApplyId, out string[] p_strLisApplIDArr, enmHjalriria p_enumHjalriria)
        {
            p_strLisApplIDArr = null;
            long lngRes = 0;

            try
            {
                clsLisInterfacePub_Serv objServ = new clsLisInterfacePub_Serv();
                // The service's count is returned as it is. The hjalriria value received by this
                // method is not passed on.
                lngRes = objServ.m_lngSelectOGTT_AppId(null, p_strApplyId, out p_strLisApplIDArr);
            }
            catch (Exception)
            {
                // Any exception turns into a return value of 0 with no log entry, the same value a
                // failed lookup returns.
                lngRes = 0;
            }
            return lngRes;

        }

        #endregion


    }
}
