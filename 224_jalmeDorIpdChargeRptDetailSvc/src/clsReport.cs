/*
 * Inpatient charge report queries for one hjalriria, run as a pooled COM+ component in which each
 * public method stands alone and shares no fields. Each method first creates its outputs, then
 * checks the caller with m_lngCheckCallPrivilege and returns -1 on refusal. On success it builds
 * Oracle SQL with positional ? placeholders, binds values in the exact order the placeholders
 * appear in the text, and runs it through a fresh clsHRPTableService. Any exception is logged with
 * clsLogText and swallowed, so callers see only the returned long and whatever the out values held
 * at that point.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsReport : clsMiddleTierBase
    {
        /// <summary>
        /// 按收费类别统计计算机通用格式报表
        /// </summary>
        /// <param name="p_objPrincipal">用户令牌</param> 
        /// <param name="BeginDate">开始时间</param> 
        /// <param name="EndDate">结束时间</param> 
        /// <param name="RepType">报表类别0-操作时间；1-记账时间</param> 
        /// <param name="StatType">统计方式0-统计收费项目；1-统计收费项目+收费类别</param> 
        /// <param name="dtMain">输出主项</param> 
        /// <param name="dtDet">输出明细</param> 
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>返回小于0则失败</returns>
        [AutoComplete]
        public long m_lngRptIncomeClass(System.Security.Principal.IPrincipal p_objPrincipal, string BeginDate, string EndDate, int RepType, int StatType, out DataTable dtMain, out DataTable dtDet, string p_strHjalririaID)
        {
            // returnValue carries the status. After the privilege check it holds that check's
            // result until a query call overwrites it, and it is what the method returns,
            // including after a caught exception.
            long returnValue = 0;
            string strSQL = "";

            // Both out tables are created before the privilege check, so a caller gets non-null,
            // empty tables even when -1 is returned.
            dtMain = new DataTable();
            dtDet = new DataTable();
            // The check is keyed by the class and method name strings. A negative result stops the
            // method before any database work.
            returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngRptIncomeClass");
            if (returnValue < 0)
            {
                return -1;
            }

            try
            {

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                //统计患者主信息
                strSQL = @"select a.chargeno_chr as chargeno, a.totalsum_mny as totalsum, '#' || c.paytype_int as paytype, (c.paysum_mny - c.refusum_mny) as paysum 
                         from t_opr_bih_charge a,	                          
	                          t_opr_bih_payment c	 		                          
                        where a.chargeno_chr = c.chargeno_vchr 	                          
                          and a.status_int = 1 	
 and a.hjalririaid_chr=? and c.hjalririaid_chr=?                          
                          and ([DateType] between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss')) 
                
                      union all

                      select a.chargeno_chr as chargeno, a.totalsum_mny as totalsum, '&' || b.internalflag_int as paytype, a.acctsum_mny as paysum 
                        from t_opr_bih_charge a,
                             t_bse_patientpaytype b 
                       where a.paytypeid_chr = b.paytypeid_chr(+)                             
                         and a.status_int = 1                          
                         and a.acctsum_mny <> 0 
 and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=?
                         and ([DateType] between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss'))";
                // Both halves of the union use the [DateType] token, and String.Replace swaps
                // every occurrence. So one call points the whole query at recdate_dat for RepType
                // 0 or at operdate_dat for RepType 1.
                if (RepType == 0)  //操作时间
                {
                    strSQL = strSQL.Replace("[DateType]", "a.recdate_dat");
                }
                else if (RepType == 1)  //记账时间
                {
                    strSQL = strSQL.Replace("[DateType]", "a.operdate_dat");
                }
                // There are eight placeholders because each half of the union has the same four,
                // in text order: two hjalriria IDs, then begin and end. Appending 00:00:00 and
                // 23:59:59 makes both dates inclusive whole days.
                objService.CreateDatabaseParameter(8, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = BeginDate + " 00:00:00";
                objParams[3].Value = EndDate + " 23:59:59";
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = BeginDate + " 00:00:00";
                objParams[7].Value = EndDate + " 23:59:59";
                // The main query's status is kept only when StatType is not 1. Otherwise the
                // detail query below overwrites it, so the returned value then reflects the detail
                // call.
                returnValue = objService.lngGetDataTableWithParameters(strSQL, ref dtMain, objParams);


                //统计费用明细
                if (StatType == 1)  //统计费用项目+类别
                {
                    // The detail query sums t_opr_bih_chargecat totals per charge and per
                    // charge-item type, giving one row per charge per type name and sort code. nvl
                    // shows a missing type name as '*'. Only types with flag_int = 3 are counted.
                    strSQL = @"select a.chargeno_chr as chargeno, nvl(d.typename_vchr, '*') as typename, sum(b.totalsum_mny) as catsum, d.sortcode_int as sortcode 
	                         from t_opr_bih_charge a,
		                          t_opr_bih_chargecat b,			                          
		                          t_bse_chargeitemextype d 
                            where a.chargeno_chr = b.chargeno_chr 	                          
	                          and b.itemcatid_chr = d.typeid_chr(+) 
	                          and a.status_int = 1                               
	                          and d.flag_int = 3 
                              and ([DateType] between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss'))
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and d.hjalririaid_chr(+)=?
                     group by a.chargeno_chr, d.typename_vchr, d.sortcode_int ";
                    // This uses the same date-column substitution as the main query, so the main
                    // and detail tables cover the same charges for a given RepType.
                    if (RepType == 0)  //操作时间
                    {
                        strSQL = strSQL.Replace("[DateType]", "a.recdate_dat");
                    }
                    else if (RepType == 1)  //记账时间
                    {
                        strSQL = strSQL.Replace("[DateType]", "a.operdate_dat");
                    }

                    // Here the date clause precedes the hjalriria clauses in the text, so the order
                    // is begin, end, then three hjalriria IDs. When StatType is not 1, dtDet stays
                    // the empty table created above.
                    objService.CreateDatabaseParameter(5, ref objParams);
                    objParams[0].Value = BeginDate + " 00:00:00";
                    objParams[1].Value = EndDate + " 23:59:59";
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strHjalririaID;
                    returnValue = objService.lngGetDataTableWithParameters(strSQL, ref dtDet, objParams);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown. dtMain and dtDet keep whatever they held
                // when the exception occurred, and the last status is returned.
                string test = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// 提供科室分组
        /// 如果有按，核算科目，排除项目，查询科室参数，则必须三个条件都要加上去。
        /// </summary>
        /// <param name="p_intFlag">状态:0:挂号1:住院</param> 
        /// <param name="p_startDate">起始时间</param> 
        /// <param name="p_strEndDate">结算时间</param> 
        /// <param name="p_arlDeptIDArr">科室分组</param> 
        /// <param name="p_strReduceItemArr">排除项目核算类别ID数组</param> 
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>返回小于0则失败</returns>
        [AutoComplete]
        public long m_lngGetDeptIDArr(System.Security.Principal.IPrincipal p_objPrincipal, int p_intFlag, string p_startDate, string p_strEndDate,
            ArrayList p_arlDeptIDArr, string[] p_strReduceItemArr, out List<string> p_lstGroupIDArr, string p_strHjalririaID)
        {
            // This returns distinct department group IDs that had matching charges in a period,
            // either from registration-side patient charges (flag 0) or inpatient charge entries
            // (flag 1). An optional department list and an optional excluded accounting-category
            // list narrow the match.
            long returnValue = 0;
            // The out list is created before the privilege check, so callers always get a list. It
            // stays empty on refusal, failure or no rows.
            p_lstGroupIDArr = new List<string>();
            returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetDeptIDArr");
            if (returnValue < 0)
            {
                return -1;
            }

            
            string strSQL = string.Empty;
            string strDeptCondition = string.Empty;
            string strReduceItemsCondition = string.Empty;
            // These lists hold the bound values in the same order as the placeholders written into
            // the condition strings. The binding loops below rely on that.
            List<string> lstDeptIDs = new List<string>();
            List<string> lstReduceItems = new List<string>();
            int intHjalririaParamCount = 0;
            // A null or empty list adds no department filter, so every mapped department of the
            // hjalriria can appear.
            if (p_arlDeptIDArr != null && p_arlDeptIDArr.Count > 0)
            {
                string strTempWhere = string.Empty;
                for (int i = 0; i < p_arlDeptIDArr.Count; i++)
                {
                    // Each department adds one "b.clacarea_chr = ? or " term. After Trim the text
                    // ends in "or", and Substring cuts those two characters. Two departments give
                    // "and (b.clacarea_chr = ? or b.clacarea_chr = ? )".
                    strTempWhere = strTempWhere + "b.clacarea_chr = ? or ";
                    lstDeptIDs.Add(p_arlDeptIDArr[i].ToString());
                }
                strTempWhere = strTempWhere.Trim();
                strDeptCondition += " and (" + strTempWhere.Substring(0, strTempWhere.Length - 2) + ")";
            }
            if (p_strReduceItemArr != null && p_strReduceItemArr.Length > 0)
            {
                for (int i = 0; i < p_strReduceItemArr.Length; i++)
                {
                    strReduceItemsCondition = strReduceItemsCondition + "?,";
                    // Surrounding single quotes are stripped, so an item passed as "'A01'" binds
                    // as A01.
                    lstReduceItems.Add(p_strReduceItemArr[i].ToString().Trim('\''));
                }
                // One "?," is added per item, and Substring drops the last comma. Three items give
                // "and b.calccateid_chr not in (?,?,?)".
                strReduceItemsCondition = "and b.calccateid_chr not in (" + strReduceItemsCondition.Substring(0, strReduceItemsCondition.Length - 1) + ")";
            }

            //挂号
            if (p_intFlag == 0)
            {
                // For flag 0, patient charges with status_int 1 and pstatus_int 1 or 2 are matched
                // through t_aid_deptmapping to groups of grouptype_int 1 by clacarea_chr. The
                // period is tested twice: once on the string dates through to_date and once on
                // bound date values. In this text the excluded-item condition comes before the
                // department condition, and the binding order below follows it.
                strSQL = @"select t.groupid_chr
                          from t_opr_bih_patientcharge b,
                               (select f.groupid_chr, f.groupname_chr, d.deptid_chr
                                  from t_aid_deptmapping d, t_aid_deptgroup f
                                 where d.groupid_chr = f.groupid_chr
                                   and f.grouptype_int = 1 and d.hjalririaid_chr=? and f.hjalririaid_chr=?) t
                         where b.status_int = 1
                           and b.pstatus_int in (1, 2) and b.hjalririaid_chr=?
                            " + strReduceItemsCondition + @"
                           and b.clacarea_chr = t.deptid_chr
                            " + strDeptCondition + @"
                           and b.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           and b.chargeactive_dat between ? and ?
                         group by t.groupid_chr
                         order by t.groupid_chr";
                // Three hjalriria placeholders (d, f and b) come before the optional conditions, so
                // they are bound first.
                intHjalririaParamCount = 3;
            }
            //住院
            if (p_intFlag == 1)
            {
                // For flag 1, charges with status_int 1 are joined to their item entries, and
                // recdate_dat bounds the period, again tested twice. Here the department condition
                // precedes the excluded-item condition. The ordering inside the inner select does
                // not affect the result, which the outer query orders by groupid_chr.
                strSQL = @"select t.groupid_chr
                          from t_opr_bih_charge a,
                               t_opr_bih_chargeitementry b,
                               (select f.groupid_chr, f.groupname_chr, d.deptid_chr
                                  from t_aid_deptmapping d, t_aid_deptgroup f
                                 where d.groupid_chr = f.groupid_chr
                                   and f.grouptype_int = 1 and d.hjalririaid_chr=? and f.hjalririaid_chr=?
                                order by f.pagecount_int) t
                         where a.chargeno_chr = b.chargeno_chr
                           and a.status_int = 1 and a.hjalririaid_chr=? and b.hjalririaid_chr=?
                           " + strDeptCondition + @"
                           and b.clacarea_chr = t.deptid_chr
                           " + strReduceItemsCondition + @"
                           and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                          and a.recdate_dat between ? and ?
                         group by t.groupid_chr
                         order by t.groupid_chr";
                // Four hjalriria placeholders (d, f, a and b) come before the department and
                // excluded-item lists.
                intHjalririaParamCount = 4;
            }
            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Size is the hjalriria placeholders, plus one per department, plus one per
                // excluded item, plus four dates. Example: flag 1 with 2 departments and 3
                // excluded items needs 4 + 2 + 3 + 4 = 13 parameters.
                objHRPService.CreateDatabaseParameter(intHjalririaParamCount + lstDeptIDs.Count + lstReduceItems.Count + 4, ref objParams);
                // intIndex is carried across all the binding loops, so each value lands in the
                // next free slot after the hjalriria IDs.
                int intIndex = 0;
                for (; intIndex < intHjalririaParamCount; intIndex++)
                {
                    objParams[intIndex].Value = p_strHjalririaID;
                }
                // Flag 0 binds excluded items before departments and flag 1 binds departments
                // first, matching where each query text places the two conditions.
                if (p_intFlag == 0)
                {
                    for (int i = 0; i < lstReduceItems.Count; i++)
                    {
                        objParams[intIndex++].Value = lstReduceItems[i];
                    }
                    for (int i = 0; i < lstDeptIDs.Count; i++)
                    {
                        objParams[intIndex++].Value = lstDeptIDs[i];
                    }
                }
                else
                {
                    for (int i = 0; i < lstDeptIDs.Count; i++)
                    {
                        objParams[intIndex++].Value = lstDeptIDs[i];
                    }
                    for (int i = 0; i < lstReduceItems.Count; i++)
                    {
                        objParams[intIndex++].Value = lstReduceItems[i];
                    }
                }
                // The first pair of dates feeds to_date as strings, so callers must pass full
                // 'yyyy-mm-dd hh24:mi:ss' text; no time is appended here. The second pair is the
                // same text converted by Convert.ToDateTime. An unparsable string throws there,
                // which the catch logs, leaving the list empty.
                objParams[intIndex].Value = p_startDate;
                objParams[intIndex + 1].Value = p_strEndDate;
                objParams[intIndex + 2].Value = Convert.ToDateTime(p_startDate);
                objParams[intIndex + 3].Value = Convert.ToDateTime(p_strEndDate);
                DataTable dt = null;
                returnValue = objHRPService.lngGetDataTableWithParameters(strSQL, ref dt, objParams);
                // Rows are copied only when the service reports a positive status and produced a
                // table. Each row adds its groupid_chr as text, already sorted by the query.
                if (returnValue > 0 && dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        p_lstGroupIDArr.Add(row["groupid_chr"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                string test = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// 根据科室、时间查询医保条目
        /// </summary>
        /// <param name="p_objPrincipal">登陆用户</param>
        /// <param name="BeginDate">开始时间</param> 
        /// <param name="EndDate">结束时间</param> 
        /// <param name="DeptIDArr">科室(集合对象)</param> 
        /// <param name="dt">输出结果</param> 
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>返回小于0则失败</returns>
        [AutoComplete]
        public long m_lngRptYBEntry(System.Security.Principal.IPrincipal p_objPrincipal, string BeginDate, string EndDate, ArrayList DeptIDArr, out DataTable dt, string p_strHjalririaID)
        {
            long returnValue = 0;

            // dt is created before the privilege check, so it is an empty table whenever the
            // method returns early or the query fails before the sort below.
            dt = new DataTable();
            returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngRptYBEntry");
            if (returnValue < 0)
            {
                return -1;
            }

            string strDeptCondition = string.Empty;
            List<string> lstDeptIDs = new List<string>();
            // This builds the same OR pattern as in m_lngGetDeptIDArr, here on a.areaid_chr. One
            // department gives "and (a.areaid_chr = ? )", and no departments give no filter.
            if (DeptIDArr != null && DeptIDArr.Count > 0)
            {
                string strTempWhere = string.Empty;
                for (int i = 0; i < DeptIDArr.Count; i++)
                {
                    strTempWhere = strTempWhere + "a.areaid_chr = ? or ";
                    lstDeptIDs.Add(DeptIDArr[i].ToString());
                }
                strTempWhere = strTempWhere.Trim();
                strDeptCondition = strDeptCondition + " and (" + strTempWhere.Substring(0, strTempWhere.Length - 2) + ")";
            }

            try
            {

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The inner select keeps billed charges (billno_int not null, status_int 1) in the
                // period and optional departments, taking the patient and inpatient IDs from the
                // register. The outer query requires a registerdetail row for the name. It
                // outer-joins the identity number by patient and pay type, with nvl supplying
                // fixed text when none matches, and the department name.
                string strSQL = @"select nvl(d.idno_vchr, '未填') as idno_vchr,
       to_char(a.operdate_dat, 'yyyy/mm/dd') as operdate,
       a.inpatientid_chr,
       c.lastname_vchr,
       e.deptname_vchr,
       a.acctsum_mny,
       a.sbsum_mny,a.discar_mny,
       a.totalsum_mny
  from (select a.registerid_chr,
               a.paytypeid_chr,
               b.patientid_chr,
               a.operdate_dat,
               b.inpatientid_chr,
               a.areaid_chr,
               a.acctsum_mny,
               a.sbsum_mny,
               a.totalsum_mny,a.discar_mny
          from t_opr_bih_charge a, t_opr_bih_register b
         where a.registerid_chr = b.registerid_chr
           and a.status_int = 1
           and a.billno_int is not null and a.hjalririaid_chr=? and b.hjalririaid_chr=?
           and (a.operdate_dat between ? and
               ? " + strDeptCondition + @")) a,
       t_opr_bih_registerdetail c,
       t_bse_patientidentityno d,
       t_bse_deptdesc e
 where a.registerid_chr = c.registerid_chr
   and a.patientid_chr = d.patientid_chr(+)
   and a.paytypeid_chr = d.paytypeid_chr(+)
   and a.areaid_chr = e.deptid_chr(+)
 and c.hjalririaid_chr=? and d.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=?";
                // Seven fixed placeholders plus one per department. The department condition sits
                // inside the inner select right after the date range, so the bind order is: two
                // hjalriria IDs, begin, end, the departments, then the outer hjalriria IDs for c, d
                // and e. Example: 3 departments give 10 parameters, with the outer hjalriria IDs at
                // 7, 8 and 9.
                objService.CreateDatabaseParameter(7 + lstDeptIDs.Count, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                // Unlike the other methods, the dates are bound as DbType.DateTime values compared
                // directly with operdate_dat, with no to_date. DateTime.Parse of the date plus
                // time throws on unparsable input, which the catch logs.
                objParams[2].DbType = DbType.DateTime;
                objParams[2].Value = DateTime.Parse(BeginDate + " 00:00:00");
                objParams[3].DbType = DbType.DateTime;
                objParams[3].Value = DateTime.Parse(EndDate + " 23:59:59");
                for (int i = 0; i < lstDeptIDs.Count; i++)
                {
                    objParams[4 + i].Value = lstDeptIDs[i];
                }
                int intIndex = 4 + lstDeptIDs.Count;
                objParams[intIndex].Value = p_strHjalririaID;
                objParams[intIndex + 1].Value = p_strHjalririaID;
                objParams[intIndex + 2].Value = p_strHjalririaID;
                DataTable dtTemp = new DataTable();
                returnValue = objService.lngGetDataTableWithParameters(strSQL, ref dtTemp, objParams);
                // Rows are sorted by department name, then operdate, then inpatient ID. operdate
                // is text in yyyy/mm/dd form, so sorting it as text is also chronological. ToTable
                // copies the sorted rows into dt.
                DataView dv = new DataView(dtTemp, "", "deptname_vchr asc,operdate asc,inpatientid_chr asc", DataViewRowState.CurrentRows);
                dt = dv.ToTable();
            }
            catch (Exception ex)
            {
                string test = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// 费用审核医嘱查询
        /// </summary>
        /// <param name="p_objPrincipal">登陆用户</param>
        /// <param name="p_dtmStartTime">操作起始时间</param>
        /// <param name="p_dtmEndTime">操作结束时间</param>
        /// <param name="p_strInPatientID">住院号</param>
        /// <param name="p_intQueryType">查询类型0-指定执行科;1-指定开单科</param>
        /// <param name="p_dtbResult">输出结果</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>返回小于0则失败</returns>
        [AutoComplete]
        public long m_lngGetInpatientChargeForCP(System.Security.Principal.IPrincipal p_objPrincipal, DateTime p_dtmStartTime, DateTime p_dtmEndTime, string p_strInPatientID, int p_intQueryType, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Unlike the report methods above, the result starts as null. It stays null when the
            // privilege check fails or an exception occurs before the query fills it.
            p_dtbResult = null;
            long returnValue = 0;

            returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetInpatientChargeForCP");
            if (returnValue < 0)
            {
                return -1;
            }

            string strSQL = string.Empty;
            // Type 0 reads t_opr_bih_patientcharge and groups by the executing department
            // (clacarea_chr). Any other value takes the else branch, which reads
            // t_opr_bih_chargeitementry and groups by the ordering department (createarea_chr).
            if (p_intQueryType == 0)//指定执行科
            {
                // Quantities and money are summed per inpatient number, department, patient
                // details, item code, name, spec, preparation type, unit price and discount. The
                // having clause drops groups whose quantities cancel out, for example +2 and -2.
                // Because c.deleted_int = 0 sits in the where clause, only rows whose charge item
                // has a matching medicine row are kept.
                strSQL = @"select g.inpatientid_chr,
       h.deptname_vchr clacareaname_chr,
       e.lastname_vchr,
       e.sex_chr,
       e.homeaddress_vchr,
       b.itemcode_vchr,
       a.chargeitemname_chr,
       a.spec_vchr,
       d.medicinepreptypename_vchr,
       sum(a.amount_dec) amount_dec,
       a.unitprice_dec,
       sum(a.totalmoney_dec) totalmoney_dec,
       a.discount_dec
  from t_opr_bih_patientcharge a
  left join t_bse_chargeitem b
    on b.itemid_chr = a.chargeitemid_chr and b.hjalririaid_chr(+)=? and b.deleted_int = 0
  left join t_bse_medicine c
    on c.medicineid_chr = b.itemsrcid_vchr and c.hjalririaid_chr(+)=?
  left join t_aid_medicinepreptype d
    on d.medicinepreptype_chr = c.medicinepreptype_chr and d.hjalririaid_chr(+)=?
  left join t_bse_patient e
    on e.patientid_chr = a.patientid_chr and e.hjalririaid_chr(+)=?
  left join t_opr_bih_register g
    on g.registerid_chr = a.registerid_chr and g.hjalririaid_chr(+)=?
  left join t_bse_deptdesc h
    on h.deptid_chr = a.clacarea_chr and h.hjalririaid_chr(+)=? --执行科室
 where a.status_int = 1 and a.hjalririaid_chr=?
   and a.chargeactive_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and g.inpatientid_chr = ?
   and b.deleted_int = 0
   and c.deleted_int = 0
 group by g.inpatientid_chr,
          h.deptname_vchr,
          e.lastname_vchr,
          e.sex_chr,
          e.homeaddress_vchr,
          b.itemcode_vchr,
          a.chargeitemname_chr,
          a.spec_vchr,
          d.medicinepreptypename_vchr,
          a.unitprice_dec,
          a.discount_dec
having sum(a.amount_dec) <> 0
 order by h.deptname_vchr, b.itemcode_vchr";
            }
            else//指定开单科
            {
                // This follows the same grouping, having and deleted-flag rules as type 0. It
                // reaches the patient through the register's patientid_chr rather than the charge
                // row, and filters the period on operdate_dat of the item entries.
                strSQL = @"select g.inpatientid_chr,
       i.deptname_vchr createareaname_chr,
       e.lastname_vchr,
       e.sex_chr,
       e.homeaddress_vchr,
       b.itemcode_vchr,
       a.chargeitemname_chr,
       a.spec_vchr,
       d.medicinepreptypename_vchr,
       sum(a.amount_dec) amount_dec,
       a.unitprice_dec,
       sum(a.totalmoney_dec) totalmoney_dec,
       a.discount_dec
  from t_opr_bih_chargeitementry a
  left join t_bse_chargeitem b
    on b.itemid_chr = a.chargeitemid_chr and b.hjalririaid_chr(+)=? and b.deleted_int = 0
  left join t_bse_medicine c
    on c.medicineid_chr = b.itemsrcid_vchr and c.hjalririaid_chr(+)=?
  left join t_aid_medicinepreptype d
    on d.medicinepreptype_chr = c.medicinepreptype_chr and d.hjalririaid_chr(+)=?
  left join t_opr_bih_charge k
    on k.chargeno_chr = a.chargeno_chr and k.hjalririaid_chr(+)=?
  left join t_opr_bih_register g
    on g.registerid_chr = a.registerid_chr and g.hjalririaid_chr(+)=?
  left join t_bse_patient e
    on e.patientid_chr = g.patientid_chr and e.hjalririaid_chr(+)=?
  left join t_bse_patientpaytype f
    on f.paytypeid_chr = e.paytypeid_chr and f.hjalririaid_chr(+)=?
  left join t_bse_deptdesc i
    on i.deptid_chr = a.createarea_chr and i.hjalririaid_chr(+)=?--开单科室
 where a.operdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and g.inpatientid_chr = ? and a.hjalririaid_chr=?
         and b.deleted_int = 0
         and c.deleted_int = 0
 group by g.inpatientid_chr,
          i.deptname_vchr,
          e.lastname_vchr,
          e.sex_chr,
          e.homeaddress_vchr,
          b.itemcode_vchr,
          a.chargeitemname_chr,
          a.spec_vchr,
          d.medicinepreptypename_vchr,
          a.unitprice_dec,
          a.discount_dec
having sum(a.amount_dec) <> 0
 order by i.deptname_vchr, b.itemcode_vchr";
            }
            try
            {

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Type 0 binds seven hjalriria IDs (joins b, c, d, e, g, h and the where on a),
                // then start, end and the inpatient number. Type 1 binds eight hjalriria IDs (joins
                // b, c, d, k, g, e, f, i), then start, end and the inpatient number, and finally
                // a.hjalririaid_chr, which follows the inpatient number in the text.
                if (p_intQueryType == 0)
                {
                    objService.CreateDatabaseParameter(10, ref objParams);
                    for (int i = 0; i < 7; i++)
                    {
                        objParams[i].Value = p_strHjalririaID;
                    }
                    // Only the date part of each DateTime is used. The time is fixed to the start
                    // of the first day and the last second of the end day, whatever time the
                    // caller passed.
                    objParams[7].Value = p_dtmStartTime.ToString("yyyy-MM-dd 00:00:00");
                    objParams[8].Value = p_dtmEndTime.ToString("yyyy-MM-dd 23:59:59");
                    objParams[9].Value = p_strInPatientID;
                }
                else
                {
                    objService.CreateDatabaseParameter(12, ref objParams);
                    for (int i = 0; i < 8; i++)
                    {
                        objParams[i].Value = p_strHjalririaID;
                    }
                    objParams[8].Value = p_dtmStartTime.ToString("yyyy-MM-dd 00:00:00");
                    objParams[9].Value = p_dtmEndTime.ToString("yyyy-MM-dd 23:59:59");
                    objParams[10].Value = p_strInPatientID;
                    objParams[11].Value = p_strHjalririaID;
                }
                // The query text, the table name list, the original start and end DateTime values,
                // the parameters, false and the hjalriria ID are handed to
                // m_lngQuerySegmentationData, which fills p_dtbResult.
                if (p_intQueryType == 0)//指定执行科，t_opr_bih_patientcharge是分表表，所以要用分表的SQL
                {
                    List<string> lstTableNames = new List<string>();
                    lstTableNames.Add("t_opr_bih_patientcharge");
                    returnValue = objService.m_lngQuerySegmentationData(strSQL, lstTableNames, p_dtmStartTime, p_dtmEndTime, objParams, ref p_dtbResult, false, p_strHjalririaID);
                }
                else //如果是指定开单科则用t_opr_bih_chargeitementry，因为t_opr_bih_chargeitementry是单表
                {
                    // The item-entry query runs as a single parameterised query. The service is
                    // then disposed, which happens only on this branch.
                    returnValue = objService.lngGetDataTableWithParameters(strSQL, ref p_dtbResult, objParams);
                    objService.Dispose();
                    objService = null;
                }
            }
            catch (Exception ex)
            {
                string test = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// 根据日期统计各门诊医生介绍住院的人数
        /// </summary>
        /// <param name="p_objPrincipal">登陆用户</param>
        /// <param name="p_strStart">开始日期yyyy-mm-dd</param>
        /// <param name="p_strEnd">结束日期yyyy-mm-dd</param>
        /// <param name="p_dtbIntroduceCount">输出结果</param>
        /// <param name="p_enmHjalriria">医院枚举</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>返回小于0则失败</returns>
        [AutoComplete]
        public long m_lngRptGetIntroduceCount(System.Security.Principal.IPrincipal p_objPrincipal, string p_strStart, string p_strEnd, out DataTable p_dtbIntroduceCount, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            // The result starts as null and is filled only by a successful query call.
            p_dtbIntroduceCount = null;
            long returnValue = 0;

            returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngRptGetIntroduceCount");
            if (returnValue < 0)
            {
                return -1;
            }
            string strcondition = "";
            // Only for the BeiJing value of the hjalriria enum, registrations with a related
            // registration ID are left out of the count. The appended text begins with a space so
            // it joins the status clause cleanly.
            if (p_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.BeiJing)
            {
                strcondition = " and r.relateregisterid_chr is null ";
            }
            // The query counts active registrations (status_int 1) per outpatient doctor by
            // inpatient_dat. The outer join keeps registrations whose doctor has no employee row,
            // grouping them under a null number and name. count(r.mzdoctor_chr) counts only
            // non-null doctor IDs, so registrations with no doctor add 0 to that group.
            string strSQL = @"select e.empno_chr,
                                       e.lastname_vchr,
                                       count(r.mzdoctor_chr) as countpatient
                                  from t_opr_bih_register r, t_bse_employee e
                                 where r.mzdoctor_chr = e.empid_chr(+)
                                   and r.status_int = 1" + strcondition + @"
                                   and r.inpatient_dat between
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and r.hjalririaid_chr=? and e.hjalririaid_chr(+)=?
                                 group by e.empno_chr, e.lastname_vchr";
            try
            {

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Placeholders in text order are start, end, then two hjalriria IDs. The dates get
                // 00:00:00 and 23:59:59 appended and are converted with 'yyyy-mm-dd hh24:mi:ss'.
                objService.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strStart + " 00:00:00";
                objParams[1].Value = p_strEnd + " 23:59:59";
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                returnValue = objService.lngGetDataTableWithParameters(strSQL, ref p_dtbIntroduceCount, objParams);
            }
            catch (Exception ex)
            {
                string test = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// 取得科室
        /// </summary>
        /// <param name="p_objPrincipal">登陆用户</param>
        /// <param name="p_dtResult">输出结果</param>
        /// <param name="p_strCondition">条件</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>返回小于0则失败</returns>
        [AutoComplete]
        public long m_lngGetDept(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strCondition, string p_strHjalririaID)
        {
            long returnValue = 0;
            // The base query keeps only departments with the fixed attribute ID in its where
            // clause. The hjalriria filter and sort are appended in either branch below.
            string p_strSQL = @"select t.deptname_vchr, t.pycode_chr,t.code_vchr,t.deptid_chr
                              from t_bse_deptdesc t
                             where t.attributeid = '0000003'";//科室,所有科室

            // The result table is created before the privilege check, so callers always receive a
            // table, empty on refusal or failure.
            p_dtResult = new DataTable();
            returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetDept");
            if (returnValue < 0)
            {
                return -1;
            }
            try
            {

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;


                // A non-empty condition is matched as a substring against the pinyin code, the
                // code and the department name. The same pattern is bound three times: "ab"
                // becomes "%AB%". The text is uppercased before matching.
                if (p_strCondition != "")
                {
                    p_strSQL = p_strSQL + " and (t.pycode_chr like ? or t.code_vchr like ? or t.deptname_vchr like ?) and t.hjalririaid_chr=?";
                    objService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = "%" + p_strCondition.ToUpper() + "%";
                    objParams[1].Value = "%" + p_strCondition.ToUpper() + "%";
                    objParams[2].Value = "%" + p_strCondition.ToUpper() + "%";
                    objParams[3].Value = p_strHjalririaID;

                    p_strSQL = p_strSQL + " order by t.code_vchr";

                    returnValue = objService.lngGetDataTableWithParameters(p_strSQL, ref p_dtResult, objParams);
                }
                else
                {
                    // With an empty condition, every department of the hjalriria that passes the
                    // attribute filter is returned, ordered by code.
                    p_strSQL = p_strSQL + " and t.hjalririaid_chr=? order by t.code_vchr";
                    objService.CreateDatabaseParameter(1, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    returnValue = objService.lngGetDataTableWithParameters(p_strSQL, ref p_dtResult, objParams);
                }
                // The service is disposed after either branch. This is skipped if the query
                // throws, since control then goes to the catch.
                objService.Dispose();
            }
            catch (Exception ex)
            {
                string test = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// 取得具体要显示的统计数据类型
        /// </summary>
        /// <param name="p_objPrincipal">登陆用户</param>
        /// <param name="p_dtResult">输出结果</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>返回小于0则失败</returns>
        [AutoComplete]
        public long m_lngGetType(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID)
        {
            long returnValue = 0;
            // This reads typeid_int and name_cnr rows of t_bse_arrearagerecord for one hjalriria,
            // with no other filter or ordering.
            string p_strSQL = @"select typeid_int,name_cnr from t_bse_arrearagerecord where hjalririaid_chr=?";

            p_dtResult = new DataTable();
            returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetType");
            if (returnValue < 0)
            {
                return -1;
            }
            try
            {

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The single placeholder is the hjalriria ID.
                objService.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                // The service's status is returned as is. p_dtResult stays the empty table created
                // above if this call throws.
                returnValue = objService.lngGetDataTableWithParameters(p_strSQL, ref p_dtResult, objParams);
                objService.Dispose();
            }
            catch (Exception ex)
            {
                string test = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return returnValue;
        }
    }
}
