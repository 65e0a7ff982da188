/*
 * Builds outpatient and hjalriria statistics with Oracle SQL whose "?" placeholders are bound
 * strictly by position, so each method collects its values in the exact order the placeholders
 * appear in its SQL text. Each method creates one clsHRPTableService, sizes a parameter array with
 * CreateDatabaseParameter, fills it, runs lngGetDataTableWithParameters and disposes the service
 * in a finally block. The fee statistics run three queries whose rows share one column layout and
 * stack them into one table. The hjalriria statistics run a list query and a detail query, then
 * roll the detail rows up into one totals row per listed hjalriria. The operation detail runs a
 * single query with an optional doctor filter. Exceptions are logged and not rethrown, and the
 * long returned is the value from the last query that completed, or the method's starting value if
 * none did.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalmeDor.Pub.Utility;
using System.EnterpriseServices;


namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    public partial class clsReport_Svc : Base.MiddleTier.clsMiddleTierBase
    {
        #region 门诊统计
        /// <summary>
        /// Collects street-level outpatient visit counts and fee sums for one hjalriria over a date
        /// range. p_strType picks the date column, p_lstPatientType optionally limits pay types,
        /// p_lstChargeID supplies the registration and general-consultation charge IDs, and
        /// p_strRepId picks the report whose item groups map to fee columns.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetLowInsuranceStatistics(string p_strType,
                                        string p_strRepId, string p_strBeginTime, string p_strEndTime,
                                        List<string> p_lstPatientType, List<string> p_lstChargeID,
                                        string p_strHjalririaID,
                                        out DataTable p_dtbResult)
        {
            // -1 is returned unchanged when the charge-ID check fails. It is also returned when an
            // exception fires before the first query returns. On both paths p_dtbResult stays
            // null.
            long lngRes = -1;
            p_dtbResult = null;

            // At least two charge IDs are needed because entries 0 and 1 are bound to the
            // registerfee and commonfee DECODEs in strSql2. Any entries beyond the second are
            // ignored.
            if (p_lstChargeID == null || p_lstChargeID.Count < 2)
            {
                return lngRes;
            }

            // lstParm holds the values shared by all three queries: patient types first, then the
            // two dates. This order holds because the {0} condition comes before the date range in
            // each SQL text.
            List<string> lstParm = new List<string>();
            StringBuilder sbCondition = null;

            string strCondition = "";
            // A null or empty list leaves strCondition empty, so no pay-type filter is added and
            // no extra values are bound. For example, ["A","B","C"] builds "and a.paytypeid_chr in
            // (?,?,?)" and puts A, B and C into lstParm ahead of the dates.
            if (p_lstPatientType != null && p_lstPatientType.Count > 0)
            {
                sbCondition = new StringBuilder();
                foreach (string strTemp in p_lstPatientType)
                {
                    lstParm.Add(strTemp);
                    if (sbCondition.Length > 0)
                    {
                        sbCondition.Append(",");
                    }
                    else if (sbCondition.Length == 0)
                    {
                        // The first pass opens the IN list and later passes prepend a comma, so
                        // the number of "?" always equals the number of types added to lstParm.
                        sbCondition.Append("and a.paytypeid_chr in (");
                    }
                    sbCondition.Append("?");
                }
                sbCondition.Append(")");
                strCondition = sbCondition.ToString();
            }

            // Both dates go to to_date with 'yyyy-mm-dd hh24:mi:ss', so the strings must match
            // that pattern. BETWEEN includes both ends.
            lstParm.Add(p_strBeginTime);
            lstParm.Add(p_strEndTime);

            // Traced with two patient types, lstParm holds four values. lstParm1 then has 7 and
            // lstParm2 has 12. lstParm3 has 10 once the report IDs are added. These counts match
            // the placeholders in strSql, strSql2 and strSql3.
            List<string> lstParm1 = new List<string>();
            // Three hjalriria IDs go to the street subquery, a and b, in that order, ahead of the
            // patient-type placeholders and the dates.
            lstParm1.AddRange(new string[] { p_strHjalririaID, p_strHjalririaID, p_strHjalririaID });
            lstParm1.AddRange(lstParm);

            List<string> lstParm2 = new List<string>();
            // This order mirrors strSql2: the two charge IDs feed the registerfee and commonfee
            // DECODEs, then six hjalriria IDs for tables a to f, then the patient types and the two
            // dates from lstParm.
            lstParm2.AddRange(new string[] { p_lstChargeID[0], p_lstChargeID[1],
                                             p_strHjalririaID, p_strHjalririaID, p_strHjalririaID,
                                             p_strHjalririaID, p_strHjalririaID, p_strHjalririaID });
            lstParm2.AddRange(lstParm);

            List<string> lstParm3 = new List<string>();
            // Four hjalriria IDs go to the recipe subquery, the street subquery, a and c. The
            // report ID pair is added just before this query runs.
            lstParm3.AddRange(new string[] { p_strHjalririaID, p_strHjalririaID, p_strHjalririaID, p_strHjalririaID });
            lstParm3.AddRange(lstParm);

            // Declared outside the try so the finally block can dispose it. It stays null if the
            // constructor inside the try throws.
            Base.HRPService.clsHRPTableService objHRPSvc = null;

            // Reassigned for each query; each array is sized to that query's own list.
            IDataParameter[] objMyParams = null;


            //逸挂，挂号退号费
            string strSql = @"select nvl(b.streetinfoid_chr, '9999') streetinfoid,
                                   nvl(c.position_chr, '其他') position,
                                   0 registerfee,
                                   0 commonfee,
                                   0 checkfee,
                                   0 durgfee,
                                   0 curefee,
                                   sum(case a.type_int
                                         when 1 then
                                          1
                                         when 2 then
                                          -1
                                         when 3 then
                                          1
                                         when 4 then
                                          -1
                                         else
                                          0
                                       end) persontime
                              from t_opr_charge a, t_bse_patient b,  (select * from t_bse_streetinfo where hjalririaid_chr = ?) c
                             where a.patientid_chr = b.patientid_chr
                               and b.streetinfoid_chr = c.streetinfoid_chr(+)
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and a.status_int = 1
                               {0}
                               and a.[REPLACE] between
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                             group by b.streetinfoid_chr, c.position_chr";
            // In strSql, persontime adds 1 for charge types 1 and 3 and subtracts 1 for types 2
            // and 4. Any other type counts 0. For example, a street with two type-1 charges and
            // one type-2 charge gets 1. The outer join keeps patients without a street row for
            // this hjalriria, labeled '9999' or '其他'. The fee columns are zero so the rows line up
            // with the other two queries.
            strSql = string.Format(strSql, strCondition);

            //挂号费，一般诊疗费
            string strSql2 = @"select nvl(f.streetinfoid_chr, '9999') streetinfoid,
                                           nvl(f.position_chr, '其他') position,
                                           0 persontime,
                                           nvl(sum(decode(e.chargeid_chr, ?, e.payment_mny)),0) registerfee,
                                           nvl(sum(decode(e.chargeid_chr, ?, e.payment_mny)),0) commonfee,
                                           0 checkfee,
                                           0 durgfee,
                                           0 curefee
                                      from t_opr_charge           a,
                                           t_bse_patient          b,
                                           t_opr_reciperelation   c,
                                           t_opr_outpatientrecipe d,
                                           t_opr_patientregdetail e,
                                           t_bse_streetinfo       f
                                     where a.patientid_chr = b.patientid_chr
                                       and b.streetinfoid_chr = f.streetinfoid_chr
                                       and a.chargeno_chr = c.chargeno_chr
                                       and c.outpatrecipeid_chr = d.outpatrecipeid_chr
                                       and d.registerid_chr = e.registerid_chr
                                       and d.recipeflag_int = 1
                                       and a.status_int = 1
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ?
                                       and c.hjalririaid_chr = ?
                                       and d.hjalririaid_chr = ?
                                       and e.hjalririaid_chr = ?
                                       and f.hjalririaid_chr = ?
                                       and (a.type_int = 1 or a.type_int = 2 or a.type_int = 3)
                                       {0}
                                       and a.[REPLACE] between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                     group by f.position_chr, f.streetinfoid_chr";

            // Unlike strSql, strSql2 joins the street table without an outer join. Charges of
            // patients with no matching street row for the hjalriria therefore add nothing to these
            // two fees. Only types 1 to 3 count.
            strSql2 = string.Format(strSql2, strCondition);


            //检查费，药费，治疗费
            string strSql3 = @"select t.streetinfoid_chr streetinfoid,
                                           t.position_chr position,
                                           0 persontime,
                                           nvl(sum(decode(e.groupname_chr, '挂号费', tolfee_mny)),0) registerfee,
                                           nvl(sum(decode(e.groupname_chr, '一般诊疗费', tolfee_mny)),0) commonfee,
                                           nvl(sum(decode(e.groupname_chr, '检查费', tolfee_mny)),0) checkfee,
                                           nvl(sum(decode(e.groupname_chr, '药费', tolfee_mny)),0) durgfee,
                                           nvl(sum(decode(e.groupname_chr, '治疗费', tolfee_mny)),0) curefee
                                      from t_aid_rpt_gop_def e,
                                           t_aid_rpt_gop_rla f,
                                           (select b.itemcatid_chr,
                                                   sum(b.tolfee_mny) tolfee_mny,
                                                   nvl(d.position_chr, '其他') position_chr,
                                                   nvl(c.streetinfoid_chr, '9999') streetinfoid_chr
                                              from t_opr_charge                a,
                                                   (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = ?)  b,
                                                   t_bse_patient               c,
                                                   (select * from t_bse_streetinfo where hjalririaid_chr = ?)            d
                                             where a.chargeno_chr = b.chargeno_chr(+)
                                               and a.patientid_chr = c.patientid_chr
                                               and c.streetinfoid_chr = d.streetinfoid_chr(+)
                                               and a.status_int = 1
                                               and a.hjalririaid_chr = ?
                                               and c.hjalririaid_chr = ?
                                               and (a.type_int = 1 or a.type_int = 2 or a.type_int = 3)
                                               {0}
                                               and a.[REPLACE] between
                                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                             group by b.itemcatid_chr, c.streetinfoid_chr, d.position_chr) t
                                     where e.groupid_chr = f.groupid_chr
                                       and t.itemcatid_chr = f.typeid_chr
                                       and f.flag_int = 1
                                       and e.rptid_chr = ?
                                       and e.rptid_chr = ?
                                     group by t.position_chr, t.streetinfoid_chr";

            // strSql3 first sums tolfee_mny per item category, street and position. It then maps
            // each category through the report-group tables of the given report, using links with
            // flag_int 1, into the column whose group name matches. Charges with no summary detail
            // get a null category and join no group, so they add nothing. The {0} condition
            // applies only inside the inner query.
            strSql3 = string.Format(strSql3, strCondition);


            // "[REPLACE]" survives string.Format because square brackets are not format items.
            // Here it becomes the date column: operdate_dat for type "0", and recdate_dat for any
            // other value, including null.
            if (p_strType == "0")
            {
                strSql = strSql.Replace("[REPLACE]", "operdate_dat");
                strSql2 = strSql2.Replace("[REPLACE]", "operdate_dat");
                strSql3 = strSql3.Replace("[REPLACE]", "operdate_dat");
            }
            else
            {
                strSql = strSql.Replace("[REPLACE]", "recdate_dat");
                strSql2 = strSql2.Replace("[REPLACE]", "recdate_dat");
                strSql3 = strSql3.Replace("[REPLACE]", "recdate_dat");
            }


            try
            {
                // Created inside the try, so a failing constructor is logged and leaves objHRPSvc
                // null, which the finally block checks.
                objHRPSvc = new Base.HRPService.clsHRPTableService();

                // The array size must equal the number of "?" in strSql, since values bind by
                // position only.
                objHRPSvc.CreateDatabaseParameter(lstParm1.Count, out objMyParams);
                for (int i = 0; i < lstParm1.Count; i++)
                {
                    objMyParams[i].Value = lstParm1[i];
                }
                DataTable dtRpt1 = null;
                // Each query overwrites lngRes, so only the third query's code is returned.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtRpt1, objMyParams);

                objHRPSvc.CreateDatabaseParameter(lstParm2.Count, out objMyParams);
                for (int i = 0; i < lstParm2.Count; i++)
                {
                    objMyParams[i].Value = lstParm2[i];
                }
                DataTable dtRpt2 = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql2, ref dtRpt2, objMyParams);

                // Both report IDs go last because the two rptid_chr placeholders come after the
                // dates in strSql3. lstParm3 is extended only here, so its count matches at
                // binding time.
                lstParm3.Add(p_strRepId);
                lstParm3.Add(p_strRepId);
                
                objHRPSvc.CreateDatabaseParameter(lstParm3.Count, out objMyParams);
                for (int i = 0; i < lstParm3.Count; i++)
                {
                    objMyParams[i].Value = lstParm3[i];
                }
                DataTable dtRpt3 = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql3, ref dtRpt3, objMyParams);

                // The first non-empty table is copied so the output does not share rows with the
                // service's table; later non-empty tables are merged into it. Null or empty tables
                // are skipped. If all three are empty, p_dtbResult stays null even when lngRes
                // holds the third query's code. Rows for the same street coming from different
                // queries are not added together here.
                if (dtRpt1 != null && dtRpt1.Rows.Count > 0)
                {
                    p_dtbResult = dtRpt1.Copy();
                }
                if (dtRpt2 != null && dtRpt2.Rows.Count > 0)
                {
                    if (p_dtbResult == null)
                    {
                        p_dtbResult = dtRpt2.Copy();
                    }
                    else
                    {
                        p_dtbResult.Merge(dtRpt2);
                    }
                }
                if (dtRpt3 != null && dtRpt3.Rows.Count > 0)
                {
                    if (p_dtbResult == null)
                    {
                        p_dtbResult = dtRpt3.Copy();
                    }
                    else
                    {
                        p_dtbResult.Merge(dtRpt3);
                    }
                }

            }
            catch (Exception ex)
            {
                // Logs the message together with the failing method and its declaring type.
                // Nothing is rethrown, so the caller sees the last assigned lngRes and whatever
                // p_dtbResult held when the error occurred.
                clsLogText objLogger = new clsLogText();
                string strMsg = string.Format("错误信息:{0},{1},{2}", ex.Message, ex.TargetSite.DeclaringType, ex.TargetSite);
                objLogger.LogError(strMsg);
                strMsg = null;
            }
            finally
            {
                // Runs whether or not a query failed, releasing the service on every path once it
                // exists.
                if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }

            }
            return lngRes;
        }
        #endregion

        #region 统计各医院数据
        /// <summary>
        /// 医院运行统计查询
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strStart">开始时间</param>
        /// <param name="p_strEnd">结束时间</param>
        /// <param name="p_dtTotal">合计</param>
        /// <param name="p_dtResult">明细</param>
        [AutoComplete()]
        public long m_lngGetAllHjalririaData(string p_strHjalririaID, string p_strStart, string p_strEnd,
            out DataTable p_dtTotal, out DataTable p_dtResult)
        {
            // Both outputs are created before any query, so callers always get non-null tables
            // with their columns, even after a failure. Columns added by name alone are
            // string-typed, so every count below is stored as text.
            p_dtTotal = new DataTable();
            p_dtResult = new DataTable();

            #region 结果集字段信息
            //结果集字段信息
            p_dtTotal.Columns.Add("医院id");
            p_dtTotal.Columns.Add("医院名称");
            p_dtTotal.Columns.Add("挂号人次");
            p_dtTotal.Columns.Add("处方数");
            p_dtTotal.Columns.Add("入院人数");
            p_dtTotal.Columns.Add("出院人数");
            p_dtTotal.Columns.Add("在院人数");

            // p_dtResult gets one row per row of the detail query, labeled with the department and
            // hjalriria names.
            p_dtResult.Columns.Add("科室名称");
            p_dtResult.Columns.Add("医院名称");
            p_dtResult.Columns.Add("挂号人次");
            p_dtResult.Columns.Add("处方数");
            p_dtResult.Columns.Add("入院人数");
            p_dtResult.Columns.Add("出院人数");
            p_dtResult.Columns.Add("在院人数");
            #endregion

            // Starts at 0 here, so a failure before the first query returns 0.
            long lngRes = 0;
            // Both are pre-created and handed to the service by ref for filling.
            DataTable dtTotal = new DataTable();
            DataTable dtResult1 = new DataTable();

            //全部医院信息
            string strTotalHjalriria = "select distinct t.hjalririaid_chr, t.hjalriria_name_chr " +
                                        " from t_bse_hjalririainfo t " +
                                        " where t.hjalririaid_chr in (?) " +
                                        " or t.parent_hjalririaid_chr in (?) " +
                                        " order by t.hjalririaid_chr";


            //例子，N家医院的数据
            string strHjalriria = @"select case
                                     when aa.diagdept_chr is null then
                                      case
                                        when bb.diagdept_chr is null then
                                         cc.deptid_chr
                                        else
                                         bb.diagdept_chr
                                      end
                                     else
                                      aa.diagdept_chr
                                   end deptid,
                                   case
                                     when aa.deptname_vchr is null then
                                      case
                                        when bb.deptname_vchr is null then
                                         cc.deptname_vchr
                                        else
                                         bb.deptname_vchr
                                      end
                                     else
                                      aa.deptname_vchr
                                   end deptname,
                                   case
                                     when aa.hjalririaid_chr is null then
                                      case
                                        when bb.hjalririaid_chr is null then
                                         cc.hjalririaid_chr
                                        else
                                         bb.hjalririaid_chr
                                      end
                                     else
                                      aa.hjalririaid_chr
                                   end hjalririaid,
                                   case
                                     when aa.hjalriria_name_chr is null then
                                      case
                                        when bb.hjalriria_name_chr is null then
                                         cc.hjalriria_name_chr
                                        else
                                         bb.hjalriria_name_chr
                                      end
                                     else
                                      aa.hjalriria_name_chr
                                   end hjalriria_name,
                                   nvl(aa.guahao, 0) guahao,
                                   nvl(bb.chufang, 0) chufang,
                                   nvl(cc.ruyuan, 0) ruyuan,
                                   nvl(cc.zaiyuan, 0) zaiyuan,
                                   nvl(cc.chuyuan, 0) chuyuan
                              from (select t.diagdept_chr,
                                           a.deptname_vchr,
                                           t.hjalririaid_chr,
                                           b.hjalriria_name_chr,
                                           count(1) guahao
                                      from t_opr_patientregister t,
                                           t_bse_deptdesc        a,
                                           t_bse_hjalririainfo    b
                                     where t.diagdept_chr = a.deptid_chr
                                       and a.hjalririaid_chr = b.hjalririaid_chr
                                       and t.hjalririaid_chr in (?)
                                       and a.hjalririaid_chr in (?)
                                       and b.hjalririaid_chr in (?)
                                       and t.registerdate_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                     group by t.diagdept_chr,
                                              a.deptname_vchr,
                                              t.hjalririaid_chr,
                                              b.hjalriria_name_chr) aa
                              full join (select t.diagdept_chr,
                                                a.deptname_vchr,
                                                t.hjalririaid_chr,
                                                b.hjalriria_name_chr,
                                                count(1) chufang
                                           from t_opr_outpatientrecipe t,
                                                t_bse_deptdesc         a,
                                                t_bse_hjalririainfo     b
                                          where t.diagdept_chr = a.deptid_chr
                                            and a.hjalririaid_chr = b.hjalririaid_chr
                                            and t.pstauts_int in (-2, 1, 2, 3)
                                            and t.hjalririaid_chr in (?)
                                            and a.hjalririaid_chr in (?)
                                            and b.hjalririaid_chr in (?)
                                            and t.createdate_dat between
                                                to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                          group by t.diagdept_chr,
                                                   a.deptname_vchr,
                                                   t.hjalririaid_chr,
                                                   b.hjalriria_name_chr) bb
                                on aa.diagdept_chr = bb.diagdept_chr
                              full join (select sum(decode(t.pstatus_int, 0, 1)) ruyuan,
                                                sum(decode(t.pstatus_int, 1, 1, 2, 1, 4, 1)) zaiyuan,
                                                sum(decode(t.pstatus_int, 3, 1)) chuyuan,
                                                t.deptid_chr,
                                                a.deptname_vchr,
                                                t.hjalririaid_chr,
                                                b.hjalriria_name_chr
                                           from t_opr_bih_register t,
                                                t_bse_deptdesc     a,
                                                t_bse_hjalririainfo b
                                          where t.deptid_chr = a.deptid_chr
                                            and t.hjalririaid_chr = b.hjalririaid_chr
                                            and t.status_int = 1
                                            and t.hjalririaid_chr in (?)
                                            and a.hjalririaid_chr in (?)
                                            and b.hjalririaid_chr in (?)
                                            and t.inpatient_dat between
                                                to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                          group by t.deptid_chr,
                                                   a.deptname_vchr,
                                                   t.hjalririaid_chr,
                                                   b.hjalriria_name_chr) cc
                                on aa.diagdept_chr = cc.deptid_chr";

            // Created before the try, so a constructor failure is not caught by this method. The
            // finally block disposes it after both queries.
            var objHRPSvc = new Base.HRPService.clsHRPTableService();

            try
            {
                IDataParameter[] objMyParams = null;



                // Both placeholders get the same ID, so the list holds that hjalriria and every
                // hjalriria whose parent it is. "in (?)" binds one value, not a list.
                objHRPSvc.CreateDatabaseParameter(2, out objMyParams);
                objMyParams[0].Value = p_strHjalririaID;
                objMyParams[1].Value = p_strHjalririaID;
                // dtTotal lists the given hjalriria and its children, ordered by ID. DISTINCT
                // drops duplicate ID and name pairs.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strTotalHjalriria, ref dtTotal, objMyParams);

                // Each listed hjalriria becomes a totals row carrying only ID and name. Its counts
                // are filled after the detail query.
                foreach (DataRow dr in dtTotal.Rows)
                {
                    DataRow dr2 = p_dtTotal.NewRow();
                    dr2["医院id"] = dr["hjalririaid_chr"].ToString();
                    dr2["医院名称"] = dr["hjalriria_name_chr"].ToString();
                    p_dtTotal.Rows.Add(dr2);
                }


                // Fifteen placeholders, five per subquery in SQL order: hjalriria IDs for t, a and
                // b, then start and end. The same ID fills every hjalriria slot, so this query
                // reads rows of the given hjalriria ID only.
                objHRPSvc.CreateDatabaseParameter(15, out objMyParams);
                objMyParams[0].Value = p_strHjalririaID;
                objMyParams[1].Value = p_strHjalririaID;
                objMyParams[2].Value = p_strHjalririaID;
                objMyParams[3].Value = p_strStart;
                objMyParams[4].Value = p_strEnd;

                objMyParams[5].Value = p_strHjalririaID;
                objMyParams[6].Value = p_strHjalririaID;
                objMyParams[7].Value = p_strHjalririaID;
                objMyParams[8].Value = p_strStart;
                objMyParams[9].Value = p_strEnd;

                objMyParams[10].Value = p_strHjalririaID;
                objMyParams[11].Value = p_strHjalririaID;
                objMyParams[12].Value = p_strHjalririaID;
                objMyParams[13].Value = p_strStart;
                objMyParams[14].Value = p_strEnd;

                // The full joins take department, name and hjalriria from aa, falling back to bb,
                // then cc, so a department with prescriptions or admissions but no registrations
                // still gets a label. In cc, pstatus_int 0 counts as admitted, 1, 2 and 4 as in
                // hjalriria, and 3 as discharged. DECODE without a default gives null, which SUM
                // skips and NVL turns into 0.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strHjalriria, ref dtResult1, objMyParams);

                // Each totals column is the sum of the matching detail rows for that hjalriria.
                // For example, two detail rows with guahao 3 and 5 give "8" in 挂号人次.
                if (dtResult1 != null)
                {
                    foreach (DataRow dr in p_dtTotal.Rows)
                    {
                        // Compute returns DBNull when no detail row matches the hjalriria, and its
                        // ToString is empty, hence the 0. For example, a child hjalriria in the
                        // totals with no rows in dtResult1 shows 0 for every count.
                        string strTemp = dtResult1.Compute("sum(guahao)", "hjalririaid ='" + dr["医院id"].ToString() + "'").ToString();
                        if (string.IsNullOrEmpty(strTemp))
                        {
                            dr["挂号人次"] = 0;
                        }
                        else
                        {
                            dr["挂号人次"] = strTemp;
                        }

                        // Prescriptions, admissions, discharges and in-hjalriria counts follow the
                        // same pattern, each with its own Compute call and the same empty-to-0
                        // rule.
                        strTemp = dtResult1.Compute("sum(chufang)", "hjalririaid ='" + dr["医院id"].ToString() + "'").ToString();
                        if (string.IsNullOrEmpty(strTemp))
                        {
                            dr["处方数"] = 0;
                        }
                        else
                        {
                            dr["处方数"] = strTemp;
                        }

                        strTemp = dtResult1.Compute("sum(ruyuan)", "hjalririaid ='" + dr["医院id"].ToString() + "'").ToString();
                        if (string.IsNullOrEmpty(strTemp))
                        {
                            dr["入院人数"] = 0;
                        }
                        else
                        {
                            dr["入院人数"] = strTemp;
                        }

                        // The detail query lists zaiyuan before chuyuan, while the totals columns
                        // put 出院人数 before 在院人数. Each assignment pairs the names directly, so that
                        // order does not matter.
                        strTemp = dtResult1.Compute("sum(chuyuan)", "hjalririaid ='" + dr["医院id"].ToString() + "'").ToString();
                        if (string.IsNullOrEmpty(strTemp))
                        {
                            dr["出院人数"] = 0;
                        }
                        else
                        {
                            dr["出院人数"] = strTemp;
                        }

                        strTemp = dtResult1.Compute("sum(zaiyuan)", "hjalririaid ='" + dr["医院id"].ToString() + "'").ToString();
                        if (string.IsNullOrEmpty(strTemp))
                        {
                            dr["在院人数"] = 0;
                        }
                        else
                        {
                            dr["在院人数"] = strTemp;
                        }

                    }
                }

                // Detail rows are copied one to one in query order, each value converted with
                // ToString. NVL in the query makes missing counts 0 rather than empty.
                DataRow tempDr2 = null; ;
                foreach (DataRow dr in dtResult1.Rows)
                {
                    tempDr2 = p_dtResult.NewRow();
                    tempDr2["科室名称"] = dr["deptname"].ToString();
                    tempDr2["医院名称"] = dr["hjalriria_name"].ToString();
                    tempDr2["挂号人次"] = dr["guahao"].ToString();
                    tempDr2["处方数"] = dr["chufang"].ToString();
                    tempDr2["入院人数"] = dr["ruyuan"].ToString();
                    tempDr2["出院人数"] = dr["chuyuan"].ToString();
                    tempDr2["在院人数"] = dr["zaiyuan"].ToString();
                    p_dtResult.Rows.Add(tempDr2);
                }


            }
            catch (Exception ex)
            {
                // Logs the exception without rethrowing. The outputs keep any rows already added,
                // and lngRes keeps the last query's value.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
            }

            // Returns the detail query's code if it ran; otherwise the list query's code or 0.
            return lngRes;
        }


        #endregion

        #region 手术统计明细
        /// <summary>
        /// 手术统计明细查询
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strStart">开始时间</param>
        /// <param name="p_strEnd">结束时间</param>
        /// <param name="p_strDocID">医生ID</param>
        /// <param name="p_dtResult">结果集</param>
        [AutoComplete()]
        public long m_lngGetOperationDetail(string p_strHjalririaID, string p_strStart, string p_strEnd, string p_strDocID, out DataTable p_dtResult)
        {

            // Stays null unless the query fills it through ref, so callers must check it after a
            // failure.
            p_dtResult = null;


            // Returned as 0 if an exception occurs before the query sets it.
            long lngRes = 0;

            // totalMoney is price times quantity, negated for status 2. Statuses other than 1, 2
            // and 3 get null because the CASE has no ELSE; status 0 is filtered out. The case
            // history is outer-joined, including its hjalriria filter, so rows without one keep a
            // null diag_vchr.
            string strSql = @"
select a.outpatrecipeid_chr,a.patientname_chr,a.status_int,
       b.patientcardid_chr,
       c.lastname_vchr ,
       e.RECIPEORGDATE_DAT,
       t2.orderdicname_vchr as itemname,
     --  t2.pricemny_dec,
      -- t2.qty_dec,
       (case
         when a.status_int = 1 then
          1
         when a.status_int = 2 then
          -1
         when a.status_int = 3 then
          1
       end) * nvl(t2.pricemny_dec, 0) * nvl(t2.qty_dec, 0) as totalMoney,
       t3.itemid_chr as itemcode_vchr,
       f.diag_vchr
  from t_opr_outpatientrecipeinv a,
       t_bse_patientcard         b,
       t_bse_employee            c,
       t_opr_outpatientrecipe    e,
       t_opr_outpatientcasehis   f,
       t_opr_outpatient_orderdic t2,
       t_bse_bih_orderdic        t3,
       t_bse_chargeitem          t4
 where a.patientid_chr = b.patientid_chr
   and a.doctorid_chr = c.empid_chr(+) {0} 
   and a.outpatrecipeid_chr = e.outpatrecipeid_chr 
   and e.pstauts_int=2
   and e.casehisid_chr = f.casehisid_chr(+)
   and a.RECORDDATE_DAT between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.outpatrecipeid_chr = t2.outpatrecipeid_chr    and t2.tableindex_int=5
   and t2.orderdicid_chr = t3.orderdicid_chr
   and t3.itemid_chr = t4.itemid_chr(+)
   and a.hjalririaid_chr=? and a.status_int!=0 
   and a.hjalririaid_chr=b.hjalririaid_chr
   and a.hjalririaid_chr=c.hjalririaid_chr
   and a.hjalririaid_chr=e.hjalririaid_chr
   and f.hjalririaid_chr(+)=?
   and a.hjalririaid_chr=t2.hjalririaid_chr
   and a.hjalririaid_chr=t3.hjalririaid_chr
   and a.hjalririaid_chr=t4.hjalririaid_chr
";


            // The {0} slot sits ahead of the date placeholders, so when a doctor is given, its "?"
            // comes first and the dates and hjalriria IDs each shift by one. intOffset carries that
            // shift: 4 parameters without a doctor, 5 with one.
            int intOffset = 0;
            // A null or empty doctor ID leaves the {0} slot blank, so all doctors are included. In
            // that case intOffset stays 0 and four values are bound.
            if (string.IsNullOrEmpty(p_strDocID))
            {
                strSql = string.Format(strSql, "");
            }
            else
            {
                // The doctor filter lands in the WHERE clause before any other placeholder, which
                // is why its value takes index 0.
                strSql = string.Format(strSql, " and a.doctorid_chr=?");
                intOffset = 1;
            }
               
            
            // Created before the try, so the finally block can dispose it without a null check.
            var objHRPSvc = new Base.HRPService.clsHRPTableService();

            try
            {
                IDataParameter[] objMyParams = null;
                // Traced with doctor "D" and hjalriria "H", the array holds five values: D, start,
                // end, H, H. Without a doctor it holds four: start, end, H, H.
                objHRPSvc.CreateDatabaseParameter(4 + intOffset, out objMyParams);
                if (intOffset == 1)
                {
                    objMyParams[0].Value = p_strDocID;
                }
                objMyParams[0 + intOffset].Value = p_strStart;
                objMyParams[1 + intOffset].Value = p_strEnd;
                // The second hjalriria ID feeds the outer-joined case-history filter, not table a.
                objMyParams[2 + intOffset].Value = p_strHjalririaID;
                objMyParams[3 + intOffset].Value = p_strHjalririaID;
                

                // Each result row is one order item of a recipe with its patient, card, doctor and
                // item code. The doctor and case-history joins are outer joins, so rows without
                // them keep null names or diagnoses. For example, price 10 and quantity 3 on a
                // status-2 recipe give a totalMoney of -30. A missing price or quantity gives 0.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtResult, objMyParams);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                // Disposes the service whether the query succeeded or threw.
                objHRPSvc.Dispose();
                objHRPSvc = null;

            }

            return lngRes;
        }

        #endregion
    }
}
