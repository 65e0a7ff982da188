/*
 * Reads inpatient overdraft history and stopped-order drug return data through clsHRPTableService,
 * binding positional "?" parameters whose order must match the markers in each SQL text. Both
 * public methods check the caller's privilege first, build SQL, fill parameters, query, dispose
 * the service and map DataRows into value objects. Exceptions are logged and swallowed, and the
 * method returns lngRes as it stood at that moment. The stop-order path calls clsBIHNoTransation
 * per row and marks the COM+ context to abort when a step fails. The private helper counts how
 * many semicolon-separated execution times fall on one side of a daily cutoff.
 */
using System;
using System.Collections.Generic;
using s_db = System.Data;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;
using s_Collections = System.Collections;
using System.Security.Principal;
using System.Text;
namespace jalmeDor.Ipd.Base.Svc
{
    public partial class clsHISZYNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 提取透支历史记录
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetOverDraftHistory(IPrincipal p_objPrincipal, string p_strID, string p_strInpatientId, out clsOverDraftVO[] p_objOverDraftArr, int p_intFlags, out string p_strDeptName, string p_strHjalririaID)
        {
            // -1 is the failure code; the early exit below and a failed privilege check both leave
            // it for the caller.
            long lngRes = -1;
            p_strDeptName = "";
            p_objOverDraftArr = null;
            // At least one key is needed; with both empty the method returns -1 with an empty
            // department name and a null array, before the privilege check runs.
            if (string.IsNullOrEmpty(p_strID) && string.IsNullOrEmpty(p_strInpatientId))
            {
                return lngRes;
            }
            string strSQL = string.Empty;
            string strSQL2 = string.Empty;

            // The privilege check is keyed on the class and method name strings; a negative result
            // returns -1 without touching the database.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetOverDraftHistory");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // dbParam is rebuilt before the second query because the two SQL texts have
                // different marker counts.
                IDataParameter[] dbParam = null;
                DataTable dtbOverDraftHistory = new DataTable();
                DataTable dtbInpatientInfo = new DataTable();

                clsHRPTableService objService = new clsHRPTableService();
                // Flag 1 treats p_strID as a department ID and p_strInpatientId as an inpatient
                // number, either of which may be empty. Any other flag treats p_strID as a
                // register ID and ignores p_strInpatientId.
                if (p_intFlags == 1)
                {
                    #region 全部
                    //修改筛选条件，加上登记科室
                    string strLimitSqlFilter = "";
                    // Filter values are collected in marker order. They bind after the hjalriria
                    // IDs because the {0} text lands at the end of each subquery.
                    List<string> lsParam = new List<string>();
                    // Example: with both keys set, the filter becomes " and a.deptid_chr = ?  and
                    // a.inpatientid_chr = ? " and lsParam is [department, inpatient number].
                    if (!string.IsNullOrEmpty(p_strID))
                    {
                        strLimitSqlFilter += " and a.deptid_chr = ? ";
                        lsParam.Add(p_strID);
                    }
                    if (!string.IsNullOrEmpty(p_strInpatientId))
                    {
                        strLimitSqlFilter += " and a.inpatientid_chr = ? ";
                        lsParam.Add(p_strInpatientId);
                    }
                    // Employees are outer-joined with (+), so an overdraft with no start or stop
                    // operator still returns, with a null name. Only registers with status 1 that
                    // pass the filter are included.
                    strSQL = @"select a.registerid_vchr,
       a.guarantor_vchr,
       a.startdate_dat,
       a.stopdate_dat,
       a.overdraftkind_int,
       a.status_int,
       a.overdraftlimit_mny,
       a.overdraftnote_vchr,
       b.lastname_vchr as startoperater_vchr,
       c.lastname_vchr as stopoperater_vchr
  from t_opr_bih_overdraftextend a, t_bse_employee b, t_bse_employee c
 where a.startoperater_vchr = b.empid_chr(+)
   and a.stopoperater_vchr = c.empid_chr(+) 
   and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=?
   and a.registerid_vchr in (select a.registerid_chr
                               from t_opr_bih_register a
                              where a.status_int = 1 and a.hjalririaid_chr=?
                                {0})";
                    // The same filter text goes into both queries, so lsParam supplies the
                    // trailing values for both parameter arrays.
                    strSQL = string.Format(strSQL, strLimitSqlFilter);

                    // Registerdetail is inner-joined, so a register without a detail row is
                    // dropped. Bed, pay type and department are outer-joined and may come back
                    // null.
                    strSQL2 = @"select a.registerid_chr,
       a.inpatientid_chr,
       a.inpatient_dat,
       b.lastname_vchr,
       b.sex_chr,
       b.birth_dat,
       c.code_chr,
       d.paytypename_vchr,
       e.deptname_vchr
  from t_opr_bih_register       a,
       t_opr_bih_registerdetail b,
       t_bse_bed                c,
       t_bse_patientpaytype     d,
       t_bse_deptdesc e
 where a.registerid_chr = b.registerid_chr
   and a.bedid_chr = c.bedid_chr(+)
   and a.paytypeid_chr = d.paytypeid_chr(+)
   and a.deptid_chr = e.deptid_chr(+)
   and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
   and d.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=?
   and a.registerid_chr in (select a.registerid_chr
                              from t_opr_bih_register a
                             where a.status_int = 1 and a.hjalririaid_chr=?
                               {0})";
                    strSQL2 = string.Format(strSQL2, strLimitSqlFilter);
                    // 4 covers the three hjalriria markers in the outer query plus one in the
                    // subquery, all of which come before the filter markers.
                    objService.CreateDatabaseParameter(lsParam.Count + 4, out dbParam);
                    // With both filters set, lsParam.Count is 2, so six parameters exist: slots 0
                    // to 3 get the hjalriria ID, slot 4 the department and slot 5 the inpatient
                    // number.
                    for (int i = 0; i < 4; ++i)
                    {
                        dbParam[i].Value = p_strHjalririaID;
                    }
                    for (int i = 0; i < lsParam.Count; ++i)
                    {
                        dbParam[i + 4].Value = lsParam[i];
                    }
                    //获取
                    lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtbOverDraftHistory, dbParam);
                    // Patient details are fetched only when history rows exist; otherwise
                    // dtbInpatientInfo stays the empty table created above.
                    if (lngRes > 0 && dtbOverDraftHistory.Rows.Count > 0)
                    {
                        dbParam = null;
                        // 6 covers the five outer hjalriria markers plus one in the subquery.
                        objService.CreateDatabaseParameter(lsParam.Count + 6, out dbParam);
                        // With both filters set, eight parameters exist here: slots 0 to 5 get the
                        // hjalriria ID, then department, then inpatient number.
                        for (int i = 0; i < 6; ++i)
                        {
                            dbParam[i].Value = p_strHjalririaID;
                        }
                        for (int i = 0; i < lsParam.Count; ++i)
                        {
                            dbParam[i + 6].Value = lsParam[i];
                        }
                        lngRes = objService.lngGetDataTableWithParameters(strSQL2, out dtbInpatientInfo, dbParam);
                        if (dtbInpatientInfo != null && dtbInpatientInfo.Rows.Count > 0)
                        {
                            // The department name comes from the first returned row. The query has
                            // no ORDER BY, so when registers span departments it is whichever row
                            // comes first.
                            p_strDeptName = dtbInpatientInfo.Rows[0]["deptname_vchr"].ToString().Trim();
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 指定病人
                    // This branch selects one register directly and does not require register
                    // status 1.
                    strSQL = @"select a.registerid_vchr,
       a.guarantor_vchr,
       a.startdate_dat,
       a.stopdate_dat,
       a.overdraftkind_int,
       a.status_int,
       a.overdraftlimit_mny,
       a.overdraftnote_vchr,
       b.lastname_vchr as startoperater_vchr,
       c.lastname_vchr as stopoperater_vchr
  from t_opr_bih_overdraftextend a, t_bse_employee b, t_bse_employee c
 where a.startoperater_vchr = b.empid_chr(+)
   and a.stopoperater_vchr = c.empid_chr(+)
   and a.registerid_vchr = ?
   and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=? ";
                    strSQL2 = @"select a.registerid_chr,
       a.inpatientid_chr,
       a.inpatient_dat,
       b.lastname_vchr,
       b.sex_chr,
       b.birth_dat,
       c.code_chr,
       d.paytypename_vchr,
       e.deptname_vchr
  from t_opr_bih_register       a,
       t_opr_bih_registerdetail b,
       t_bse_bed                c,
       t_bse_patientpaytype     d, 
       t_bse_deptdesc e
 where a.registerid_chr = b.registerid_chr
   and a.bedid_chr = c.bedid_chr(+)
   and a.paytypeid_chr = d.paytypeid_chr(+)
   and a.deptid_chr = e.deptid_chr(+)
   and a.registerid_chr = ?
   and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr(+)=? and d.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=? ";
                    objService.CreateDatabaseParameter(4, out dbParam);
                    // Marker order is the register ID first, then the three hjalriria IDs.
                    dbParam[0].Value = p_strID;
                    dbParam[1].Value = p_strHjalririaID;
                    dbParam[2].Value = p_strHjalririaID;
                    dbParam[3].Value = p_strHjalririaID;
                    lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtbOverDraftHistory, dbParam);
                    if (lngRes > 0 && dtbOverDraftHistory.Rows.Count > 0)
                    {
                        dbParam = null;
                        // Six markers in strSQL2: the register ID first, then one hjalriria ID
                        // each for tables a to e.
                        objService.CreateDatabaseParameter(6, out dbParam);
                        dbParam[0].Value = p_strID;
                        dbParam[1].Value = p_strHjalririaID;
                        dbParam[2].Value = p_strHjalririaID;
                        dbParam[3].Value = p_strHjalririaID;
                        dbParam[4].Value = p_strHjalririaID;
                        dbParam[5].Value = p_strHjalririaID;
                        lngRes = objService.lngGetDataTableWithParameters(strSQL2, out dtbInpatientInfo, dbParam);
                        if (dtbInpatientInfo != null && dtbInpatientInfo.Rows.Count > 0)
                        {
                            p_strDeptName = dtbInpatientInfo.Rows[0]["deptname_vchr"].ToString().Trim();
                        }
                    }
                    #endregion
                }
                // The service is released before mapping, because the mapping below reads only the
                // filled DataTables.
                objService.Dispose();
                objService = null;

                int intRows = dtbOverDraftHistory.Rows.Count;
                // lngRes here comes from the last query run, so a failed patient-detail query
                // leaves no array even when history rows exist. An empty history also leaves
                // p_objOverDraftArr null.
                if (lngRes > 0 && intRows > 0)
                {
                    p_objOverDraftArr = new clsOverDraftVO[intRows];
                    // An empty filter keeps every row, sorted by register and then start date.
                    // Array index i follows this sorted order, not the query order.
                    DataRow[] arrDR = dtbOverDraftHistory.Select(string.Empty, "registerid_vchr asc,startdate_dat asc");

                    DataRow drCurRow = null;
                    DataRow[] arrInpatientInfo = null;
                    for (int i = 0; i < intRows; i++)
                    {
                        drCurRow = arrDR[i];
                        p_objOverDraftArr[i] = new clsOverDraftVO();
                        p_objOverDraftArr[i].m_strRegisterID = drCurRow["registerid_vchr"].ToString();
                        // Nullable columns are copied only when not DBNull, so the VO keeps its
                        // own default otherwise. Start date, kind and status are converted without
                        // a null check.
                        if (drCurRow["guarantor_vchr"] != System.DBNull.Value)
                        {
                            p_objOverDraftArr[i].m_strGuarantor = drCurRow["guarantor_vchr"].ToString();
                        }
                        p_objOverDraftArr[i].m_dtmBegin = Convert.ToDateTime(drCurRow["startdate_dat"]);
                        if (drCurRow["stopdate_dat"] != System.DBNull.Value)
                        {
                            p_objOverDraftArr[i].m_dtmEnd = Convert.ToDateTime(drCurRow["stopdate_dat"]);
                        }
                        p_objOverDraftArr[i].m_intOverDraftKind = Convert.ToInt32(drCurRow["overdraftkind_int"]);
                        p_objOverDraftArr[i].m_intStatus = Convert.ToInt32(drCurRow["status_int"]);
                        // The stored status is kept only while now lies between begin and end.
                        // Example: an end date an hour ago makes the status 0 whatever the
                        // database holds.
                        DateTime nowtime = System.DateTime.Now;
                        if (nowtime < p_objOverDraftArr[i].m_dtmBegin || nowtime > p_objOverDraftArr[i].m_dtmEnd)
                        {
                            p_objOverDraftArr[i].m_intStatus = 0;
                        }
                        if (drCurRow["overdraftlimit_mny"] != System.DBNull.Value)
                        {
                            p_objOverDraftArr[i].m_dcmOverDraft = Convert.ToDecimal(drCurRow["overdraftlimit_mny"]);
                        }
                        if (drCurRow["overdraftnote_vchr"] != System.DBNull.Value)
                        {
                            p_objOverDraftArr[i].m_strOverDraftNote = drCurRow["overdraftnote_vchr"].ToString();
                        }
                        if (drCurRow["startoperater_vchr"] != System.DBNull.Value)
                        {
                            p_objOverDraftArr[i].m_strStartOperator = drCurRow["startoperater_vchr"].ToString();
                        }
                        if (drCurRow["stopoperater_vchr"] != System.DBNull.Value)
                        {
                            p_objOverDraftArr[i].m_strStopOperator = drCurRow["stopoperater_vchr"].ToString();
                        }
                        // Patient details are matched by register ID and the first match is used;
                        // with no match, the patient fields stay unset.
                        arrInpatientInfo = dtbInpatientInfo.Select(@"registerid_chr = '" + p_objOverDraftArr[i].m_strRegisterID + @"'", string.Empty);
                        if (arrInpatientInfo != null && arrInpatientInfo.Length > 0)
                        {
                            p_objOverDraftArr[i].m_strInpatientNo = arrInpatientInfo[0]["inpatientid_chr"].ToString();
                            p_objOverDraftArr[i].m_strPateintName = arrInpatientInfo[0]["lastname_vchr"].ToString();
                            p_objOverDraftArr[i].m_strSex = arrInpatientInfo[0]["sex_chr"].ToString();
                            if (arrInpatientInfo[0]["paytypename_vchr"] != System.DBNull.Value)
                            {
                                p_objOverDraftArr[i].m_strChargeType = arrInpatientInfo[0]["paytypename_vchr"].ToString();
                            }
                            if (arrInpatientInfo[0]["code_chr"] != System.DBNull.Value)
                            {
                                p_objOverDraftArr[i].m_strBedNo = arrInpatientInfo[0]["code_chr"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                // After logging, the method returns lngRes as it was when the exception occurred,
                // which can be positive with a partly filled array.
                clsLogText objlog = new clsLogText();
                objlog.LogError(Err);
            }
            return lngRes;
        }



        /// <summary>
        /// 提取停嘱退药信息
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetStopOrder(IPrincipal p_objPrincipal, System.Collections.ArrayList p_arrDeptID,
            System.TimeSpan m_tsPutMedTime, string m_strRegID,
            System.Collections.Generic.List<string> m_glsParamValue, out List<clsStopOrder_VO> p_objStopVo, string p_strHjalririaID)
        {
            long lngRes = -1;
            DataTable dtbResult = null;
            string strSQL = string.Empty;
            p_objStopVo = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetStopOrder");
            if (lngRes < 0)
            {
                return -1;
            }
            #region 病区SQL语句
            // One marker per ward: three ward IDs give "?,?,?". The capacity of 11 characters per
            // ID is only a size hint.
            System.Text.StringBuilder strbDeptList = new System.Text.StringBuilder(p_arrDeptID.Count * 11);
            int i = 0;
            // There is one positional marker per ward ID. dbParam fills the first intDeptCount
            // slots in the same order, before the register and hjalriria markers that follow in the
            // SQL.
            for (i = 0; i < p_arrDeptID.Count - 1; i++)
            {
                strbDeptList.Append("?,");
            }
            strbDeptList.Append("?");
            #endregion
            #region 处理配置过来的时间
            // This copy keeps the configured default cutoff, because m_tsPutMedTime is overwritten
            // for each row below.
            System.TimeSpan StartTimeOfDay = new TimeSpan(m_tsPutMedTime.Ticks);//取得发药时间
            Dictionary<string, TimeSpan> deptTsDic = new Dictionary<string, TimeSpan>();
            string[] arrMedTime = null;
            TimeSpan exceptionTime = new TimeSpan(18, 0, 0);
            i = 0;
            // Each entry has the form "ward;ward*H:MM"; entries without exactly one '*' are
            // skipped. Example: "...*17:30" gives hour 17 and minutes 3*10+0 = 30. Only the first
            // setting for a ward is kept. This parsing runs before the try block, so an exception
            // from a malformed entry reaches the caller rather than the log.
            for (; i < m_glsParamValue.Count; i++)
            {
                //切分掉异常的时间点
                arrMedTime = m_glsParamValue[i].Split('*');
                if (arrMedTime.Length == 2)
                {
                    int indexOfChar = arrMedTime[1].IndexOf(':');
                    string strHour = arrMedTime[1].Substring(0, indexOfChar);
                    string strMinute0 = arrMedTime[1].Substring(indexOfChar + 1, 1);
                    string strMinute1 = arrMedTime[1].Substring(indexOfChar + 2, 1);
                    exceptionTime = new TimeSpan(int.Parse(strHour), int.Parse(strMinute0) * 10 + int.Parse(strMinute1), 0);
                    string[] arrTemp = arrMedTime[0].Split(';');
                    for (int j = 0; j < arrTemp.Length; j++)
                    {
                        if (!deptTsDic.ContainsKey(arrTemp[j]))
                        {
                            deptTsDic.Add(arrTemp[j], exceptionTime);
                        }
                    }
                }
            }
            #endregion
            try
            {
                //增加查询条件状态为6
                //变更状态原因为：具有回退金额的医嘱状态为“校对无效”，虽其状态为6，但需要排除掉
                strSQL = @"select a.orderid_chr, a.name_vchr as ordername,
                                   a.recipeno2_int as recipeno_int, a.executedate_dat, a.postdate_dat,
                                   a.exetimes_vchr, a.startdate_dat, a.finishdate_dat, a.creator_chr,
                                   a.stoper_chr, a.use_dec, a.useunit_chr, a.execfreqname_chr,
                                   a.execdeptid_chr
                              from t_opr_bih_order a, t_opr_bih_register b, t_bse_bih_orderdic c,
                                   t_bse_bih_specordercate d
                             where a.registerid_chr = b.registerid_chr
                               and a.orderdicid_chr = c.orderdicid_chr
                               and c.ordercateid_chr = d.ordercateid_medicine_chr
                               and a.status_int = 6
                               and a.refundmentflag_int = 0
                               and a.execdeptid_chr in (" +
                                   strbDeptList.ToString().Trim()
                                 + ")"
                                 + @"
                               and b.registerid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? ";
                strbDeptList = null;
                //执行查询语句
                IDataParameter[] dbParam = null;
                clsHRPTableService objService = new clsHRPTableService();
                int intDeptCount = p_arrDeptID.Count;
                // The extra 5 are the register ID plus four hjalriria IDs, in the order their
                // markers appear after the ward list.
                objService.CreateDatabaseParameter(intDeptCount + 5, out dbParam);
                for (int j = 0; j < intDeptCount; j++)
                {
                    dbParam[j].Value = p_arrDeptID[j].ToString();
                }
                dbParam[intDeptCount].Value = m_strRegID;
                dbParam[intDeptCount + 1].Value = p_strHjalririaID;
                dbParam[intDeptCount + 2].Value = p_strHjalririaID;
                dbParam[intDeptCount + 3].Value = p_strHjalririaID;
                dbParam[intDeptCount + 4].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtbResult, dbParam);
                objService.Dispose();
                objService = null;
                // SetAbort marks the COM+ transaction context to abort before the negative code
                // returns.
                if (lngRes < 0)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes;
                }
                //如果查询的行数为0则返回
                if (dtbResult.Rows.Count < 1)
                {
                    return lngRes;
                }
                //处理Datatable
                dtbResult.DefaultView.Sort = "recipeno_int asc, orderid_chr asc";
                dtbResult = dtbResult.DefaultView.ToTable();
                //每一行数据进行操作
                int rows = dtbResult.Rows.Count;
                // The capacity is doubled because one order can produce both a "Source" entry and
                // a "Now" entry.
                p_objStopVo = new List<clsStopOrder_VO>(rows * 2);
                // "Now" entries are held apart and appended after every "Source" entry once the
                // loop ends.
                List<clsStopOrder_VO> lsTempNow = new List<clsStopOrder_VO>(rows * 2);
                clsCurrentPutMedBase_VO m_objTemp = null;
                int SendToDayCount = 0;
                int SendTomorrowBackCount = 0;
                clsBIHNoTransation clsBIHIPT = new clsBIHNoTransation();
                for (i = 0; i < rows; i++)
                {
                    DataRow drCurRow = dtbResult.Rows[i];
                    // Rows without an execute date produce no entry at all.
                    if (drCurRow["executedate_dat"] != System.DBNull.Value)
                    {
                        clsStopOrder_VO m_objStop = new clsStopOrder_VO();
                        // The cutoff for this row is the execute ward's configured time when one
                        // exists, otherwise the default kept in StartTimeOfDay.
                        if (deptTsDic.ContainsKey(drCurRow["execdeptid_chr"].ToString()))
                        {
                            m_tsPutMedTime = deptTsDic[drCurRow["execdeptid_chr"].ToString()];
                        }
                        else
                        {
                            m_tsPutMedTime = StartTimeOfDay;
                        }
                        //医嘱赋值
                        m_objStop.m_dtmStartDate = DateTime.Parse(drCurRow["startdate_dat"].ToString());
                        m_objStop.m_dtmFinishDate = DateTime.Parse(drCurRow["finishdate_dat"].ToString());
                        m_objStop.m_dtmExecDate = DateTime.Parse(drCurRow["executedate_dat"].ToString());
                        m_objStop.m_intRecipeNo = int.Parse(drCurRow["recipeno_int"].ToString());
                        m_objStop.m_dtmPostDate = DateTime.Parse(drCurRow["postdate_dat"].ToString());
                        // m_strCreator is filled from the stop operator column stoper_chr.
                        m_objStop.m_strCreator = drCurRow["stoper_chr"].ToString();
                        m_objStop.m_strExectimes = drCurRow["exetimes_vchr"].ToString();
                        m_objStop.m_strOrderID = drCurRow["orderid_chr"].ToString();
                        m_objStop.m_strOrderName = drCurRow["ordername"].ToString();
                        //次剂量与单位转换
                        m_objStop.m_strUsage = drCurRow["use_dec"].ToString() + drCurRow["useunit_chr"].ToString();
                        m_objStop.m_strFreq = drCurRow["execfreqname_chr"].ToString();
                        //Source代表初始情况
                        m_objStop.m_strKey = "Source";
                        // blnSameDate means the order finished on its post day, blnSameExecDate
                        // that it finished on its execute day, and blnBiggerThan15 that the finish
                        // time is after this row's cutoff.
                        bool blnSameDate = false;
                        bool blnSameExecDate = false;
                        bool blnBiggerThan15 = false;
                        if (m_objStop.m_dtmFinishDate.Date == m_objStop.m_dtmPostDate.Date)
                        {
                            blnSameDate = true;
                        }
                        if (m_objStop.m_dtmFinishDate.Date == m_objStop.m_dtmExecDate.Date)
                        {
                            blnSameExecDate = true;
                        }
                        if (m_objStop.m_dtmFinishDate.TimeOfDay > m_tsPutMedTime)
                        {
                            blnBiggerThan15 = true;
                        }
                        // The execute date moves back one day only for an order posted before its
                        // finish day, finished on its execute day, at or before the cutoff.
                        // Example: posted on the 1st, executed on the 3rd at 08:00, finished on
                        // the 3rd at 10:00 with a 15:00 cutoff gives the 2nd at 08:00.
                        DateTime dtCheck = m_objStop.m_dtmExecDate;
                        if (!blnSameDate)
                        {
                            //昨天的医嘱，今天执行
                            if (blnSameExecDate)
                            {
                                if (!blnBiggerThan15)
                                {
                                    dtCheck = m_objStop.m_dtmExecDate.AddDays(-1);
                                }
                            }
                        }
                        // This is clsBIHNoTransation's counter, not the private method below. It
                        // returns today's and tomorrow's return counts, and a false result drops
                        // the order.
                        bool blnCanStop = clsBIHIPT.m_blnCalSendMedCount(out SendToDayCount, out SendTomorrowBackCount,
                            m_objStop.m_strExectimes, dtCheck, m_objStop.m_dtmFinishDate, m_tsPutMedTime, 
                            //当天执行医嘱
                            blnSameExecDate, p_strHjalririaID);
                        if (blnCanStop)
                        {
                            // This count is set before the lookup because m_lngGetStopPutInfo
                            // takes it by ref and may change it; it is read back afterwards.
                            m_objStop.m_intSendBackCount = SendToDayCount;
                            m_objTemp = new clsCurrentPutMedBase_VO();
                            m_objTemp.m_dtmFinishDat = m_objStop.m_dtmFinishDate;
                            m_objTemp.m_strOrderID = m_objStop.m_strOrderID;
                            m_objTemp.m_dtmStartDat = m_objStop.m_dtmStartDate;
                            // These flags repeat the tests above for the lookup object: new order
                            // when finished on the post day, executed today when finished on the
                            // execute day, CUR span after the cutoff and ALL otherwise.
                            if (m_objStop.m_dtmFinishDate.Date == m_objStop.m_dtmPostDate.Date)
                            {
                                m_objTemp.m_blnNewOrderFlag = true;
                            }
                            //证明医嘱执行日期在今天
                            if (m_objStop.m_dtmFinishDate.Date == m_objStop.m_dtmExecDate.Date)
                            {
                                m_objTemp.m_blnExecToday = true;
                            }
                            else
                            {
                                m_objTemp.m_blnExecToday = false;
                            }
                            if (m_objStop.m_dtmFinishDate.TimeOfDay > m_tsPutMedTime)
                            {
                                m_objTemp.m_intPutSpan = PUT_MED_OPTION.CUR;
                            }
                            else
                            {
                                m_objTemp.m_intPutSpan = PUT_MED_OPTION.ALL;
                            }
                            decimal dclMedFreeSendBack = 0.00M;
                            List<clsCurrentPutMed_VO> objTempListMed = null;
                            // The lookup returns the medicine list as an out value and updates the
                            // count and the refundable amount through ref.
                            lngRes = clsBIHIPT.m_lngGetStopPutInfo(p_objPrincipal, m_objTemp, out objTempListMed, ref SendToDayCount, ref dclMedFreeSendBack, p_strHjalririaID);
                            m_objStop.m_dclSendMedCount = dclMedFreeSendBack;
                            m_objStop.m_intSendBackCount = SendToDayCount;
                            // On failure the context aborts, and the caller receives the list as
                            // built so far together with the negative code.
                            if (lngRes < 0)
                            {
                                System.EnterpriseServices.ContextUtil.SetAbort();
                                return lngRes;
                            }
                            // A "Source" entry is kept only when the lookup returned a list; a
                            // null list drops the order from the output.
                            if (objTempListMed != null)
                            {
                                m_objStop.m_glsPutMed_VO = objTempListMed;
                                p_objStopVo.Add(m_objStop);
                            }
                            //医嘱如果跨时间段，则防止漏了下一时间点的金额
                            if (m_objTemp.m_intPutSpan == PUT_MED_OPTION.ALL && m_objTemp.m_blnExecToday && !m_objTemp.m_blnNewOrderFlag)
                            {
                                clsStopOrder_VO m_objStopTomorrow = new clsStopOrder_VO();
                                m_objStop.m_mthCopyTo(m_objStopTomorrow);
                                m_objStopTomorrow.m_glsPutMed_VO = null;
                                m_objTemp.m_intPutSpan = PUT_MED_OPTION.AFTER;
                                m_objTemp.m_blnNewOrderFlag = false;
                                m_objStopTomorrow.m_strKey = "Now";

                                dclMedFreeSendBack = 0.00M;
                                m_objStopTomorrow.m_intSendBackCount = SendTomorrowBackCount;
                                List<clsCurrentPutMed_VO> objTempListMed2 = null;
                                lngRes = clsBIHIPT.m_lngGetStopPutInfo(p_objPrincipal, m_objTemp, out objTempListMed2, ref SendTomorrowBackCount, ref dclMedFreeSendBack, p_strHjalririaID);
                                m_objStopTomorrow.m_dclSendMedCount = dclMedFreeSendBack;
                                m_objStopTomorrow.m_intSendBackCount = SendTomorrowBackCount;
                                // Count is never negative, so any non-null list is kept, even an
                                // empty one.
                                if (objTempListMed2 != null && objTempListMed2.Count >= 0)
                                {
                                    m_objStopTomorrow.m_glsPutMed_VO = objTempListMed2;
                                    lsTempNow.Add(m_objStopTomorrow);
                                }
                            }
                        }
                    }
                }
                // The output holds every "Source" entry in sorted order, followed by every "Now"
                // entry. TrimExcess drops the unused doubled capacity.
                p_objStopVo.AddRange(lsTempNow);
                p_objStopVo.TrimExcess();
            }
            catch (Exception err)
            {
                // After logging, p_objStopVo may be null or partly filled, and lngRes is returned
                // as it stood.
                clsLogText objLog = new clsLogText();
                objLog.LogError(err);
            }
            return lngRes;
        }
        /// <summary>
        /// 判断医嘱是否符合发药要求，并根据当前状态返回退药次数
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intSendBackTime">退药次数</param>
        /// <param name="m_strExeTime">医嘱的执行时间</param>
        /// <param name="m_dtFinishDate">医嘱的完成时间</param>
        /// <param name="m_tsPutMedTime">发药时间点</param>
        /// <returns>true/false</returns>
        [System.EnterpriseServices.AutoComplete]
        private bool m_blnCalSendMedCount(IPrincipal p_objPrincipal, out int p_intSendBackTime, out int p_intSumTimes,
             string m_strExeTime, DateTime m_dtFinishDate, TimeSpan m_tsPutMedTime)
        {
            // Both outputs are zeroed first, so every false return leaves them at 0.
            p_intSendBackTime = 0;
            p_intSumTimes = 0;
            bool blnReturn = false;
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_blnCalSendMedCount");
            if (lngRes < 0)
            {
                return false;
            }
            // An empty schedule returns false with a total of 0.
            if (m_strExeTime == "")
            {
                return blnReturn;
            }
            // Times are semicolon-separated and parsed by TimeSpan.Parse after trimming; a
            // malformed piece throws, since this method has no try block.
            string[] arrExecTime = m_strExeTime.Split(';');

            TimeSpan tsBuff = m_dtFinishDate.TimeOfDay;
            int intSum = 0;
            // The total counts every piece, whether or not it is counted as returned.
            p_intSumTimes = arrExecTime.Length;
            for (int i = 0; i < arrExecTime.Length; i++)
            {
                //转化字符串
                TimeSpan tsExeTime = TimeSpan.Parse(arrExecTime[i].Trim());
                // A finish before the cutoff counts times strictly between the finish and the
                // cutoff. A finish after the cutoff counts times strictly before the finish. A
                // finish exactly at the cutoff counts none. Example: "08:00;12:00;16:00" with a
                // 15:00 cutoff gives 1 for a 10:00 finish and 3 for a 17:00 finish.
                if (tsBuff < m_tsPutMedTime)
                {
                    if (tsBuff < tsExeTime && tsExeTime < m_tsPutMedTime)
                    {
                        intSum = intSum + 1;
                    }
                }
                else if (tsBuff > m_tsPutMedTime)
                {
                    //改动后发药时间为超过18点之后的时间都算当日
                    if (tsBuff > tsExeTime)
                    {
                        intSum = intSum + 1;
                    }
                }
            }
            // Once past the checks it returns true whatever the count, including 0.
            p_intSendBackTime = intSum;
            return true;
        }
    }
}
