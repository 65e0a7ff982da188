/*
 * Runs the charge-report queries of an inpatient charging service: income by report group and
 * department, discharge lists, report group names, surgery and ICU charge breakdowns, and
 * prepayment listings. Each public method asks m_lngCheckCallPrivilege before touching the
 * database and returns -1 when the answer is negative. It then builds Oracle SQL text, runs it
 * through a new clsHRPTableService and hands the rows back through an out parameter, returning a
 * long status. When department IDs and the p_strHjalririaID value are spliced into SQL text they
 * pass through m_strEscapeSql; dates, report IDs and most other values travel as positional ?
 * parameters, filled in the order the placeholders appear. The class has no fields, so pooled
 * instances carry nothing between calls, and each public method catches, logs and swallows its own
 * exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
	/// <summary>
	/// Runs as a pooled COM+ component with Supported transactions, and every public method carries
	/// AutoComplete. Pooled instances are reused across callers, so everything a method needs lives
	/// in locals or out parameters. Adding an instance field would leak state from one caller to
	/// the next.
	/// </summary>
	[Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsHISReportZy_Supported_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 医院收入统计
        /// </summary>
        /// <param name="p_objPrincipal">系统权限</param>
        /// <param name="p_strReptID">类型的值</param>
        /// <param name="dtmBegin">开始时间</param>
        /// <param name="dtmEnd">结束时间</param>
        /// <param name="p_arrDept">部门集合</param>
        /// <param name="p_intFlag">统计类别[0.统计结算部门]1.统计操作员组织结构]</param>
        /// <param name="p_dsResult">返回数据</param>
        /// <returns>结果集</returns>
        [AutoComplete]
        public long m_lngGetHjalririaIncome_HY(IPrincipal p_objPrincipal, string p_strReptID, DateTime dtmBegin, DateTime dtmEnd, ArrayList p_arrDept, int p_intFlag, bool blHistory, out DataSet p_dsResult, string p_strHjalririaID)
        {
            // The privilege check overwrites this -1 straight away, so from then on it holds the
            // status of the most recent call. If an exception is logged, the method returns that
            // value, not -1.
            long lngRes = -1;
            // These names become the DataTable names inside p_dsResult. Both branches add the
            // three tables in this order, so callers can find outpatient income at index 0,
            // inpatient at index 1 and the LastIncome table at index 2.
            DataTable OutPatientIncome = new DataTable("OutPatientIncome");    // 门诊收入
            DataTable InPatientIncome = new DataTable("InPatientIncome");	   // 住院收入
            DataTable LastIncome = new DataTable("LastIncome");                // 上月欠费
            // p_dsResult stays null until a branch creates the DataSet. A refused privilege check,
            // or an exception thrown before that point, therefore gives the caller null rather
            // than an empty DataSet.
            p_dsResult = null;

            //权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc", "m_lngGetHjalririaIncome_HY");
            // A negative privilege result ends the call before any SQL is built or run.
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // This escaped copy is only for places where the value is pasted between single
                // quotes in SQL text. Where the value is bound as a ? parameter, the raw
                // p_strHjalririaID is used, so the two must not be swapped.
                string strHjalririaID = m_strEscapeSql(p_strHjalririaID);
                // Capacity is a rough guess of ten characters per department and does not limit
                // the length. The loop below writes every item except the last with a trailing
                // comma, then the last one bare. For example ["01", " 02 "] becomes '01','02'
                // after trimming and quote-doubling. With an empty list the final index is -1,
                // which throws inside the try; the catch logs it and the call returns without a
                // DataSet.
                System.Text.StringBuilder strWhere = new System.Text.StringBuilder(10 * p_arrDept.Count);
                string strSQL;
                for (int i = 0; i < p_arrDept.Count - 1; i++)
                {
                    strWhere.Append("'" + m_strEscapeSql(p_arrDept[i].ToString().Trim()) + "',");
                }
                strWhere.Append("'" + m_strEscapeSql(p_arrDept[p_arrDept.Count - 1].ToString().Trim()) + "'");
                strSQL = string.Empty;
                // blHistory chooses between two sources. When true, the method reads monthly
                // figures already stored in t_opr_bih_proceedsstats. When false, it aggregates
                // live charge rows for the exact dtmBegin–dtmEnd window.
                if (blHistory)
                {
                    //查询历史统计数据
                    #region 查询历史统计数据
                    strSQL = "select  a.groupid_chr,"
                           + "                                       a.groupname_chr,"
                           + "                                       a.totalmoney_dec as outpatientmoney,"
                           + "                                       a.deptid_chr,"
                           + "                                       a.deptname_vchr"
                           + "                                  from t_opr_bih_proceedsstats a"
                           + "                                 where a.type_int = 0"
                           + "                                   and a.deptid_chr in (" + strWhere.ToString().Trim() + ")"
                           + "                                   and a.statisticsime_chr = ? and a.hjalririaid_chr=?";
                    p_dsResult = new DataSet("DataSet");
                    clsHRPTableService objHRPServ = new clsHRPTableService();
                    IDataParameter[] objHRPParams = null;
                    objHRPServ.CreateDatabaseParameter(2, ref objHRPParams);
                    // Stored rows are keyed by a yyyy-MM month string taken only from dtmBegin.
                    // dtmEnd has no effect in the history branch, so any range starting in a given
                    // month returns that month's stored figures.
                    objHRPParams[0].Value = dtmBegin.ToString("yyyy-MM");
                    objHRPParams[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref OutPatientIncome, objHRPParams);
                    // Sorting through DefaultView and ToTable makes a new table ordered by
                    // department, then group. The variable is reassigned so the sorted copy goes
                    // into the DataSet. Only the outpatient table is sorted; the other two keep
                    // the order the database returned.
                    OutPatientIncome.DefaultView.Sort = "deptid_chr, groupid_chr";
                    OutPatientIncome = OutPatientIncome.DefaultView.ToTable();
                    p_dsResult.Tables.Add(OutPatientIncome);
                    strSQL = "select  a.groupid_chr,"
                           + "                                       a.groupname_chr,"
                           + "                                       a.totalmoney_dec as inpatientmoney,"
                           + "                                       a.deptid_chr,"
                           + "                                       a.deptname_vchr"
                           + "                                  from t_opr_bih_proceedsstats a"
                           + "                                 where a.type_int = 1"
                           + "                                   and a.deptid_chr in (" + strWhere.ToString().Trim() + ")"
                           + "                                   and a.statisticsime_chr = ? and a.hjalririaid_chr=?";
                    // CreateDatabaseParameter is called again with the same ref variable, giving a
                    // fresh two-slot array for the next query. The earlier array was bound to the
                    // finished query and is not reused.
                    objHRPServ.CreateDatabaseParameter(2, ref objHRPParams);
                    objHRPParams[0].Value = dtmBegin.ToString("yyyy-MM");
                    objHRPParams[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref InPatientIncome, objHRPParams);
                    p_dsResult.Tables.Add(InPatientIncome);
                    strSQL = "select  a.groupid_chr,"
                           + "                                       a.groupname_chr,"
                           + "                                       a.totalmoney_dec as lastpatientmoney,"
                           + "                                       a.deptid_chr,"
                           + "                                       a.deptname_vchr"
                           + "                                  from t_opr_bih_proceedsstats a"
                           + "                                 where a.type_int = 2"
                           + "                                   and a.deptid_chr in (" + strWhere.ToString().Trim() + ")"
                           + "                                   and a.statisticsime_chr = ? and a.hjalririaid_chr=?";
                    objHRPServ.CreateDatabaseParameter(2, ref objHRPParams);
                    objHRPParams[0].Value = dtmBegin.ToString("yyyy-MM");
                    objHRPParams[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref LastIncome, objHRPParams);
                    p_dsResult.Tables.Add(LastIncome);
                    // The service object is disposed once all three history reads are done. The
                    // DataSet and its tables are still valid afterwards.
                    objHRPServ.Dispose();
                    #endregion
                }
                else
                {
                    // p_intFlag decides which department a charge counts under. With 0, the query
                    // joins and groups on the register's deptid_chr. With any other value, it uses
                    // the createarea_chr stored on each charge item entry. The two SQL texts
                    // otherwise match, so a change to one usually needs the same change in the
                    // other.
                    if (p_intFlag == 0)
                    {
                        // The inner select sums charge item totals per report group and
                        // department. It keeps rows with c.status_int 1, c.class_int 1 or 2, and
                        // a.pstatus_int 1–3 whose operdate_dat lies in the window. The outer
                        // select joins each sum back to the group definitions by group and report
                        // ID. nvl turns null values from the subquery into 0, '999' or the fixed
                        // department label. The ? parameters are, in order: report ID, begin, end,
                        // report ID.
                        strSQL = @"select  tc.groupid_chr,
                                       tc.groupname_chr,
                                       nvl(td.outpatientmoney, 0) as outpatientmoney,
                                       nvl(td.deptid_chr, '999') as deptid_chr,
                                       nvl(td.deptname_vchr, '未设置') as deptname_vchr
                                  from t_aid_rpt_gop_def tc,
                                       (select ta.groupid_chr,
                                               ta.groupname_chr,
                                               sum(d.totalmoney_dec) as outpatientmoney,
                                               a.deptid_chr,
                                               dept.deptname_vchr
                                          from t_opr_bih_register        a,
                                               t_opr_bih_charge          c,
                                               t_opr_bih_chargeitementry d,
                                               t_aid_rpt_gop_def         ta,
                                               t_aid_rpt_gop_rla         tb,
                                               t_bse_deptdesc            dept
                                         where a.registerid_chr = c.registerid_chr
                                           and c.chargeno_chr = d.chargeno_chr
                                           and d.calccateid_chr = tb.typeid_chr
                                           and ta.rptid_chr = tb.rptid_chr
                                           and ta.groupid_chr = tb.groupid_chr
                                           and a.deptid_chr = dept.deptid_chr
                                             and ta.rptid_chr = ?
                                             and c.status_int = 1
                                             and a.pstatus_int in (1, 2, 3)
                                             and c.class_int in (1, 2)
                                             and a.hjalririaid_chr='" + strHjalririaID + @"' and c.hjalririaid_chr='" + strHjalririaID + @"' and d.hjalririaid_chr='" + strHjalririaID + @"'
                                             and ta.hjalririaid_chr='" + strHjalririaID + @"' and tb.hjalririaid_chr='" + strHjalririaID + @"' and dept.hjalririaid_chr='" + strHjalririaID + @"'
                                             and (c.operdate_dat between to_date(?,'yyyy-MM-dd hh24:mi:ss') and to_date(?,'yyyy-MM-dd hh24:mi:ss'))
                                             and a.deptid_chr in (" + strWhere.ToString().Trim() + @")
                                        group by ta.groupid_chr, ta.groupname_chr,a.deptid_chr,dept.deptname_vchr) td
                                 where tc.groupid_chr = td.groupid_chr and tc.rptid_chr = ? and tc.hjalririaid_chr='" + strHjalririaID + "'";
                    }
                    else
                    {
                        // Same aggregation as the flag-0 text, but the department is
                        // d.createarea_chr. Its name comes from joining t_bse_deptdesc on that
                        // column, and the IN list filters that column instead of the register's
                        // department.
                        strSQL = @"select  tc.groupid_chr, tc.groupname_chr,
                                       nvl(td.outpatientmoney, 0) as outpatientmoney,
                                       nvl(td.deptid_chr, '999') as deptid_chr,
                                       nvl(td.deptname_vchr, '未设置') as deptname_vchr
                                  from t_aid_rpt_gop_def tc,
                                       (select ta.groupid_chr, ta.groupname_chr,
                                                sum(d.totalmoney_dec) as outpatientmoney,
                                                d.createarea_chr as deptid_chr, dept.deptname_vchr
                                           from t_opr_bih_register a, t_opr_bih_charge c,
                                                t_opr_bih_chargeitementry d, t_aid_rpt_gop_def ta,
                                                t_aid_rpt_gop_rla tb, t_bse_deptdesc dept
                                          where a.registerid_chr = c.registerid_chr
                                            and c.chargeno_chr = d.chargeno_chr
                                            and d.calccateid_chr = tb.typeid_chr
                                            and ta.rptid_chr = tb.rptid_chr
                                            and ta.groupid_chr = tb.groupid_chr
                                            and d.createarea_chr = dept.deptid_chr
                                            and ta.rptid_chr = ?
                                            and c.status_int = 1
                                            and a.pstatus_int in (1, 2, 3)
                                            and c.class_int in (1, 2)
                                            and a.hjalririaid_chr='" + strHjalririaID + @"' and c.hjalririaid_chr='" + strHjalririaID + @"' and d.hjalririaid_chr='" + strHjalririaID + @"'
                                            and ta.hjalririaid_chr='" + strHjalririaID + @"' and tb.hjalririaid_chr='" + strHjalririaID + @"' and dept.hjalririaid_chr='" + strHjalririaID + @"'
                                            and (c.operdate_dat between
                                                to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                                to_date(?, 'yyyy-MM-dd hh24:mi:ss'))
                                            and d.createarea_chr in (" + strWhere.ToString().Trim() + @")
                                          group by ta.groupid_chr, ta.groupname_chr, d.createarea_chr,
                                                   dept.deptname_vchr) td
                                 where tc.groupid_chr = td.groupid_chr
                                   and tc.rptid_chr = ? and tc.hjalririaid_chr='" + strHjalririaID + "'";

                    }
                    p_dsResult = new DataSet("DataSet");
                    clsHRPTableService objHRPServ = new clsHRPTableService();
                    IDataParameter[] objHRPParams = null;
                    // The four values follow the placeholder order of the outpatient text: report
                    // ID, begin, end, report ID again. The dates are formatted yyyy-MM-dd HH:mm:ss
                    // so they match the 'yyyy-MM-dd hh24:mi:ss' mask that to_date applies. The
                    // inner and outer report ID filters both need a value.
                    objHRPServ.CreateDatabaseParameter(4, ref objHRPParams);
                    objHRPParams[0].Value = p_strReptID;
                    objHRPParams[1].Value = dtmBegin.ToString("yyyy-MM-dd HH:mm:ss");
                    objHRPParams[2].Value = dtmEnd.ToString("yyyy-MM-dd HH:mm:ss");
                    objHRPParams[3].Value = p_strReptID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref OutPatientIncome, objHRPParams);
                    OutPatientIncome.DefaultView.Sort = "deptid_chr, groupid_chr";
                    OutPatientIncome = OutPatientIncome.DefaultView.ToTable();
                    // The sorted outpatient table goes in first, at index 0, before the inpatient
                    // query is built.
                    p_dsResult.Tables.Add(OutPatientIncome);
                    // The inpatient figure comes from t_opr_bih_patientcharge, not from settled
                    // charges. It sums rows with status_int 1 whose chargeactive_dat is before
                    // dtmEnd and whose chearaccount_dat is either empty or later than dtmEnd.
                    // dtmBegin plays no part in this table.
                    if (p_intFlag == 0)
                    {

                        // For flag 0, the result is grouped by the register's department and
                        // carries deptname_vchr. The IN list, however, is applied to
                        // b.createarea_chr on the charge row. The date cut-off appears twice: once
                        // through to_date on a string and once compared directly with a DateTime
                        // parameter.
                        strSQL = @"select  e.groupid_chr,
                                       e.groupname_chr,
                                       sum(b.totalmoney_dec) as inpatientmoney,
                                       a.deptid_chr,
                                       dept.deptname_vchr
                                  from t_opr_bih_register a,
                                       t_opr_bih_patientcharge b,
                                       t_bse_deptdesc dept,
                                       (select ta.groupid_chr, ta.groupname_chr, tb.typeid_chr
                                          from t_aid_rpt_gop_def ta, t_aid_rpt_gop_rla tb
                                         where ta.rptid_chr = tb.rptid_chr
                                           and ta.groupid_chr = tb.groupid_chr
                                           and ta.rptid_chr = ? and ta.hjalririaid_chr='" + strHjalririaID + @"' and tb.hjalririaid_chr='" + strHjalririaID + @"') e
                                 where b.calccateid_chr = e.typeid_chr
                                   and b.registerid_chr = a.registerid_chr
                                   and a.deptid_chr = dept.deptid_chr
                                   and b.chargeactive_dat < to_date(?,'yyyy-MM-dd hh24:mi:ss')
                                   and b.chargeactive_dat < ?
                                     and b.status_int = 1 
and a.hjalririaid_chr='" + strHjalririaID + @"' and b.hjalririaid_chr='" + strHjalririaID + @"' and dept.hjalririaid_chr='" + strHjalririaID + @"'
                                     and (b.chearaccount_dat is null or b.chearaccount_dat > to_date(?,'yyyy-MM-dd hh24:mi:ss'))
                                     and b.createarea_chr in (" + strWhere.ToString().Trim() + @")
                                group by e.groupid_chr, e.groupname_chr,a.deptid_chr,dept.deptname_vchr";
                    }
                    else
                    {

                        // For other flags there is no join to the register or department tables.
                        // Rows are grouped by b.createarea_chr, which is renamed deptid_chr, and
                        // this table has no deptname_vchr column. Callers that read that column
                        // must allow for it being absent.
                        strSQL = @"select e.groupid_chr, e.groupname_chr,
                                       sum(b.totalmoney_dec) as inpatientmoney,
                                       b.createarea_chr as deptid_chr
                                  from t_opr_bih_patientcharge b,
                                       (select ta.groupid_chr, ta.groupname_chr, tb.typeid_chr
                                           from t_aid_rpt_gop_def ta, t_aid_rpt_gop_rla tb
                                          where ta.rptid_chr = tb.rptid_chr
                                            and ta.groupid_chr = tb.groupid_chr
                                            and ta.rptid_chr = ? and ta.hjalririaid_chr='" + strHjalririaID + @"' and tb.hjalririaid_chr='" + strHjalririaID + @"') e
                                 where b.calccateid_chr = e.typeid_chr
                                   and b.chargeactive_dat <
                                       to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                                and b.chargeactive_dat < ? 
                                   and b.status_int = 1
and b.hjalririaid_chr='" + strHjalririaID + @"'
                                   and (b.chearaccount_dat is null or
                                       b.chearaccount_dat >
                                       to_date(?, 'yyyy-MM-dd hh24:mi:ss'))
                                   and b.createarea_chr in (" + strWhere.ToString().Trim() + @")
                                 group by e.groupid_chr, e.groupname_chr, b.createarea_chr";

                    }
                    // The four values follow placeholder order. The first is the report ID. Next
                    // comes dtmEnd as a string for to_date, then dtmEnd as a DateTime typed
                    // DbType.DateTime for the direct comparison, and finally dtmEnd as a string
                    // for the chearaccount_dat test.
                    objHRPServ.CreateDatabaseParameter(4, ref objHRPParams);
                    objHRPParams[0].Value = p_strReptID;
                    objHRPParams[1].Value = dtmEnd.ToString("yyyy-MM-dd HH:mm:ss");
                    objHRPParams[2].Value = dtmEnd;
                    objHRPParams[2].DbType = System.Data.DbType.DateTime;
                    objHRPParams[3].Value = dtmEnd.ToString("yyyy-MM-dd HH:mm:ss");
                    // The inpatient and previous-period tables go through
                    // m_lngDataOpzimizationQuery rather than lngGetDataTableWithParameters.
                    // Besides the SQL and parameters, it receives the p_strHjalririaID value, the
                    // number 1, dtmEnd's year and false.
                    lngRes = objHRPServ.m_lngDataOpzimizationQuery(strSQL, ref InPatientIncome, objHRPParams, p_strHjalririaID, 1, dtmEnd.Year, false);
                    p_dsResult.Tables.Add(InPatientIncome);
                    if (p_intFlag == 0)
                    {
                        // The LastIncome query has the same shape as the inpatient one, with the
                        // sum named lastpatientmoney. In the flag-0 form it is grouped by register
                        // department but has no department name column. Its cut-off is moved back
                        // one month's worth of days by the parameters below.
                        strSQL = @"select  e.groupid_chr,
                                       e.groupname_chr,
                                       sum(b.totalmoney_dec) as lastpatientmoney,
                                       a.deptid_chr
                                  from t_opr_bih_register a,
                                       t_opr_bih_patientcharge b,
                                       (select ta.groupid_chr, ta.groupname_chr, tb.typeid_chr
                                          from t_aid_rpt_gop_def ta, t_aid_rpt_gop_rla tb
                                         where ta.rptid_chr = tb.rptid_chr
                                           and ta.groupid_chr = tb.groupid_chr
                                           and ta.rptid_chr = ? and ta.hjalririaid_chr='" + strHjalririaID + @"' and tb.hjalririaid_chr='" + strHjalririaID + @"') e
                                 where a.registerid_chr = b.registerid_chr
                                     and b.calccateid_chr = e.typeid_chr
                                     and b.chargeactive_dat < to_date(?,'yyyy-MM-dd hh24:mi:ss')
                                and b.chargeactive_dat < ? 
                                     and b.status_int = 1
and a.hjalririaid_chr='" + strHjalririaID + @"' and b.hjalririaid_chr='" + strHjalririaID + @"'
                                     and (b.chearaccount_dat is null or b.chearaccount_dat > to_date(?,'yyyy-MM-dd hh24:mi:ss'))
                                     and b.createarea_chr in (" + strWhere.ToString().Trim() + @")
                                group by e.groupid_chr, e.groupname_chr,a.deptid_chr";
                    }
                    else
                    {

                        // The non-zero flag form of LastIncome is grouped by charge
                        // createarea_chr, just like the matching inpatient query.
                        strSQL = @"select e.groupid_chr, e.groupname_chr,
                                       sum(b.totalmoney_dec) as lastpatientmoney,
                                       b.createarea_chr as deptid_chr
                                  from t_opr_bih_patientcharge b,
                                       (select ta.groupid_chr, ta.groupname_chr, tb.typeid_chr
                                           from t_aid_rpt_gop_def ta, t_aid_rpt_gop_rla tb
                                          where ta.rptid_chr = tb.rptid_chr
                                            and ta.groupid_chr = tb.groupid_chr
                                            and ta.rptid_chr = ? and ta.hjalririaid_chr='" + strHjalririaID + @"' and tb.hjalririaid_chr='" + strHjalririaID + @"') e
                                 where b.calccateid_chr = e.typeid_chr
                                   and b.chargeactive_dat <
                                       to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                                and b.chargeactive_dat < ? 
                                   and b.status_int = 1
and b.hjalririaid_chr='" + strHjalririaID + @"'
                                   and (b.chearaccount_dat is null or
                                       b.chearaccount_dat >
                                       to_date(?, 'yyyy-MM-dd hh24:mi:ss'))
                                   and b.createarea_chr in (" + strWhere.ToString().Trim() + @")
                                 group by e.groupid_chr, e.groupname_chr, b.createarea_chr";

                    }
                    objHRPServ.CreateDatabaseParameter(4, ref objHRPParams);
                    objHRPParams[0].Value = p_strReptID;
                    // The shift is the number of days in dtmBegin's month, subtracted from dtmEnd.
                    // Example: dtmBegin falls in a 31-day month and dtmEnd is midnight on day 1 of
                    // the next month. Subtracting 31 days gives midnight on day 1 of dtmBegin's
                    // month. When the range is not one whole month, the shifted cut-off does not
                    // line up with a month boundary.
                    int intDays = System.DateTime.DaysInMonth(dtmBegin.Year, dtmBegin.Month);
                    objHRPParams[1].Value = dtmEnd.AddDays(-1 * intDays).ToString("yyyy-MM-dd HH:mm:ss");
                    // Here DbType is set before Value, while the inpatient block sets it after.
                    // Either order leaves the parameter typed as DateTime.
                    objHRPParams[2].DbType = System.Data.DbType.DateTime;
                    objHRPParams[2].Value = dtmEnd.AddDays(-1 * intDays);
                    objHRPParams[3].Value = dtmEnd.AddDays(-1 * intDays).ToString("yyyy-MM-dd HH:mm:ss");
                    lngRes = objHRPServ.m_lngDataOpzimizationQuery(strSQL, ref LastIncome, objHRPParams, p_strHjalririaID, 1, dtmEnd.Year, false);
                    p_dsResult.Tables.Add(LastIncome);
                    // The service object is disposed and the references cleared once all three
                    // tables are in p_dsResult.
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    strWhere = null;
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged rather than rethrown. The caller may get a DataSet holding
                // only the tables added before the failure, and the returned status is whatever
                // the last completed step left in lngRes.
                new clsLogText().LogDetailError(objEx, true);
            }
            // lngRes is overwritten by each query, so the return value reflects only the last one
            // run. An earlier query's status is not carried through.
            return lngRes;
        }

          /// <summary>
          /// Returns one row per register with a leave record whose outhjalriria_dat falls in the
          /// range. The row carries inpatient_dat, outhjalriria_dat and the register's department,
          /// restricted to the departments listed in p_arrDept.
          /// </summary>
          [AutoComplete] 
        public long m_lngGetHjalririaDay(IPrincipal p_objPrincipal, DateTime dtmBegin, DateTime dtmEnd,
            ArrayList p_arrDept, bool blHistory, out DataTable dt, string p_strHjalririaID)
        {
            // The privilege check overwrites this -1, so after a logged exception the method
            // returns the privilege status, not -1.
            long lngRes = -1;
            string strSQL = "";
            dt = null;

            //权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc", "m_lngGetHjalririaDay");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // The quoted, comma-separated department list is built the same way as in
                // m_lngGetHjalririaIncome_HY. An empty p_arrDept throws on index -1, and the catch
                // logs it.
                System.Text.StringBuilder strWhere = new System.Text.StringBuilder(10 * p_arrDept.Count);
                for (int i = 0; i < p_arrDept.Count - 1; i++)
                {
                    strWhere.Append("'" + m_strEscapeSql(p_arrDept[i].ToString().Trim()) + "',");
                }
                strWhere.Append("'" + m_strEscapeSql(p_arrDept[p_arrDept.Count - 1].ToString().Trim()) + "'");

                // Only registers with status_int 1 and pstatus_int 2 or 3, and leave rows with
                // status_int 1, are kept. Unlike the income queries, the p_strHjalririaID value is
                // bound as two ? parameters here instead of being pasted in.
                strSQL = @"select  a.registerid_chr, a.inpatient_dat, b.outhjalriria_dat, a.deptid_chr
                              from t_opr_bih_register a, t_opr_bih_leave b
                             where a.registerid_chr = b.registerid_chr
                               and a.status_int = 1
                               and a.pstatus_int in (2, 3)
                               and b.status_int = 1
                               and a.deptid_chr in (" + strWhere.ToString().Trim() + ")" +
                          @"     and (b.outhjalriria_dat between ? and ?) and a.hjalririaid_chr=? and b.hjalririaid_chr=?";


                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPServ.CreateDatabaseParameter(4, ref objHRPParams);
                // In history mode the range is widened to the whole calendar month of dtmBegin,
                // from day 1 at 00:00 to day 1 of the next month at 00:00. Any time part and the
                // caller's dtmEnd are discarded. BETWEEN includes both ends, so a leave exactly at
                // the start of the next month is also counted.
                if (blHistory)
                {
                    dtmBegin = new DateTime(dtmBegin.Year, dtmBegin.Month, 1);
                    dtmEnd = dtmBegin.AddMonths(1);
                }
                // The dates are bound as real DateTime values typed DbType.DateTime, so the SQL
                // compares them directly without to_date.
                objHRPParams[0].Value = dtmBegin;
                objHRPParams[1].Value = dtmEnd;
                objHRPParams[0].DbType = System.Data.DbType.DateTime;
                objHRPParams[1].DbType = System.Data.DbType.DateTime;
                objHRPParams[2].Value = p_strHjalririaID;
                objHRPParams[3].Value = p_strHjalririaID;
                // dt starts as null and is filled through the ref argument. If the query call
                // fails, the caller can still receive null.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dt, objHRPParams);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogDetailError(objEx, true);
            }
            return lngRes;
        }

          /// <summary>
          /// A whole-institution version of m_lngGetHjalririaIncome_HY. It returns the same
          /// three-table DataSet without any department filter or history mode. Every row carries
          /// deptid_chr '###', and the outpatient rows also carry the fixed name '全院', so callers
          /// can treat the result as one extra department.
          /// </summary>
          [AutoComplete] public long m_lngGetHjalririaIncome_HYFroAll(IPrincipal p_objPrincipal, string p_strReptID, DateTime dtmBegin, DateTime dtmEnd,
             out DataSet p_dsResult, string p_strHjalririaID)
        {
            // The three tables keep the names and order used by the department version, so report
            // code can read both results the same way.
            long lngRes = -1;
            DataTable OutPatientIncome = new DataTable("OutPatientIncome");    // 门诊收入
            DataTable InPatientIncome = new DataTable("InPatientIncome");      // 住院收入
            DataTable LastIncome = new DataTable("LastIncome");                // 上月欠费
            p_dsResult = null;

            //权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc", "m_lngGetHjalririaIncome_HYFroAll");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // The bare block below only limits variable scope and does not change control
                // flow.
                string strSQL;
                {
                    // Unlike the department version, this outpatient query also requires
                    // a.status_int = 1. Every p_strHjalririaID comparison is bound with ?, not
                    // pasted in. There are ten placeholders: the inner report ID, six ID checks
                    // made up of five inside and one outside, the begin and end strings, and the
                    // outer report ID. The array below follows that order.
                    strSQL = @"select tc.groupid_chr, tc.groupname_chr,
       nvl (td.outpatientmoney, 0) as outpatientmoney, '###' as deptid_chr,
       '全院' as deptname_vchr
  from t_aid_rpt_gop_def tc,
       (select   ta.groupid_chr, ta.groupname_chr,
                 sum (d.totalmoney_dec) as outpatientmoney
            from t_opr_bih_register a,
                 t_opr_bih_charge c,
                 t_opr_bih_chargeitementry d,
                 t_aid_rpt_gop_def ta,
                 t_aid_rpt_gop_rla tb
           where a.registerid_chr = c.registerid_chr
             and c.chargeno_chr = d.chargeno_chr
             and d.calccateid_chr = tb.typeid_chr
             and ta.rptid_chr = tb.rptid_chr
             and ta.groupid_chr = tb.groupid_chr
             and ta.rptid_chr = ?
             and c.status_int = 1
             and a.status_int = 1
             and a.pstatus_int in (1, 2, 3)
             and c.class_int in(1, 2) 
and a.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? and ta.hjalririaid_chr=? and tb.hjalririaid_chr=?
             and (c.operdate_dat between to_date(?,'yyyy-MM-dd hh24:mi:ss') and to_date(?,'yyyy-MM-dd hh24:mi:ss'))
        group by ta.groupid_chr, ta.groupname_chr) td
 where tc.groupid_chr = td.groupid_chr and tc.rptid_chr = ? and tc.hjalririaid_chr=?";
                    p_dsResult = new DataSet("DataSet");
                    clsHRPTableService objHRPServ = new clsHRPTableService();
                    IDataParameter[] objHRPParams = null;
                    // Positions 0 and 8 hold the report ID and 6–7 hold the date strings.
                    // Positions 1–5 and 9 hold the p_strHjalririaID value, matching the
                    // placeholders' order in the text.
                    objHRPServ.CreateDatabaseParameter(10, ref objHRPParams);
                    objHRPParams[0].Value = p_strReptID;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    objHRPParams[3].Value = p_strHjalririaID;
                    objHRPParams[4].Value = p_strHjalririaID;
                    objHRPParams[5].Value = p_strHjalririaID;
                    objHRPParams[6].Value = dtmBegin.ToString("yyyy-MM-dd HH:mm:ss");
                    objHRPParams[7].Value = dtmEnd.ToString("yyyy-MM-dd HH:mm:ss");
                    objHRPParams[8].Value = p_strReptID;
                    objHRPParams[9].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref OutPatientIncome, objHRPParams);
                    // As in the department version, only the outpatient table is re-sorted by
                    // deptid_chr and groupid_chr. The sort key is constant here, so in practice
                    // this orders rows by group.
                    OutPatientIncome.DefaultView.Sort = "deptid_chr, groupid_chr";
                    OutPatientIncome = OutPatientIncome.DefaultView.ToTable();
                    p_dsResult.Tables.Add(OutPatientIncome);


                    // This inpatient total also restricts b.pstatus_int to 1 or 2, a condition the
                    // LastIncome query below does not have. It takes seven parameters: the report
                    // ID, two IDs inside the group subquery, the cut-off as a string, the cut-off
                    // as a DateTime, one more ID, and the chearaccount_dat string.
                    strSQL = @"select e.groupid_chr,
       e.groupname_chr,
       sum(b.totalmoney_dec) as inpatientmoney,
       '###' as deptid_chr
  from t_opr_bih_patientcharge b,
       (select ta.groupid_chr, ta.groupname_chr, tb.typeid_chr
          from t_aid_rpt_gop_def ta, t_aid_rpt_gop_rla tb
         where ta.rptid_chr = tb.rptid_chr
           and ta.groupid_chr = tb.groupid_chr
           and ta.rptid_chr = ? and ta.hjalririaid_chr=? and tb.hjalririaid_chr=?) e
 where b.calccateid_chr = e.typeid_chr
   and b.chargeactive_dat < to_date(?,'yyyy-MM-dd hh24:mi:ss')
and b.chargeactive_dat < ? 
   and b.status_int = 1
   and b.pstatus_int in(1,2) and b.hjalririaid_chr=?
   and (b.chearaccount_dat is null or b.chearaccount_dat > to_date(?,'yyyy-MM-dd hh24:mi:ss'))
 group by e.groupid_chr, e.groupname_chr";
                    // The seven values follow placeholder order. dtmEnd appears three times: as a
                    // to_date string, as a DbType.DateTime value, and as the chearaccount_dat
                    // string.
                    objHRPServ.CreateDatabaseParameter(7, ref objHRPParams);
                    objHRPParams[0].Value = p_strReptID;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    objHRPParams[3].Value = dtmEnd.ToString("yyyy-MM-dd HH:mm:ss");
                    objHRPParams[4].Value = dtmEnd;
                    objHRPParams[4].DbType = System.Data.DbType.DateTime;
                    objHRPParams[5].Value = p_strHjalririaID;
                    objHRPParams[6].Value = dtmEnd.ToString("yyyy-MM-dd HH:mm:ss");
                    lngRes = objHRPServ.m_lngDataOpzimizationQuery(strSQL, ref InPatientIncome, objHRPParams, p_strHjalririaID, 1, dtmEnd.Year, false);
                    p_dsResult.Tables.Add(InPatientIncome);

                    // Same shape as the inpatient query but without the pstatus_int filter. Its
                    // cut-off comes from the shifted date computed below.
                    strSQL = @"select e.groupid_chr,
       e.groupname_chr,
       sum(b.totalmoney_dec) as lastpatientmoney,
       '###' as deptid_chr
  from t_opr_bih_patientcharge b,
       (select ta.groupid_chr, ta.groupname_chr, tb.typeid_chr
          from t_aid_rpt_gop_def ta, t_aid_rpt_gop_rla tb
         where ta.rptid_chr = tb.rptid_chr
           and ta.groupid_chr = tb.groupid_chr
           and ta.rptid_chr = ? and ta.hjalririaid_chr=? and tb.hjalririaid_chr=?) e
 where b.calccateid_chr = e.typeid_chr
   and b.chargeactive_dat < to_date(?,'yyyy-MM-dd hh24:mi:ss')
and b.chargeactive_dat < ? 
   and b.status_int = 1 and b.hjalririaid_chr=?
   and (b.chearaccount_dat is null or b.chearaccount_dat > to_date(?,'yyyy-MM-dd hh24:mi:ss'))
 group by e.groupid_chr, e.groupname_chr";
                    objHRPServ.CreateDatabaseParameter(7, ref objHRPParams);
                    objHRPParams[0].Value = p_strReptID;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    // Same one-month shift as in the department version: dtmEnd minus the number
                    // of days in dtmBegin's month. For a 30-day month, dtmEnd moves back 30 days.
                    int intDays = System.DateTime.DaysInMonth(dtmBegin.Year, dtmBegin.Month);
                    objHRPParams[3].Value = dtmEnd.AddDays(-1 * intDays).ToString("yyyy-MM-dd HH:mm:ss");
                    objHRPParams[4].Value = dtmEnd.AddDays(-1 * intDays);
                    objHRPParams[4].DbType = System.Data.DbType.DateTime;
                    objHRPParams[5].Value = p_strHjalririaID;
                    objHRPParams[6].Value = dtmEnd.AddDays(-1 * intDays).ToString("yyyy-MM-dd HH:mm:ss");
                    // Both the inpatient and LastIncome tables go through
                    // m_lngDataOpzimizationQuery with the p_strHjalririaID value, 1, dtmEnd's year
                    // and false, the same as the department version.
                    lngRes = objHRPServ.m_lngDataOpzimizationQuery(strSQL, ref LastIncome,
                        objHRPParams, p_strHjalririaID, 1, dtmEnd.Year, false);
                    p_dsResult.Tables.Add(LastIncome);
                    objHRPServ.Dispose();
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogDetailError(objEx, true);
            }
            return lngRes;
        }

          /// <summary>
          /// The whole-institution counterpart of m_lngGetHjalririaDay. It has no department filter
          /// and no history flag, so dtmBegin and dtmEnd are used exactly as given. Every row
          /// reports deptid_chr '###'.
          /// </summary>
          [AutoComplete] public long m_lngGetHjalririaDay_ForAll(IPrincipal p_objPrincipal, DateTime dtmBegin, DateTime dtmEnd,
             out DataTable dt, string p_strHjalririaID)
        {
            long lngRes = -1;
            string strSQL = "";
            dt = null;

            //权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc", "m_lngGetHjalririaDay_ForAll");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // The filters are the same as the department version: register status 1,
                // pstatus_int 2 or 3, leave status 1, and outhjalriria_dat between the two
                // DateTime parameters, which includes both ends.
                strSQL = @"select  a.registerid_chr, a.inpatient_dat, b.outhjalriria_dat, '###' as deptid_chr
                              from t_opr_bih_register a, t_opr_bih_leave b
                             where a.registerid_chr = b.registerid_chr
                               and a.status_int = 1
                               and a.pstatus_int in (2, 3)
                               and b.status_int = 1 
                               and (b.outhjalriria_dat between ? and ?) and a.hjalririaid_chr=? and b.hjalririaid_chr=?";


                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPServ.CreateDatabaseParameter(4, ref objHRPParams);
                // The begin and end values are typed DbType.DateTime so they compare directly with
                // outhjalriria_dat. Positions 2 and 3 take the p_strHjalririaID value for the two
                // tables.
                objHRPParams[0].Value = dtmBegin;
                objHRPParams[1].Value = dtmEnd;
                objHRPParams[0].DbType = System.Data.DbType.DateTime;
                objHRPParams[1].DbType = System.Data.DbType.DateTime;
                objHRPParams[2].Value = p_strHjalririaID;
                objHRPParams[3].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dt, objHRPParams);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogDetailError(objEx, true);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取报表分组
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRpt">报表编码</param>
        /// <param name="p_gdicGroup">分组</param>
        /// <returns></returns>
        [AutoComplete] public long m_lngGetRptGroup(IPrincipal p_objPrincipal, string p_strRpt, out Dictionary<string, string> p_gdicGroup, string p_strHjalririaID)
        {
            // The privilege check overwrites this -1. On a logged exception the method returns the
            // privilege status, with p_gdicGroup still null.
            long lngRes = -1;
            DataTable dtTemp = null;
            // Returns the groups of one report ordered by groupid_chr. The order only affects
            // which row is seen first for a duplicated ID, because the result goes into a
            // Dictionary.
            string strSQL = @"select a.groupid_chr, a.groupname_chr from t_aid_rpt_gop_def a where a.rptid_chr = ? and a.hjalririaid_chr=? order by a.groupid_chr";
            p_gdicGroup = null;

            //权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc", "m_lngGetRptGroup");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPServ.CreateDatabaseParameter(2, ref objHRPParams);
                objHRPParams[0].Value = p_strRpt;
                objHRPParams[1].Value = p_strHjalririaID;
                // If the query leaves dtTemp null, reading its Rows throws. The catch logs it, and
                // p_gdicGroup stays null instead of becoming an empty dictionary.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtTemp, objHRPParams);
                objHRPServ.Dispose();
                //构造分组Key-value
                p_gdicGroup = new Dictionary<string, string>(dtTemp.Rows.Count);
                // The keys are group IDs as strings. When an ID appears twice, the first row's
                // name is kept and later ones are skipped instead of throwing on Add.
                foreach (DataRow objRow in dtTemp.Rows)
                {
                    if (!p_gdicGroup.ContainsKey(objRow["groupid_chr"].ToString()))
                    {
                        p_gdicGroup.Add(objRow["groupid_chr"].ToString(), objRow["groupname_chr"].ToString());
                    }
                }
                // The temporary table is released once its rows have been copied into the
                // dictionary.
                dtTemp.Dispose();
                dtTemp = null;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogDetailError(objEx, true);
            }
            return lngRes;
        }

        /// <summary>
        /// 手术收费管理(二期)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtmStartTime"></param>
        /// <param name="p_dtmEndTime"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_intStatus"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete] public long m_lngGetTableDetailsSurgeryCosts(IPrincipal p_objPrincipal,
            DateTime p_dtmStartTime, DateTime p_dtmEndTime,
            int p_intFlag, string p_strDeptID, int p_intStatus, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            //初始化相关变量
            p_dtbResult = new DataTable();
            //统计日期
            string strStartTime = p_dtmStartTime.ToString("yyyy-MM-dd") + " 00:00:00";
            // Both ends are snapped to whole days: the start becomes 00:00:00 of its day and the
            // end 23:59:59 of its day, so the callers' time parts are ignored. These strings feed
            // the to_date placeholders, and parsed copies of them feed the two direct date
            // comparisons.
            string strEndTime = p_dtmEndTime.ToString("yyyy-MM-dd") + " 23:59:59";
            //返回值
            long lngRes = 0;
            //权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc", "m_lngGetTableDetailsSurgeryCosts");
            // The privilege check runs after the date strings are built but before any database
            // access.
            if (lngRes < 0)
            {
                return -1;
            }
            // The escaped value is pasted into both the system-parameter query and the report
            // template below.
            string strHjalririaID = m_strEscapeSql(p_strHjalririaID);
            // Reads the parmvalue_vchr of system parameter '3053'. Its '*'-separated pieces later
            // replace [DeptId] in the template, as the allowed clacarea_chr values.
            string strSysParam = @"select t.parmvalue_vchr
  from t_bse_sysparm t
 where t.parmcode_chr = '3053'
   and t.status_int = 1 and t.hjalririaid_chr='" + strHjalririaID + "'";
            DataTable dt = null;
            StringBuilder sb = new StringBuilder();
            // Template with three markers replaced later: [DeptId], [CreateAreaID] and
            // [CreateAreaID2]. Five correlated subqueries each sum one fixed set of calccateid_chr
            // codes per register, giving the columns surgery, narcotic, drugs, treatment and
            // checked. The final EXISTS keeps only registers with at least one qualifying charge
            // in the window. There are fourteen ?: a begin/end string pair for each subquery, then
            // the EXISTS clause's string pair and two direct date values.
            sb.Append(@"select t1.inpatientid_chr, t2.lastname_vchr,
       (select nvl(sum(t.totalmoney_dec), 0)
           from t_opr_bih_patientcharge t
          where t.calccateid_chr = '3026'
            and t.activatetype_int = 2
            and t.clacarea_chr in
                ([DeptId])
            and t.registerid_chr = t1.registerid_chr and t.hjalririaid_chr='" + strHjalririaID + @"'
            [CreateAreaID]
            and t.chargeactive_dat between
                to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                to_date(?, 'yyyy-MM-dd hh24:mi:ss') and t.pstatus_int<>0) as surgery,
       (select nvl(sum(t.totalmoney_dec), 0)
           from t_opr_bih_patientcharge t
          where t.calccateid_chr = '3021'
            and t.activatetype_int = 2
            and t.clacarea_chr in
                ([DeptId])
            [CreateAreaID]
            and t.registerid_chr = t1.registerid_chr and t.hjalririaid_chr='" + strHjalririaID + @"'
            and t.chargeactive_dat between
                to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                to_date(?, 'yyyy-MM-dd hh24:mi:ss') and t.pstatus_int<>0) as narcotic,
       (select nvl(sum(t.totalmoney_dec), 0)
           from t_opr_bih_patientcharge t
          where t.calccateid_chr in ('3042', '3031', '3041')
            and t.activatetype_int = 2
            and t.clacarea_chr in
                ([DeptId])
            [CreateAreaID]
            and t.registerid_chr = t1.registerid_chr and t.hjalririaid_chr='" + strHjalririaID + @"'
            and t.chargeactive_dat between
                to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                to_date(?, 'yyyy-MM-dd hh24:mi:ss') and t.pstatus_int<>0) as drugs,
       (select nvl(sum(t.totalmoney_dec), 0)
           from t_opr_bih_patientcharge t
          where t.calccateid_chr in
                ('3007', '3025', '3011', '3018', '3006', '3004', '3028',
                 '3036', '3001', '3040', '3015', '3017', '3039', '3010',
                 '3027', '3024', '3023', '3044', '3019', '3012', '3008',
                 '3014', '3020', '3009', '3037')
            and t.activatetype_int = 2
            and t.clacarea_chr in
                ([DeptId])
            [CreateAreaID]
            and t.registerid_chr = t1.registerid_chr and t.hjalririaid_chr='" + strHjalririaID + @"'
            and t.chargeactive_dat between
                to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                to_date(?, 'yyyy-MM-dd hh24:mi:ss') and t.pstatus_int<>0) as treatment,
       (select nvl(sum(t.totalmoney_dec), 0)
           from t_opr_bih_patientcharge t
          where t.calccateid_chr = '3035'
            and t.activatetype_int = 2
            and t.clacarea_chr in
                ([DeptId])
            [CreateAreaID]
            and t.registerid_chr = t1.registerid_chr and t.hjalririaid_chr='" + strHjalririaID + @"'
            and t.chargeactive_dat between
                to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                to_date(?, 'yyyy-MM-dd hh24:mi:ss') and t.pstatus_int<>0) as checked
  from t_opr_bih_register t1, t_opr_bih_registerdetail t2
 where t2.registerid_chr = t1.registerid_chr  and t1.hjalririaid_chr='" + strHjalririaID +@"' and t2.hjalririaid_chr='" + strHjalririaID + @"'
   and exists
 (select 1
          from t_opr_bih_patientcharge t3
         where t3.clacarea_chr in
               ([DeptId])
            [CreateAreaID2] and t3.hjalririaid_chr='" + strHjalririaID + @"'
           and t3.activatetype_int = 2
           and t1.registerid_chr = t3.registerid_chr
           and t2.registerid_chr = t3.registerid_chr
           and t3.pstatus_int<>0
           and (t3.chargeactive_dat between
               to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
               to_date(?, 'yyyy-MM-dd hh24:mi:ss')) and t3.chargeactive_dat between ? and ? )");
            // Declared outside the try so the finally block can dispose the service even when a
            // step inside throws.
            clsHRPTableService objHRPServ = null;
            IDataParameter[] objHRPParams = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                // dt.Rows[0] assumes the parameter row exists. If it is missing, an exception is
                // logged and the caller gets the empty table created at the top.
                objHRPServ.lngGetDataTableWithoutParameters(strSysParam, ref dt);
                string[] strSysPattern = dt.Rows[0]["parmvalue_vchr"].ToString().Split('*');//得到系统类别数组
                StringBuilder strSysWherePattern = new StringBuilder();
                // Each piece is wrapped in quotes with a trailing comma, and the last comma is
                // trimmed afterwards. For example, "x*y" becomes 'x','y', ready to drop into the
                // IN lists. The pieces are not escaped, so a quote inside the parameter value
                // reaches the SQL unchanged.
                for (int i = 0; i <= strSysPattern.Length - 1; i++)
                {
                    strSysWherePattern.Append("'");
                    strSysWherePattern.Append(strSysPattern[i]);
                    strSysWherePattern.Append("',");
                }
                //删除最后的逗号
                string strAimTel = strSysWherePattern.ToString().TrimEnd(",".ToCharArray());

                // Slots 0–11 are six begin/end string pairs for the to_date calls: five subqueries
                // plus the EXISTS. Slots 12–13 are the same bounds parsed back into DateTime with
                // DbType.Date, for the final direct comparison in the EXISTS.
                objHRPServ.CreateDatabaseParameter(14, ref objHRPParams);
                objHRPParams[0].Value = strStartTime;
                objHRPParams[1].Value = strEndTime;
                objHRPParams[2].Value = strStartTime;
                objHRPParams[3].Value = strEndTime;
                objHRPParams[4].Value = strStartTime;
                objHRPParams[5].Value = strEndTime;
                objHRPParams[6].Value = strStartTime;
                objHRPParams[7].Value = strEndTime;
                objHRPParams[8].Value = strStartTime;
                objHRPParams[9].Value = strEndTime;
                objHRPParams[10].Value = strStartTime;
                objHRPParams[11].Value = strEndTime;
                objHRPParams[12].DbType = DbType.Date;
                objHRPParams[12].Value = DateTime.Parse(strStartTime);
                objHRPParams[13].DbType = DbType.Date;
                objHRPParams[13].Value = DateTime.Parse(strEndTime);
                // A trimmed department ID of "00" means no department restriction, so both markers
                // are simply removed.
                if (p_strDeptID.Trim() == "00")
                {
                    sb = sb.Replace("[CreateAreaID2]", "");
                    sb = sb.Replace("[CreateAreaID]", "");
                }
                else
                {
                    // With flag 0 the filter is appended to the end of the SQL, after the closing
                    // bracket of the EXISTS. It therefore restricts the outer register t1 by its
                    // deptid_chr, and the charge subqueries are left unfiltered by department.
                    if (p_intFlag == 0)
                    {
                        sb.Append(" and t1.deptid_chr='" + m_strEscapeSql(p_strDeptID.Trim()) + "'");
                        sb = sb.Replace("[CreateAreaID2]", "");
                        sb = sb.Replace("[CreateAreaID]", "");
                    }
                    else
                    {
                        // With any other flag the department becomes a createarea_chr condition
                        // inside every charge subquery, through [CreateAreaID], and inside the
                        // EXISTS, through [CreateAreaID2]. Only charges made in that area are
                        // summed and used to qualify a register.
                        sb = sb.Replace("[CreateAreaID]", "and t.createarea_chr = '" + m_strEscapeSql(p_strDeptID.Trim()) + "'");
                        sb = sb.Replace("[CreateAreaID2]", "and t3.createarea_chr = '" + m_strEscapeSql(p_strDeptID.Trim()) + "'");
                    }
                }
                // The status filters are appended to the outer query. 3 and 2 match exactly, 1
                // matches pstatus_int 0, 1 or 4, and any other value adds no status condition.
                if (p_intStatus == 3)
                {
                    sb.Append(" and t1.pstatus_int=" + p_intStatus + "");
                }
                if (p_intStatus == 2)
                {
                    sb.Append(" and t1.pstatus_int=" + p_intStatus + "");
                }
                if (p_intStatus == 1)
                {
                    sb.Append(" and (t1.pstatus_int=0 or t1.pstatus_int=1 or t1.pstatus_int=4)");
                }
                //替换系统类别参数
                sb = sb.Replace("[DeptId]", strAimTel);

                // The start year is moved back by one before it is passed, together with the end
                // year, to m_lngDataOpzimizationQuery. That call also receives the
                // p_strHjalririaID value and false.
                int intStartYear = p_dtmStartTime.Year - 1;
                int intEndYear = p_dtmEndTime.Year;
                lngRes = objHRPServ.m_lngDataOpzimizationQuery
                     (sb.ToString(), ref p_dtbResult, objHRPParams, p_strHjalririaID, intStartYear, intEndYear, false);

                // The result is passed through clsDataSetHelper.SelectDistinct with an empty
                // filter and the seven output columns, and the returned table replaces p_dtbResult
                // under the name dtbResult.
                clsDataSetHelper objDataHelper = new clsDataSetHelper();
                string[] strColumns = { "inpatientid_chr", "lastname_vchr", "surgery", "narcotic", "drugs", "treatment", "checked" };
                p_dtbResult = objDataHelper.SelectDistinct("dtbResult", p_dtbResult, "", strColumns);
                strColumns = null;
                objDataHelper.Dispose();
                objDataHelper = null;
            }
            catch (Exception objEx)
            {
                // Failures are logged, and the caller receives either the empty initial table or
                // whatever the query step had already assigned.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Disposing in finally releases the service both after success and after a logged
                // exception.
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                sb = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 获得管理部门
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strExecDeptId">管理部门ID</param>
        /// <returns></returns>
        [AutoComplete] public long m_lngGetParm(IPrincipal p_objPrincipal, out string p_strExecDeptId, string p_strHjalririaID)
        {
            // Unlike most methods here, the status starts at 0. The privilege check then
            // overwrites it, and nothing in the body changes it afterwards.
            long lngRes = 0;
            p_strExecDeptId = null;
            string strHjalririaID = m_strEscapeSql(p_strHjalririaID);
            // Reads active rows for parameter codes '4001' and '4002'. Each value found becomes
            // one quoted item in the out string.
            string strSQL = @"select t.parmvalue_vchr
                                from t_bse_sysparm t
                                where t.parmcode_chr in( '4001','4002')
                                and t.status_int = 1 and t.hjalririaid_chr='" + strHjalririaID + @"'
                            ";
            DataTable dt = null;
            clsHRPTableService objHRPServ = null;
            lngRes = m_lngCheckCallPrivilege
           (p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc", "m_lngGetParm");
            if (lngRes < 0)
            {
                return -1;
            }
        
            try
            {
                // The service is created inside the try so the finally block can dispose it even
                // when the query throws.
                objHRPServ = new clsHRPTableService();
                //连接基础数据服务类，采用无绑定变量方法执行

                objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref dt);

                //得到值
                if (dt.Rows.Count > 0)
                {


                    // Builds a comma-separated list of quoted values. Concatenating onto the
                    // initial null acts like an empty string, so two rows x and y give 'x','y'
                    // once the trailing comma is trimmed. With no rows the out value stays null.
                    // The values are not escaped.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        p_strExecDeptId = p_strExecDeptId + "'" + dt.Rows[i][0].ToString() + "',";
                    } 
                    //删除最后的逗号
                    p_strExecDeptId = p_strExecDeptId.TrimEnd(",".ToCharArray());
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // The finally block disposes the service and clears the locals, whether or not the
                // query succeeded.
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSQL = null;
                dt = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取预交金数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strCondition">查询条件</param>
        /// <param name="p_dtResult">结果集</param>
        /// <returns></returns>
        [AutoComplete] public long GetPrepayInfoBy(IPrincipal p_objPrincipal, string p_strCondition, out DataTable p_dtResult, string p_strHjalririaID)
        {
            // Status starts at 0 and p_dtResult is an empty table, so after a refused privilege
            // check or a logged failure the caller still gets a non-null table.
            long lngRes = 0;
            p_dtResult = new DataTable();

            //权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc", "GetPrepayInfoBy");
            if (lngRes < 0)
            {
                return -1;
            }

            // The escaped ID is pasted into each table's filter in the prepay query below.
            string strHjalririaID = m_strEscapeSql(p_strHjalririaID);
            // Joins each prepay row to its register, patient detail, department and creating
            // employee. The (+) marks make f an Oracle outer join, including f's ID filter, so
            // prepay rows with no confirming employee still appear with a null confirmemp.
            // p_strCondition is appended straight after the last fixed condition, so it must start
            // with its own connector, such as " and", to form valid SQL.
            string strSQL = @"select   c.inpatientid_chr, d.lastname_vchr, d.sex_chr, a.deptname_vchr,
                                       b.create_dat, b.prepayinv_vchr, b.money_dec, b.paytype_int,
                                       b.cuycate_int, b.balanceflag_int, b.prepayid_chr, b.uptype_int,
                                       e.lastname_vchr as creater, f.lastname_vchr as confirmemp
                                  from t_bse_deptdesc a,
                                       t_opr_bih_prepay b,
                                       t_opr_bih_register c,
                                       t_opr_bih_registerdetail d,
                                       t_bse_employee e,
                                       t_bse_employee f
                                 where b.creatorid_chr = e.empid_chr
                                   and b.confirmemp_chr = f.empid_chr(+)
                                   and b.registerid_chr = c.registerid_chr
                                   and d.registerid_chr = c.registerid_chr
                                   and a.deptid_chr = c.deptid_chr
and a.hjalririaid_chr='" + strHjalririaID + @"' and b.hjalririaid_chr='" + strHjalririaID + @"' and c.hjalririaid_chr='" + strHjalririaID + @"'
and d.hjalririaid_chr='" + strHjalririaID + @"' and e.hjalririaid_chr='" + strHjalririaID + @"' and f.hjalririaid_chr(+)='" + strHjalririaID + "'" + p_strCondition;

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                lngRes = 0;
                // lngRes is reset to 0 and then set from the query.
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref p_dtResult);
                objHRPServ.Dispose();
                // The rows are re-sorted by create_dat through the default view, and the sorted
                // copy replaces p_dtResult. If the query returned no CREATE_DAT column, setting
                // Sort throws and the failure is logged.
                p_dtResult.DefaultView.Sort = "CREATE_DAT";
                p_dtResult = p_dtResult.DefaultView.ToTable();
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取预交金数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strCondition">查询条件</param>
        /// <param name="p_dtResult">结果集</param>
        /// <returns></returns>
        [AutoComplete] public long GetPrepayInfoByCP(IPrincipal p_objPrincipal, string p_strCondition, out DataTable p_dtResult, string p_strHjalririaID)
        {
            // Same contract as GetPrepayInfoBy: an empty table and status 0 to begin with, then a
            // privilege check before the query.
            long lngRes = 0;
            p_dtResult = new DataTable();

            //权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc", "GetPrepayInfoByCP");
            if (lngRes < 0)
            {
                return -1;
            }

            string strHjalririaID = m_strEscapeSql(p_strHjalririaID);
            // Scalar subqueries add the charge's operdate_dat and class_int, the matching payment
            // amount and the charge operator's name. Each must return at most one row, or Oracle
            // rejects the query. The paysum_mny expression works out to b.money_dec whenever a
            // payment row is found: with paysum 500 and money 200 it gives 500 − 300 = 200. With
            // no payment row it is null. As in GetPrepayInfoBy, p_strCondition is appended as raw
            // SQL after the fixed conditions.
            string strSQL = @"select   c.inpatientid_chr,
                                       c.inpatientcount_int,
                                       d.lastname_vchr,
                                       b.prepayinv_vchr,
                                       b.create_dat,
                                       b.money_dec,
                                       b.cuycate_int,
                                       (select cc.operdate_dat
                                          from t_opr_bih_charge cc
                                         where cc.chargeno_chr = b.chargeno_chr and cc.hjalririaid_chr='" + strHjalririaID + @"') as operdate_dat,
                                       (select cc.class_int
                                          from t_opr_bih_charge cc
                                         where cc.chargeno_chr = b.chargeno_chr and cc.hjalririaid_chr='" + strHjalririaID + @"') as class_int,
                                       (select pp.paysum_mny-(pp.paysum_mny-b.money_dec)
                                          from t_opr_bih_payment pp
                                         where pp.chargeno_vchr = b.chargeno_chr
                                           and pp.paytype_int = 0 and pp.hjalririaid_chr='" + strHjalririaID + @"') as paysum_mny,
                                       e.lastname_vchr as creater,
                                       (select ee.lastname_vchr
                                          from t_opr_bih_charge cc, t_bse_employee ee
                                         where b.chargeno_chr=cc.chargeno_chr(+)
                                           and cc.operemp_chr = ee.empid_chr and cc.hjalririaid_chr(+)='" + strHjalririaID + @"' and ee.hjalririaid_chr='" + strHjalririaID + @"') as zhuxiaoren
                                  from t_bse_deptdesc a,
                                       t_opr_bih_prepay b,
                                       t_opr_bih_register c,
                                       t_opr_bih_registerdetail d,
                                       t_bse_employee e,
                                       t_bse_employee f
                                 where b.creatorid_chr = e.empid_chr
                                   and b.confirmemp_chr = f.empid_chr(+)
                                   and b.registerid_chr = c.registerid_chr
                                   and d.registerid_chr = c.registerid_chr
                                   and a.deptid_chr = c.deptid_chr
  and a.hjalririaid_chr='" + strHjalririaID + @"' and b.hjalririaid_chr='" + strHjalririaID + @"' and c.hjalririaid_chr='" + strHjalririaID + @"'
 and d.hjalririaid_chr='" + strHjalririaID + @"' and e.hjalririaid_chr='" + strHjalririaID + @"' and f.hjalririaid_chr(+)='" + strHjalririaID + "'" + p_strCondition;

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                lngRes = 0;
                // The call's status is taken as the result before the table is re-sorted by
                // create_dat.
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref p_dtResult);
                objHRPServ.Dispose();
                p_dtResult.DefaultView.Sort = "CREATE_DAT";
                p_dtResult = p_dtResult.DefaultView.ToTable();
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 手术收费管理(经济核算)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtmStartTime"></param>
        /// <param name="p_dtmEndTime"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_intStatus"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete] public long m_lngGetJRSurgeryCharge(IPrincipal p_objPrincipal, DateTime p_dtmStartTime, DateTime p_dtmEndTime, int p_intFlag, string p_strDeptID, int p_intStatus, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            //初始化相关变量
            p_dtbResult = new DataTable();
            //统计日期
            string strStartTime = p_dtmStartTime.ToString("yyyy-MM-dd") + " 00:00:00";
            // Day bounds are built the same way as in m_lngGetTableDetailsSurgeryCosts, from
            // 00:00:00 on the start day to 23:59:59 on the end day.
            string strEndTime = p_dtmEndTime.ToString("yyyy-MM-dd") + " 23:59:59";

            //返回值
            long lngRes = 0;
      
            //权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc", "m_lngGetJRSurgeryCharge");
            // A refused privilege check returns -1 with p_dtbResult still the empty table created
            // above.
            if (lngRes < 0)
            {
                return -1;
            }
            string strHjalririaID = m_strEscapeSql(p_strHjalririaID);
            // System parameter '3058' supplies the '*'-separated clacarea_chr list used by all
            // four queries below.
            string strSysParam = @"select t.parmvalue_vchr
                                    from t_bse_sysparm t
                                   where t.parmcode_chr = '3058'
                                     and t.status_int = 1 and t.hjalririaid_chr='" + strHjalririaID + "'";
            // Four templates, A–D, each sum one fixed set of calccateid_chr codes per register and
            // curareaid_chr. A and B scale the sum by 0.4, so a raw 250 becomes 100, while C and D
            // report the raw sum. Each has the same four ? placeholders (begin, end, ID, ID) and
            // the markers [DeptId], [CreateAreaID] and [status].
            string strSQLA = @"select t.registerid_chr, t.curareaid_chr, nvl(sum(t.totalmoney_dec)*0.4, 0) as ss
                                 from t_opr_bih_patientcharge t, t_opr_bih_register t2
                                where t.registerid_chr = t2.registerid_chr
                                  and t.calccateid_chr = '3026'
                                  and t.activatetype_int = 2
                                  and t.clacarea_chr in ([DeptId])
                                  and t.chargeactive_dat between
                                      to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                      to_date(?, 'yyyy-mm-dd hh24:mi:ss')
and t.hjalririaid_chr=? and t2.hjalririaid_chr=?
                                  and t.pstatus_int <> 0 
                                  [CreateAreaID]
                                  [status]
                                  group by t.registerid_chr, t.curareaid_chr";
            string strSQLB = @"select t.registerid_chr, t.curareaid_chr, nvl(sum(t.totalmoney_dec)*0.4, 0) as mz
                                from t_opr_bih_patientcharge t, t_opr_bih_register t2
                               where t.registerid_chr = t2.registerid_chr
                                and t.calccateid_chr = '3021'
                                and t.activatetype_int = 2
                                and t.clacarea_chr in ([DeptId])
                                and t.chargeactive_dat between
                                    to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                    to_date(?, 'yyyy-mm-dd hh24:mi:ss')
and t.hjalririaid_chr=? and t2.hjalririaid_chr=?
                                and t.pstatus_int <> 0
                                [CreateAreaID]
                                [status]
                                group by t.registerid_chr, t.curareaid_chr";
            string strSQLC = @"select t.registerid_chr, t.curareaid_chr, nvl(sum(t.totalmoney_dec), 0) as yp
                                from t_opr_bih_patientcharge t, t_opr_bih_register t2
                                where t.registerid_chr = t2.registerid_chr
                                and t.calccateid_chr in ('3042', '3031', '3041')
                                and t.activatetype_int = 2
                                and t.clacarea_chr in ([DeptId])
                                and t.chargeactive_dat between
                                    to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                    to_date(?, 'yyyy-mm-dd hh24:mi:ss')
and t.hjalririaid_chr=? and t2.hjalririaid_chr=?
                                and t.pstatus_int <> 0
                                [CreateAreaID]
                                [status]
                                group by t.registerid_chr, t.curareaid_chr";
            string strSQLD = @"select t.registerid_chr, t.curareaid_chr, nvl(sum(t.totalmoney_dec), 0) as zl
                                from t_opr_bih_patientcharge t, t_opr_bih_register t2
                                where t.registerid_chr = t2.registerid_chr
                                and t.calccateid_chr in
                                    ('3007', '3025', '3011', '3018', '3006', '3004', '3028', '3036',
                                    '3001', '3040', '3015', '3017', '3039', '3010', '3027', '3024',
                                    '3023', '3044', '3019', '3012', '3008', '3014', '3020', '3009',
                                    '3037')
                                and t.activatetype_int = 2
                                and t.clacarea_chr in ([DeptId])
                                and t.chargeactive_dat between 
                                    to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                    to_date(?, 'yyyy-mm-dd hh24:mi:ss')
and t.hjalririaid_chr=? and t2.hjalririaid_chr=?
                                and t.pstatus_int <> 0
                                [CreateAreaID]
                                [status]
                                group by t.registerid_chr, t.curareaid_chr";
       

            // Each query gets its own parameter array, filled with the same four values, so no
            // array is reused between queries.
            clsHRPTableService objHRPServ = null;
            IDataParameter[] objHRPParams = null;
            IDataParameter[] objHRPParams2 = null;
            IDataParameter[] objHRPParams3 = null;
            IDataParameter[] objHRPParams4 = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                DataTable dtbSys = null;
                // Rows[0] requires parameter '3058' to exist. A missing row throws, the failure is
                // logged, and the caller gets an empty table.
                objHRPServ.lngGetDataTableWithoutParameters(strSysParam, ref dtbSys);
                string[] strSysPattern = dtbSys.Rows[0]["parmvalue_vchr"].ToString().Split('*');//得到系统类别数组
                StringBuilder strSysWherePattern = new StringBuilder();
                // Builds 'a','b' from "a*b" in the same way as m_lngGetTableDetailsSurgeryCosts,
                // then removes the trailing comma.
                for (int i = 0; i <= strSysPattern.Length - 1; i++)
                {
                    strSysWherePattern.Append("'");
                    strSysWherePattern.Append(strSysPattern[i]);
                    strSysWherePattern.Append("',");
                }
                //删除最后的逗号
                string strAimTel = strSysWherePattern.ToString().TrimEnd(",".ToCharArray());
                //替换系统类别参数
                strSQLA = strSQLA.Replace("[DeptId]", strAimTel);
                // The same clacarea_chr list goes into all four templates so the merged columns
                // cover the same areas.
                strSQLB = strSQLB.Replace("[DeptId]", strAimTel);
                strSQLC = strSQLC.Replace("[DeptId]", strAimTel);
                strSQLD = strSQLD.Replace("[DeptId]", strAimTel);

                // Values follow each template's placeholder order: begin string, end string, then
                // the p_strHjalririaID value for the charge table and for the register table.
                objHRPServ.CreateDatabaseParameter(4, ref objHRPParams);
                objHRPParams[0].Value = strStartTime;
                objHRPParams[1].Value = strEndTime;
                objHRPParams[2].Value = p_strHjalririaID;
                objHRPParams[3].Value = p_strHjalririaID;

                objHRPServ.CreateDatabaseParameter(4, ref objHRPParams2);
                objHRPParams2[0].Value = strStartTime;
                objHRPParams2[1].Value = strEndTime;
                objHRPParams2[2].Value = p_strHjalririaID;
                objHRPParams2[3].Value = p_strHjalririaID;

                objHRPServ.CreateDatabaseParameter(4, ref objHRPParams3);
                objHRPParams3[0].Value = strStartTime;
                objHRPParams3[1].Value = strEndTime;
                objHRPParams3[2].Value = p_strHjalririaID;
                objHRPParams3[3].Value = p_strHjalririaID;

                objHRPServ.CreateDatabaseParameter(4, ref objHRPParams4);
                objHRPParams4[0].Value = strStartTime;
                objHRPParams4[1].Value = strEndTime;
                objHRPParams4[2].Value = p_strHjalririaID;
                objHRPParams4[3].Value = p_strHjalririaID;
                // "00" removes the department marker from every template, so no department
                // condition is applied.
                if (p_strDeptID.Trim() == "00")
                {
                    strSQLA = strSQLA.Replace("[CreateAreaID]", "");
                    strSQLB = strSQLB.Replace("[CreateAreaID]", "");
                    strSQLC = strSQLC.Replace("[CreateAreaID]", "");
                    strSQLD = strSQLD.Replace("[CreateAreaID]", "");
                }
                else
                {
                    // Flag 0 filters by the register's deptid_chr through t2. Any other flag
                    // filters by the charge's createarea_chr. The same choice is applied to all
                    // four templates so the merged result stays consistent.
                    if (p_intFlag == 0)
                    {
                        strSQLA = strSQLA.Replace("[CreateAreaID]", " and t2.deptid_chr='" + m_strEscapeSql(p_strDeptID.Trim()) + "'");
                        strSQLB = strSQLB.Replace("[CreateAreaID]", " and t2.deptid_chr='" + m_strEscapeSql(p_strDeptID.Trim()) + "'");
                        strSQLC = strSQLC.Replace("[CreateAreaID]", " and t2.deptid_chr='" + m_strEscapeSql(p_strDeptID.Trim()) + "'");
                        strSQLD = strSQLD.Replace("[CreateAreaID]", " and t2.deptid_chr='" + m_strEscapeSql(p_strDeptID.Trim()) + "'");
                    }
                    else
                    {
                        strSQLA = strSQLA.Replace("[CreateAreaID]", " and t.createarea_chr = '" + m_strEscapeSql(p_strDeptID.Trim()) + "'");
                        strSQLB = strSQLB.Replace("[CreateAreaID]", " and t.createarea_chr = '" + m_strEscapeSql(p_strDeptID.Trim()) + "'");
                        strSQLC = strSQLC.Replace("[CreateAreaID]", " and t.createarea_chr = '" + m_strEscapeSql(p_strDeptID.Trim()) + "'");
                        strSQLD = strSQLD.Replace("[CreateAreaID]", " and t.createarea_chr = '" + m_strEscapeSql(p_strDeptID.Trim()) + "'");
                    }
                }
                // The status marker is replaced in every template. 3 and 2 match exactly, 1
                // matches 0, 1 or 4, and other values remove the marker without adding a
                // condition.
                if (p_intStatus == 3 || p_intStatus == 2)
                {
                    strSQLA = strSQLA.Replace("[status]", " and t2.pstatus_int= " + p_intStatus + "");
                    strSQLB = strSQLB.Replace("[status]", " and t2.pstatus_int= " + p_intStatus + "");
                    strSQLC = strSQLC.Replace("[status]", " and t2.pstatus_int= " + p_intStatus + "");
                    strSQLD = strSQLD.Replace("[status]", " and t2.pstatus_int= " + p_intStatus + "");
                }
                else if (p_intStatus == 1)
                {
                    strSQLA = strSQLA.Replace("[status]", " and (t2.pstatus_int = 0 or t2.pstatus_int = 1 or t2.pstatus_int = 4 )");
                    strSQLB = strSQLB.Replace("[status]", " and (t2.pstatus_int = 0 or t2.pstatus_int = 1 or t2.pstatus_int = 4 )");
                    strSQLC = strSQLC.Replace("[status]", " and (t2.pstatus_int = 0 or t2.pstatus_int = 1 or t2.pstatus_int = 4 )");
                    strSQLD = strSQLD.Replace("[status]", " and (t2.pstatus_int = 0 or t2.pstatus_int = 1 or t2.pstatus_int = 4 )");
                }
                else
                {
                    strSQLA = strSQLA.Replace("[status]", "");
                    strSQLB = strSQLB.Replace("[status]", "");
                    strSQLC = strSQLC.Replace("[status]", "");
                    strSQLD = strSQLD.Replace("[status]", "");
                }
                DataTable dtA = new DataTable();
                DataTable dtB = new DataTable();
                DataTable dtC = new DataTable();
                DataTable dtD = new DataTable();

                // The year range passed to m_lngDataOpzimizationQuery begins one year before the
                // start date's year.
                int intStartYear = p_dtmStartTime.Year - 1;
                int intEndYear = p_dtmEndTime.Year;
                // Each call overwrites lngRes, so the returned status comes from query D alone.
                lngRes = objHRPServ.m_lngDataOpzimizationQuery(strSQLA, ref dtA, objHRPParams, p_strHjalririaID, intStartYear, intEndYear, false);
                lngRes = objHRPServ.m_lngDataOpzimizationQuery(strSQLB, ref dtB, objHRPParams2, p_strHjalririaID, intStartYear, intEndYear, false);
                lngRes = objHRPServ.m_lngDataOpzimizationQuery(strSQLC, ref dtC, objHRPParams3, p_strHjalririaID, intStartYear, intEndYear, false);
                lngRes = objHRPServ.m_lngDataOpzimizationQuery(strSQLD, ref dtD, objHRPParams4, p_strHjalririaID, intStartYear, intEndYear, false);

                // Columns added by name default to string, so money values are stored as text and
                // the later sort on inpatientid is a text sort. During merging, inpatientid holds
                // registerid_chr and dept holds curareaid_chr. Both are replaced by display values
                // at the end.
                DataTable dt = new DataTable();
                dt.Columns.Add("inpatientid");
                dt.Columns.Add("name");
                dt.Columns.Add("dept");
                dt.Columns.Add("ss");
                dt.Columns.Add("mz");
                dt.Columns.Add("yp");
                dt.Columns.Add("zl");
                // Rows from A are copied one to one. A is grouped by register and area, so each
                // pair appears at most once.
                for (int i = 0; i < dtA.Rows.Count; i++)
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[i]["inpatientid"] = dtA.Rows[i][0].ToString();
                    dt.Rows[i]["dept"] = dtA.Rows[i][1].ToString();
                    dt.Rows[i]["ss"] = dtA.Rows[i][2].ToString();
                }
                // Each B row is matched on register and area by a linear scan. A match fills mz.
                // Reaching the last row without a match appends a new row. Appending grows
                // Rows.Count, so the next pass of j lands on the new row, finds it matches, sets
                // mz again and breaks. The else branch runs only while dt is still empty, which
                // can only happen when i is 0, so Rows[i] is the row just added.
                for (int i = 0; i < dtB.Rows.Count; i++)
                {
                    string strInpatientId = dtB.Rows[i][0].ToString();
                    string strDateStr = dtB.Rows[i][1].ToString();
                    string strTotalmoney = dtB.Rows[i][2].ToString();
                    if (dt.Rows.Count > 0)
                    {
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            string strInId = dt.Rows[j][0].ToString();
                            string strDateStr2 = dt.Rows[j][2].ToString();
                            if (strInId == strInpatientId && strDateStr2 == strDateStr)
                            {
                                dt.Rows[j]["mz"] = strTotalmoney;
                                break;
                            }
                            if (j == dt.Rows.Count - 1)
                            {
                                dt.Rows.Add(dt.NewRow());
                                dt.Rows[j + 1]["inpatientid"] = strInpatientId;
                                dt.Rows[j + 1]["dept"] = strDateStr;
                                dt.Rows[j + 1]["mz"] = strTotalmoney;
                            }
                        }
                    }
                    else
                    {
                        dt.Rows.Add(dt.NewRow());
                        dt.Rows[i]["inpatientid"] = strInpatientId;
                        dt.Rows[i]["dept"] = strDateStr;
                        dt.Rows[i]["mz"] = strTotalmoney;
                    }
                }
                // Same merge as for B, filling yp. The scan visits every merged row for every C
                // row, so the cost grows with the product of the row counts.
                for (int i = 0; i < dtC.Rows.Count; i++)
                {
                    string strInpatientId = dtC.Rows[i][0].ToString();
                    string strDateStr = dtC.Rows[i][1].ToString();
                    string strTotalmoney = dtC.Rows[i][2].ToString();
                    if (dt.Rows.Count > 0)
                    {
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            string strInId = dt.Rows[j][0].ToString();
                            string strDateStr2 = dt.Rows[j][2].ToString();
                            if (strInId == strInpatientId && strDateStr2 == strDateStr)
                            {
                                dt.Rows[j]["yp"] = strTotalmoney;
                                break;
                            }
                            if (j == dt.Rows.Count - 1)
                            {
                                dt.Rows.Add(dt.NewRow());
                                dt.Rows[j + 1]["inpatientid"] = strInpatientId;
                                dt.Rows[j + 1]["dept"] = strDateStr;
                                dt.Rows[j + 1]["yp"] = strTotalmoney;
                            }
                        }
                    }
                    else
                    {
                        dt.Rows.Add(dt.NewRow());
                        dt.Rows[i]["inpatientid"] = strInpatientId;
                        dt.Rows[i]["dept"] = strDateStr;
                        dt.Rows[i]["yp"] = strTotalmoney;
                    }
                }
                // Same merge again, filling zl. After this loop each register and area pair
                // appears exactly once, with empty cells for any category it had no charges in.
                for (int i = 0; i < dtD.Rows.Count; i++)
                {
                    string strInpatientId = dtD.Rows[i][0].ToString();
                    string strDateStr = dtD.Rows[i][1].ToString();
                    string strTotalmoney = dtD.Rows[i][2].ToString();
                    if (dt.Rows.Count > 0)
                    {
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            string strInId = dt.Rows[j][0].ToString();
                            string strDateStr2 = dt.Rows[j][2].ToString();
                            if (strInId == strInpatientId && strDateStr2 == strDateStr)
                            {
                                dt.Rows[j]["zl"] = strTotalmoney;
                                break;
                            }

                            if (j == dt.Rows.Count - 1)
                            {
                                dt.Rows.Add(dt.NewRow());
                                dt.Rows[j + 1]["inpatientid"] = strInpatientId;
                                dt.Rows[j + 1]["dept"] = strDateStr;
                                dt.Rows[j + 1]["zl"] = strTotalmoney;
                            }

                        }
                    }
                    else
                    {
                        dt.Rows.Add(dt.NewRow());
                        dt.Rows[i]["inpatientid"] = strInpatientId;
                        dt.Rows[i]["dept"] = strDateStr;
                        dt.Rows[i]["zl"] = strTotalmoney;
                    }
                }
                // The register ID is pasted in as it stands in place of [registerid], without
                // quotes or escaping. The department lookup below does the same with [deptid].
                string strSQLName = @"select t.inpatientid_chr, d.lastname_vchr
                                        from t_opr_bih_register t, t_opr_bih_registerdetail d
                                       where t.registerid_chr = d.registerid_chr
                                         and t.registerid_chr = [registerid] and t.hjalririaid_chr='" + strHjalririaID + "' and d.hjalririaid_chr='" + strHjalririaID + @"'";
                string strSQLDeptName = @"select t.deptname_vchr from t_bse_deptdesc t where t.deptid_chr = [deptid] and t.hjalririaid_chr='" + strHjalririaID + "'";

                // Each merged row costs two more round trips: one for the inpatient number and
                // patient name, one for the department name. The three cells are overwritten in
                // place. A lookup with no row throws on Rows[0], which is logged, and the caller
                // then gets the empty initial table.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strReiId = dt.Rows[i][0].ToString();
                    string strDeptId = dt.Rows[i][2].ToString();
                    string registerid_chr = strSQLName.Replace("[registerid]", strReiId);
                    string registerdeptname_chr = strSQLDeptName.Replace("[deptid]", strDeptId);
                    DataTable dts = new DataTable();
                    DataTable dt1 = new DataTable();
                    objHRPServ.lngGetDataTableWithoutParameters(registerid_chr, ref dts);
                    objHRPServ.lngGetDataTableWithoutParameters(registerdeptname_chr, ref dt1);
                    dt.Rows[i][0] = dts.Rows[0][0].ToString();
                    dt.Rows[i][1] = dts.Rows[0][1].ToString();
                    dt.Rows[i][2] = dt1.Rows[0][0].ToString();
                }
                // Rows are sorted by the inpatient number now stored in column 0, as text. The
                // sorted copy becomes the result.
                DataView dataView = dt.DefaultView;
                dataView.Sort = "inpatientid";
                dt = dataView.ToTable();
                p_dtbResult = dt;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Disposing in finally releases the service after success and after a logged
                // failure.
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// Sums patient charges for report '1001' per inpatient, department and group, for charges
        /// created in the given area within the day-rounded window. It reads both
        /// t_opr_bih_patientcharge and t_opr_bih_patientcharge_his and combines them with UNION
        /// ALL, so the same key can appear once from each table.
        /// </summary>
        [AutoComplete] public long m_lngGetChargeICU(IPrincipal p_objPrincipal, DateTime p_dtmStartTime, DateTime p_dtmEndTime,
            int p_intFlag, string p_strDeptID, int p_intStatus, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            //初始化相关变量
            p_dtbResult = new DataTable();
            //统计日期
            string strStartTime = p_dtmStartTime.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndTime = p_dtmEndTime.ToString("yyyy-MM-dd") + " 23:59:59";
            //返回值
            long lngRes = 0;

            //权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc", "m_lngGetChargeICU");
            if (lngRes < 0)
            {
                return -1;
            }

            // The two halves differ only in the charge table they read. `createarea_chr in (?)`
            // binds a single value, so p_strDeptID is compared as one whole value. Each half has
            // nine ? in this order: area, begin, end, then six p_strHjalririaID checks.
            string strSQL = @"
                            select b.inpatientid_chr,
                                   c.lastname_vchr,
                                   f.deptname_vchr,
                                   sum(a.totalmoney_dec) as totalmoney_sum,
                                   ta.groupname_chr
                              from t_opr_bih_patientcharge  a,
                                   t_opr_bih_register       b,
                                   t_opr_bih_registerdetail c,
                                   t_bse_deptdesc           f,
                                   t_aid_rpt_gop_def        ta,
                                   t_aid_rpt_gop_rla        tb
                             where a.registerid_chr = b.registerid_chr
                               and b.deptid_chr = f.deptid_chr
                               and a.registerid_chr = c.registerid_chr
                               and a.calccateid_chr = tb.typeid_chr
                               and ta.rptid_chr = tb.rptid_chr
                               and ta.groupid_chr = tb.groupid_chr
                               and ta.rptid_chr = '1001'
                               and a.status_int = 1
                               and a.pstatus_int in (1, 2)
                               and a.createarea_chr in (?)
                               and a.create_dat between
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
and a.hjalririaid_chr=? and  b.hjalririaid_chr=? and c.hjalririaid_chr=? and f.hjalririaid_chr=?
and ta.hjalririaid_chr=? and tb.hjalririaid_chr=?
                             group by b.inpatientid_chr,
                                      f.deptname_vchr,
                                      c.lastname_vchr,
                                      ta.groupname_chr

                            union all
                            select b.inpatientid_chr,
                                   c.lastname_vchr,
                                   f.deptname_vchr,
                                   sum(a.totalmoney_dec) as totalmoney_sum,
                                   ta.groupname_chr
                              from t_opr_bih_patientcharge_his a,
                                   t_opr_bih_register          b,
                                   t_opr_bih_registerdetail    c,
                                   t_bse_deptdesc              f,
                                   t_aid_rpt_gop_def           ta,
                                   t_aid_rpt_gop_rla           tb
                             where a.registerid_chr = b.registerid_chr
                               and b.deptid_chr = f.deptid_chr
                               and a.registerid_chr = c.registerid_chr
                               and a.calccateid_chr = tb.typeid_chr
                               and ta.rptid_chr = tb.rptid_chr
                               and ta.groupid_chr = tb.groupid_chr
                               and ta.rptid_chr = '1001'
                               and a.status_int = 1
                               and a.pstatus_int in (1, 2)
                               and a.createarea_chr in (?)
                               and a.create_dat between
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
and a.hjalririaid_chr=? and  b.hjalririaid_chr=? and c.hjalririaid_chr=? and f.hjalririaid_chr=?
and ta.hjalririaid_chr=? and tb.hjalririaid_chr=?
                             group by b.inpatientid_chr,
                                      f.deptname_vchr,
                                      c.lastname_vchr,
                                      ta.groupname_chr
                            ";

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                // Slots 0–8 fill the current-table half and slots 9–17 repeat the same values for
                // the history half, in the same order.
                objHRPServ.CreateDatabaseParameter(18, ref objHRPParams);
                objHRPParams[0].Value = p_strDeptID;
                objHRPParams[1].Value = strStartTime;
                objHRPParams[2].Value = strEndTime;
                objHRPParams[3].Value = p_strHjalririaID;
                objHRPParams[4].Value = p_strHjalririaID;
                objHRPParams[5].Value = p_strHjalririaID;
                objHRPParams[6].Value = p_strHjalririaID;
                objHRPParams[7].Value = p_strHjalririaID;
                objHRPParams[8].Value = p_strHjalririaID;
                objHRPParams[9].Value = p_strDeptID;
                objHRPParams[10].Value = strStartTime;
                objHRPParams[11].Value = strEndTime;
                objHRPParams[12].Value = p_strHjalririaID;
                objHRPParams[13].Value = p_strHjalririaID;
                objHRPParams[14].Value = p_strHjalririaID;
                objHRPParams[15].Value = p_strHjalririaID;
                objHRPParams[16].Value = p_strHjalririaID;
                objHRPParams[17].Value = p_strHjalririaID;
                lngRes = 0;
                // lngRes is reset and then set from the single query. Any grouping across the two
                // halves is left to the caller.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref p_dtbResult, objHRPParams);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }


        /// <summary>
        /// 患者提存
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtmStartTime"></param>
        /// <param name="p_dtmEndTime"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_intStatus"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete] public long m_lngGetChargeICUPer(IPrincipal p_objPrincipal, DateTime p_dtmStartTime, DateTime p_dtmEndTime,
            int p_intFlag, string p_strDeptID, int p_intStatus, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            //初始化相关变量
            p_dtbResult = new DataTable();
            //统计日期
            string strStartTime = p_dtmStartTime.ToString("yyyy-MM-dd") + " 00:00:00";
            // Day bounds run from 00:00:00 on the start day to 23:59:59 on the end day, as in the
            // other charge reports.
            string strEndTime = p_dtmEndTime.ToString("yyyy-MM-dd") + " 23:59:59";
            //返回值
            long lngRes = 0;

            //权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc", "m_lngGetChargeICUPer");
            if (lngRes < 0)
            {
                return -1;
            }

            // Sums settled charge items per inpatient and group for report '1001', limited to
            // registers with a transfer row of type_int 3 into p_strDeptID and charges created in
            // that same area. deptname_org is the transfer's source department and deptname_vchr
            // is the register's department. The distinct transfer subquery appears first in the
            // text, so its ID is the first parameter.
            string strSQL = @"
                            select a.inpatientid_chr,
                            e.lastname_vchr,
                            f.deptname_vchr as deptname_org,
                            b.deptname_vchr,
                            sum(d.totalmoney_dec) as totalmoney_sum,
                            ta.groupname_chr
                        from t_opr_bih_register a,
                            t_opr_bih_charge c,
                            t_opr_bih_chargeitementry d,
                            t_bse_deptdesc b,
                            t_opr_bih_registerdetail e,
                            t_bse_deptdesc f,
                            t_aid_rpt_gop_def ta,
                            t_aid_rpt_gop_rla tb,
                            (select distinct trf.targetdeptid_chr as targetdeptid_chr,
                                            trf.type_int         as type_int,
                                            trf.registerid_chr   as registerid_chr,
                                            trf.SOURCEDEPTID_CHR as SOURCEDEPTID_CHR
                                from t_opr_bih_transfer trf where trf.hjalririaid_chr=?) t
                        where a.registerid_chr = c.registerid_chr
                        and a.registerid_chr = t.registerid_chr
                        and c.chargeno_chr = d.chargeno_chr
                        and a.deptid_chr = b.deptid_chr
                        and t.targetdeptid_chr in (?)
                        and t.type_int = 3
                        and t.SOURCEDEPTID_CHR = f.deptid_chr
                        and d.createarea_chr in (?)
                        and a.registerid_chr = e.registerid_chr
                        and d.calccateid_chr = tb.typeid_chr
                        and ta.rptid_chr = tb.rptid_chr
                        and ta.groupid_chr = tb.groupid_chr
                        and ta.rptid_chr = '1001'
                        and c.status_int = 1
                        and a.status_int = 1
                        and a.pstatus_int in (1, 2, 3)
                        and c.class_int in (1, 2)
                        and (c.operdate_dat between
                            to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                            to_date(?, 'yyyy-MM-dd hh24:mi:ss'))
  and a.hjalririaid_chr=? and  b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? and e.hjalririaid_chr=? and f.hjalririaid_chr=?
  and ta.hjalririaid_chr=? and tb.hjalririaid_chr=?
                        group by a.inpatientid_chr,
                                b.deptname_vchr,
                                e.lastname_vchr,
                                ta.groupname_chr,
                                f.deptname_vchr
                        order by a.inpatientid_chr
                            ";

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                // Order: the ID in the transfer subquery, the target department, the charge area,
                // the begin and end strings, then eight ID checks covering tables a, b, c, d, e,
                // f, ta and tb.
                objHRPServ.CreateDatabaseParameter(13, ref objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = p_strDeptID;
                objHRPParams[2].Value = p_strDeptID;
                objHRPParams[3].Value = strStartTime;
                objHRPParams[4].Value = strEndTime;
                objHRPParams[5].Value = p_strHjalririaID;
                objHRPParams[6].Value = p_strHjalririaID;
                objHRPParams[7].Value = p_strHjalririaID;
                objHRPParams[8].Value = p_strHjalririaID;
                objHRPParams[9].Value = p_strHjalririaID;
                objHRPParams[10].Value = p_strHjalririaID;
                objHRPParams[11].Value = p_strHjalririaID;
                objHRPParams[12].Value = p_strHjalririaID;
                lngRes = 0;
                // The rows come back in the database's order, which the query sets to
                // inpatientid_chr.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref p_dtbResult, objHRPParams);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="p_strValue">原值</param>
        /// <returns>转义后的值</returns>
        private static string m_strEscapeSql(string p_strValue)
        {
            // A null input comes back as null, so string concatenation around it contributes
            // nothing.
            if (p_strValue == null)
            {
                return null;
            }
            // Doubles every single quote so the value can sit inside a quoted SQL literal. For
            // example a'b becomes a''b. It does nothing for values placed outside quotes.
            return p_strValue.Replace("'", "''");
        }
    }
}
