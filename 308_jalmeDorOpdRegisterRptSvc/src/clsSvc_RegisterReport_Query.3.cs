/*
 * Builds outpatient registration reports by running parameterized Oracle queries through
 * clsHRPTableService and returning the results as DataTables through out parameters. Each method
 * first fills placeholders such as [strHjalririaType], [strHjalririaId] or [strFilter1] by string
 * replacement. It then creates a positional parameter array whose length and order must match the
 * ? marks left in the final SQL text. p_strHjalririaID scopes every joined table, and a non-empty
 * strHjalririaId adds one more filter on the registration row. Exceptions are logged through
 * clsLogText and not rethrown, so each method returns the result of its last completed query call,
 * or 0 if none completed.
 */
using System;
using System.Linq;
using System.Data;
using System.EnterpriseServices;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Register.Rpt.Svc
{
    public partial class clsSvc_RegisterReport_Query : clsMiddleTierBase
    {
        #region 出诊医生：

        /// <summary>
        /// Net registration fee per doctor and charge name for registrations with balanceemp_chr
        /// set in a date range. p_strHjalririaID scopes every joined table; a non-empty
        /// strHjalririaId adds one more filter on the registration.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegReportDoctPicture(string strHjalririaId, string p_dtpStartDate, string p_dtpEndDate, string p_strHjalririaID, out DataTable p_outDatatable)
        {
            // Stays 0 unless lngGetDataTableWithParameters completes. p_outDatatable stays null if
            // the query call is never reached.
            long lngRes = 0;
            p_outDatatable = null;

            // The first half sums the discounted payment for registrations whose flag_int is not
            // 3, and the second half sums the negated amount for flag_int 3. The outer query adds
            // both halves per doctor and charge name. Example: a doctor with two ordinary
            // registrations at payment 10 and discount 1.0, plus one flag_int 3 registration at
            // the same fee, nets 20 + (-10) = 10. Rows come back sorted by net payment, ascending.
            string strSql = @"select t1.lastname_vchr, sum(t1.payment) as payment,chargename 
         from(
         SELECT  c.lastname_vchr , SUM(f.payment_mny*f.discount_dec) AS payment,g.chargename_chr AS chargename
         FROM t_opr_patientregister a,
              t_bse_patientpaytype b,
			  t_bse_employee c,
			  t_bse_patientidx d,
			  t_bse_deptdesc e,
			  t_opr_patientregdetail f,
			  t_bse_registerchargetype g
		WHERE a.paytypeid_chr = b.paytypeid_chr(+)
			AND a.DIAGDOCTOR_CHR = c.empid_chr
			AND a.patientid_chr = d.patientid_chr(+)
			AND a.diagdept_chr = e.deptid_chr(+)
			AND a.registerid_chr = f.registerid_chr(+)
			AND f.chargeid_chr = g.chargeid_chr
            AND a.balanceemp_chr IS NOT NULL
            and a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and d.hjalririaid_chr = ?
            and e.hjalririaid_chr = ?
            and f.hjalririaid_chr = ?
            and g.hjalririaid_chr = ? 
			and a.flag_int<>3 [strHjalririaType] AND a.registerdate_dat BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss' ) AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')
            GROUP BY c.lastname_vchr, g.chargename_chr
			UNION
			SELECT c.lastname_vchr, SUM (-f.payment_mny*f.discount_dec) AS payment,g.chargename_chr AS chargename
         FROM t_opr_patientregister a,
              t_bse_patientpaytype b,
			  t_bse_employee c,
			  t_bse_patientidx d,
			  t_bse_deptdesc e,
			  t_opr_patientregdetail f,
			  t_bse_registerchargetype g
		WHERE a.paytypeid_chr = b.paytypeid_chr(+)
			AND a.DIAGDOCTOR_CHR = c.empid_chr
			AND a.patientid_chr = d.patientid_chr(+)
			AND a.diagdept_chr = e.deptid_chr(+)
			AND a.registerid_chr = f.registerid_chr(+)
			AND f.chargeid_chr = g.chargeid_chr
            AND a.balanceemp_chr IS NOT NULL
            and a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and d.hjalririaid_chr = ?
            and e.hjalririaid_chr = ?
            and f.hjalririaid_chr = ?
            and g.hjalririaid_chr = ? 
			and a.flag_int=3 [strHjalririaType] AND a.registerdate_dat BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss' )AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')
            GROUP BY c.lastname_vchr, g.chargename_chr) t1
		    GROUP BY t1.lastname_vchr, t1.chargename  order by  payment";

            // Created outside the try so that the finally block can dispose it on every path.
            clsHRPTableService objhrp = new clsHRPTableService();
            try
            {
                IDataParameter[] objCommandParameter = null;
                // Only the empty string skips the extra hjalriria filter. null is not equal to ""
                // and takes the filtering branch.
                if (strHjalririaId == "")
                {
                    // With a blank replacement, the flag_int test runs straight into the date
                    // range, so each half keeps nine ? marks: seven hjalriria ids, then two dates.
                    strSql = strSql.Replace("[strHjalririaType]", " " );
                    objhrp.CreateDatabaseParameter(18, out objCommandParameter);
                    objCommandParameter[0].Value = p_strHjalririaID;
                    objCommandParameter[1].Value = p_strHjalririaID;
                    objCommandParameter[2].Value = p_strHjalririaID;
                    objCommandParameter[3].Value = p_strHjalririaID;
                    objCommandParameter[4].Value = p_strHjalririaID;
                    objCommandParameter[5].Value = p_strHjalririaID;
                    objCommandParameter[6].Value = p_strHjalririaID;
                    // Fixed times are appended so that BETWEEN covers the whole first and last day
                    // to the second, in the form the 'yyyy-mm-dd hh24:mi:ss' mask expects. Callers
                    // therefore pass only the date part.
                    objCommandParameter[7].Value = p_dtpStartDate + " 00:00:00";
                    objCommandParameter[8].Value = p_dtpEndDate + " 23:59:59";

                    // Indexes 9 to 17 repeat the same order for the flag_int 3 half of the union.
                    objCommandParameter[9].Value = p_strHjalririaID;
                    objCommandParameter[10].Value = p_strHjalririaID;
                    objCommandParameter[11].Value = p_strHjalririaID;
                    objCommandParameter[12].Value = p_strHjalririaID;
                    objCommandParameter[13].Value = p_strHjalririaID;
                    objCommandParameter[14].Value = p_strHjalririaID;
                    objCommandParameter[15].Value = p_strHjalririaID;
                    objCommandParameter[16].Value = p_dtpStartDate + " 00:00:00";
                    objCommandParameter[17].Value = p_dtpEndDate + " 23:59:59";
                }
                else {
                   
                    // Placeholders bind by position, so strHjalririaId goes after the seven
                    // hjalriria ids and before the two dates in each half. That gives 10 values per
                    // half and 20 in total, against 9 and 18 without the filter.
                    strSql = strSql.Replace("[strHjalririaType]", " and a.hjalririaid_chr=?");
                    objhrp.CreateDatabaseParameter(20, out objCommandParameter);
                    objCommandParameter[0].Value = p_strHjalririaID;
                    objCommandParameter[1].Value = p_strHjalririaID;
                    objCommandParameter[2].Value = p_strHjalririaID;
                    objCommandParameter[3].Value = p_strHjalririaID;
                    objCommandParameter[4].Value = p_strHjalririaID;
                    objCommandParameter[5].Value = p_strHjalririaID;
                    objCommandParameter[6].Value = p_strHjalririaID;
                    // Index 7 is the extra registration filter. It sits between the hjalriria ids
                    // and the dates because that is where its ? lands after the replacement.
                    objCommandParameter[7].Value = strHjalririaId;
                    objCommandParameter[8].Value = p_dtpStartDate + " 00:00:00";
                    objCommandParameter[9].Value = p_dtpEndDate + " 23:59:59";

                    objCommandParameter[10].Value = p_strHjalririaID;
                    objCommandParameter[11].Value = p_strHjalririaID;
                    objCommandParameter[12].Value = p_strHjalririaID;
                    objCommandParameter[13].Value = p_strHjalririaID;
                    objCommandParameter[14].Value = p_strHjalririaID;
                    objCommandParameter[15].Value = p_strHjalririaID;
                    objCommandParameter[16].Value = p_strHjalririaID;
                    objCommandParameter[17].Value = strHjalririaId;
                    objCommandParameter[18].Value = p_dtpStartDate + " 00:00:00";
                    objCommandParameter[19].Value = p_dtpEndDate + " 23:59:59";
                }

                // The long result and the filled table come straight from the service; the method
                // does no further processing on them.
                lngRes = objhrp.lngGetDataTableWithParameters(strSql, out p_outDatatable, objCommandParameter);
                objhrp.Dispose();

            }
            catch (Exception objEx)
            {
                // The error is logged and swallowed, so the caller learns of a failure only
                // through lngRes and the out table.
                string strErrMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool ret = objLogText.LogError(objEx);
            }
            finally
            {
                objhrp.Dispose();
                objhrp = null;
            }

            return lngRes;
        }
        #endregion

        #region  "根据部门科室统计"

        /// <summary>
        /// Returns two tables for the department report. p_tabReport holds one row per settled
        /// registration, with its department, parent department, flag_int, planperiod_chr and
        /// registertypeid_chr. depDt lists the distinct departments with parent name, code and
        /// report order code. The first query selects on balance_dat and the second on
        /// registerdate_dat, so the two tables can cover different registrations for the same date
        /// range. Exceptions are caught inside, so the AutoComplete method returns normally even
        /// after a logged failure.
        /// </summary>
        [AutoComplete]
        public long m_lngDepIncomerpt(string strHjalririaId ,string firstdate, string lastdate, string p_strHjalririaID, out DataTable p_tabReport, out DataTable depDt)
        {
            // Both outputs start as empty tables, so a failure before a query call leaves an empty
            // table rather than null.
            p_tabReport = new DataTable();
            depDt = new DataTable();

            // The second query overwrites this value, so the returned long reflects the department
            // list query whenever both queries run.
            long lngRes = 0;
            // Each row is one settled registration (balanceemp_chr set), joined to its diagnosing
            // department t2 and that department's parent t3. Rows are not grouped, so any totals
            // are left to the caller. Parameter order is three hjalriria ids, the optional
            // strHjalririaId, then the two balance dates.
            string strSql = @"select t2.deptid_chr, t2.deptname_vchr, t2.parentid, t1.flag_int,
       t1.planperiod_chr, t1.registertypeid_chr,
       t3.deptname_vchr as parentname_vchr, t3.code_vchr
  from t_opr_patientregister t1, t_bse_deptdesc t2, t_bse_deptdesc t3
 where t1.balanceemp_chr is not null
   and t1.hjalririaid_chr = ?
   and t2.hjalririaid_chr = ?
   and t3.hjalririaid_chr = ?
   [strHjalririaId]
   and t1.balance_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                          and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
   and t1.diagdept_chr = t2.deptid_chr(+)
   and t2.parentid = t3.deptid_chr(+)";

            clsHRPTableService objhrp = new clsHRPTableService();
            try
            {
                IDataParameter[] objCommandParameter = null;
                if (strHjalririaId == "")
                {
                    strSql = strSql.Replace("[strHjalririaId]", " ");
                    objhrp.CreateDatabaseParameter(5, out objCommandParameter);
                    objCommandParameter[0].Value = p_strHjalririaID;
                    objCommandParameter[1].Value = p_strHjalririaID;
                    objCommandParameter[2].Value = p_strHjalririaID;
                    objCommandParameter[3].Value = firstdate + " 00:00:00";
                    objCommandParameter[4].Value = lastdate + " 23:59:59";
                }
                else {
                    // The filter adds a fourth id value at index 3, giving six parameters instead
                    // of five.
                    strSql = strSql.Replace("[strHjalririaId]", " and t1.hjalririaid_chr=? ");
                    objhrp.CreateDatabaseParameter(6, out objCommandParameter);
                    objCommandParameter[0].Value = p_strHjalririaID;
                    objCommandParameter[1].Value = p_strHjalririaID;
                    objCommandParameter[2].Value = p_strHjalririaID;
                    objCommandParameter[3].Value = strHjalririaId;
                    objCommandParameter[4].Value = firstdate + " 00:00:00";
                    objCommandParameter[5].Value = lastdate + " 23:59:59";
                }
                
                // Fills the per-registration table that the caller summarizes against depDt.
                lngRes = objhrp.lngGetDataTableWithParameters(strSql, out p_tabReport, objCommandParameter);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                bool ret = objLogText.LogError(objEx);
            }
            finally
            {
                // The service is disposed here, and a new one is created for the second query at
                // the top of the next try.
                objhrp.Dispose();
                objhrp = null;
            }

            // distinct over the selected columns gives one row per department. t4 is outer joined,
            // including its hjalririaid_chr(+) test, so departments without a t_opr_rptorder row
            // still appear with a null ordercode_vchr. Oracle places those nulls after the other
            // rows in ascending order.
            strSql = @"SELECT   distinct(t2.deptid_chr),t2.deptname_vchr, 
         t4.ordercode_vchr,t3.deptname_vchr AS parentname_vchr, t3.code_vchr
    FROM t_opr_patientregister t1,
         t_bse_deptdesc t2,
         t_bse_deptdesc t3,
         t_opr_rptorder t4 where  t1.balanceemp_chr IS NOT NULL 
   and t1.hjalririaid_chr = ?
   and t2.hjalririaid_chr = ?
   and t3.hjalririaid_chr = ?
   and t4.hjalririaid_chr(+) = ?
     [strHjalririaId] 
     and t1.registerdate_dat  BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss') AND t1.diagdept_chr = t2.deptid_chr(+)
     AND t2.deptid_chr = t4.deptid_chr(+)
     AND t2.parentid = t3.deptid_chr(+)
ORDER BY t4.ordercode_vchr";

            // Runs even when the first query failed, because that exception was already caught and
            // logged.
            try
            {
                // A fresh service instance, since the previous one was disposed in the first
                // finally block.
                objhrp = new clsHRPTableService();
                IDataParameter[] objCommandParameter = null;
                if (strHjalririaId == "")
                {
                    strSql = strSql.Replace("[strHjalririaId]", " ");
                    // As in the first query, the optional strHjalririaId sits between the hjalriria
                    // ids and the dates: 6 values, 7 with the filter.
                    objhrp.CreateDatabaseParameter(6, out objCommandParameter);
                    objCommandParameter[0].Value = p_strHjalririaID;
                    objCommandParameter[1].Value = p_strHjalririaID;
                    objCommandParameter[2].Value = p_strHjalririaID;
                    objCommandParameter[3].Value = p_strHjalririaID;
                    objCommandParameter[4].Value = firstdate + " 00:00:00";
                    objCommandParameter[5].Value = lastdate + " 23:59:59";
                }
                else {
                    strSql = strSql.Replace("[strHjalririaId]", " and t1.hjalririaid_chr=? ");
                    objhrp.CreateDatabaseParameter(7, out objCommandParameter);
                    objCommandParameter[0].Value = p_strHjalririaID;
                    objCommandParameter[1].Value = p_strHjalririaID;
                    objCommandParameter[2].Value = p_strHjalririaID;
                    objCommandParameter[3].Value = p_strHjalririaID;
                    objCommandParameter[4].Value = strHjalririaId;
                    objCommandParameter[5].Value = firstdate + " 00:00:00";
                    objCommandParameter[6].Value = lastdate + " 23:59:59";
                }
                
                // depDt receives the department list, and lngRes now holds this query's result.
                lngRes = objhrp.lngGetDataTableWithParameters(strSql, out depDt, objCommandParameter);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                bool ret = objLogText.LogError(objEx);
            }
            finally
            {
                objhrp.Dispose();
                objhrp = null;
            }

            // Returns the result of the second query only; a failure in the first query shows up
            // only in the log and in an empty or partial p_tabReport.
            return lngRes;
        }

        #endregion

        #region "按日期查询挂号人数"

        /// <summary>
        /// Lists settled registrations in a balance_dat range, one row per registration and
        /// responsible employee. It then appends one column per active charge type and fills each
        /// with that registration's discounted amount. p_intPayType 0 keeps registrations that have
        /// a detail line with paytype_int 0, 1 keeps those with a nonzero paytype_int line, and 2
        /// drops the detail join. Finally, the charge columns are renamed from charge ids to charge
        /// names.
        /// </summary>
        [AutoComplete]
        public long m_lngFindByDateReport2(string strHjalririaId, string firstdate, string lastdate, out DataTable p_tabReport, int p_intPayType, string p_strHjalririaID, string p_strGHFID, string p_strZLFID, string p_strGBFID, string p_strQTID)
        {
            p_tabReport = new DataTable();

            long lngRes = 0;
            // Each half maps a registration to one employee. Rows not yet returned go to
            // registeremp_chr, returned rows go to returnemp_chr, and union all keeps both so the
            // result sorts by empid. distinct is needed because the optional join to
            // t_opr_patientregdetail z yields one row per matching detail line. The (+) on
            // c.hjalririaid_chr in the second half keeps returned registrations whose employee row
            // is missing.
            string strSql = @"select distinct  a.registerid_chr, a.registeremp_chr as empid, c.lastname_vchr,
                                         a.registerdate_dat, e.deptname_vchr,
                                         a.recorddate_dat, a.flag_int
                                    from t_opr_patientregister a, t_bse_employee c, t_bse_deptdesc e,t_bse_patientidx      d
                                     [strFilter1]
                                   where a.registeremp_chr = c.empid_chr(+)
                                     [strFilter2]
                                     and a.diagdept_chr = e.deptid_chr 
                                     and a.patientid_chr = d.patientid_chr
                                     and a.hjalririaid_chr = d.hjalririaid_chr
                                     and a.hjalririaid_chr = ?
                                     and c.hjalririaid_chr = ?
                                     and e.hjalririaid_chr = ?
                                     and a.balanceemp_chr is not null
                                     and a.returnemp_chr is null
                                     [strHjalririaType]
                                     and a.balance_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                                and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                union all
                                select distinct  a.registerid_chr, a.returnemp_chr as empid, c.lastname_vchr,
                                         a.registerdate_dat, e.deptname_vchr,
                                         a.recorddate_dat, a.flag_int
                                    from t_opr_patientregister a, t_bse_employee c, t_bse_deptdesc e,t_bse_patientidx      d
                                        [strFilter1]
                                   where a.returnemp_chr = c.empid_chr(+)
                                        [strFilter2]
                                     and a.diagdept_chr = e.deptid_chr
                                     and a.patientid_chr = d.patientid_chr
                                     and a.hjalririaid_chr = d.hjalririaid_chr
                                     and a.hjalririaid_chr = ?
                                     and c.hjalririaid_chr(+) = ?
                                     and e.hjalririaid_chr = ?
                                     and a.balanceemp_chr is not null
                                     and a.returnemp_chr is not null
                                     [strHjalririaType]
                                     and a.balance_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                                and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                order by empid";

            // The z join and its paytype test exist only for types 0 and 1. Type 2 blanks both
            // placeholders, so every settled registration in range qualifies.
            if (p_intPayType == 0)
            {
                // [strFilter1] sits in each FROM list and [strFilter2] in each WHERE clause, so
                // both must be replaced together for the SQL to parse. Replace fills the
                // placeholder in both halves at once.
                strSql = strSql.Replace("[strFilter1]", ",t_opr_patientregdetail z ");
                strSql = strSql.Replace("[strFilter2]", " and a.registerid_chr = z.registerid_chr and z.paytype_int = 0");
            }
            else if (p_intPayType == 1)
            {
                strSql = strSql.Replace("paytype_int = 0", "paytype_int <> 0");
                strSql = strSql.Replace("[strFilter1]", ",t_opr_patientregdetail z ");
                strSql = strSql.Replace("[strFilter2]", " and a.registerid_chr = z.registerid_chr and z.paytype_int <> 0");
            }
            else if (p_intPayType == 2)
            {
                strSql = strSql.Replace("and d.paytype_int = 0", " ");
                strSql = strSql.Replace("[strFilter1]", " ");
                strSql = strSql.Replace("[strFilter2]", " ");
            }

            // Created after the SQL text is built and disposed in the finally block, which also
            // covers the per-row loop below.
            clsHRPTableService objhrp = new clsHRPTableService();
            try
            {
                IDataParameter[] objCommandParameter = null;
                if (strHjalririaId == "")
                {
                    strSql = strSql.Replace("[strHjalririaType]", " ");
                    // Per half the order is three hjalriria ids, the optional strHjalririaId, then
                    // the two dates: 5 values per half, 6 with the filter.
                    objhrp.CreateDatabaseParameter(10, out objCommandParameter);
                    objCommandParameter[0].Value = p_strHjalririaID;
                    objCommandParameter[1].Value = p_strHjalririaID;
                    objCommandParameter[2].Value = p_strHjalririaID;
                    // The dates are bound unchanged, with no time appended, so the caller's
                    // strings must already fit the 'yyyy-mm-dd hh24:mi:ss' mask that TO_DATE uses.
                    objCommandParameter[3].Value = firstdate;
                    objCommandParameter[4].Value = lastdate;
                    // Indexes 5 to 9 repeat the order for the returned-registration half of the
                    // union all.
                    objCommandParameter[5].Value = p_strHjalririaID;
                    objCommandParameter[6].Value = p_strHjalririaID;
                    objCommandParameter[7].Value = p_strHjalririaID;
                    objCommandParameter[8].Value = firstdate;
                    objCommandParameter[9].Value = lastdate;
                }
                else {
                    strSql = strSql.Replace("[strHjalririaType]", " and a.hjalririaid_chr=? ");
                    objhrp.CreateDatabaseParameter(12, out objCommandParameter);
                    objCommandParameter[0].Value = p_strHjalririaID;
                    objCommandParameter[1].Value = p_strHjalririaID;
                    objCommandParameter[2].Value = p_strHjalririaID;
                    // With the filter, strHjalririaId goes at index 3 in the first half and index
                    // 9 in the second, just before each pair of dates.
                    objCommandParameter[3].Value = strHjalririaId;
                    objCommandParameter[4].Value = firstdate;
                    objCommandParameter[5].Value = lastdate;
                    objCommandParameter[6].Value = p_strHjalririaID;
                    objCommandParameter[7].Value = p_strHjalririaID;
                    objCommandParameter[8].Value = p_strHjalririaID;
                    objCommandParameter[9].Value = strHjalririaId;
                    objCommandParameter[10].Value = firstdate;
                    objCommandParameter[11].Value = lastdate;
                }

                // The main rows load first; the steps below add and fill charge columns on this
                // same table.
                lngRes = objhrp.lngGetDataTableWithParameters(strSql, out p_tabReport, objCommandParameter);

                DataTable dt = null;
                DataTable dtCharge;
                // Fetches the active charge types once. They decide which payment columns exist
                // and, at the end, what those columns are called.
                strSql = @"select t.chargeid_chr,t.chargename_chr
                              from t_bse_registerchargetype t
                             where t.isusing_num = 1
                             and t.hjalririaid_chr = ?";
                objCommandParameter = null;
                objhrp.CreateDatabaseParameter(1, out objCommandParameter);
                objCommandParameter[0].Value = p_strHjalririaID;
                lngRes = objhrp.lngGetDataTableWithParameters(strSql, out dtCharge, objCommandParameter);
                // Sorting through DefaultView and copying with ToTable adds the columns below in
                // chargeid_chr order.
                dtCharge.DefaultView.Sort = "chargeid_chr";
                dtCharge = dtCharge.DefaultView.ToTable();

                foreach (DataRow objRow in dtCharge.Rows)
                {
                    // Columns are named by the trimmed charge id with a payment_ prefix, so the
                    // per-row fill can find them by id. For example, an id A1 gives payment_A1. No
                    // type is given, so these columns hold strings.
                    p_tabReport.Columns.Add("payment_" + objRow["chargeid_chr"].ToString().Trim());
                }

                // Runs one query per registration row, so the number of round trips grows with the
                // size of the main result.
                foreach (DataRow objDataRow in p_tabReport.Rows)
                {
                    // Every d condition carries (+), so the query returns every active charge type
                    // for the hjalriria, with a null sum where the registration has no matching
                    // detail line. Only detail lines with paytype_int 0 count here, whatever
                    // p_intPayType was. Example: one line for A1 with payment 10 and discount 0.8,
                    // and none for A2, gives A1 8 and A2 null, which are stored as "8" and "0".
                    strSql = @"select a.chargeid_chr, payment_mny * discount_dec sum
                            from t_opr_patientregdetail d,t_bse_registerchargetype a
                            where a.chargeid_chr = d.chargeid_chr(+)
                                and d.registerid_chr(+) = ?
                                and a.hjalririaid_chr = ?
                                and d.hjalririaid_chr(+) = ?
                                and a.isusing_num = 1
                                and d.paytype_int(+) = 0";

                    objCommandParameter = null;
                    objhrp.CreateDatabaseParameter(3, out objCommandParameter);
                    // The registration id comes from the main-query row being filled, trimmed to
                    // match the stored key.
                    objCommandParameter[0].Value = objDataRow["registerid_chr"].ToString().Trim();
                    objCommandParameter[1].Value = p_strHjalririaID;
                    objCommandParameter[2].Value = p_strHjalririaID;

                    lngRes = objhrp.lngGetDataTableWithParameters(strSql, out dt, objCommandParameter);

                    foreach (DataRow objChargeRow in dt.Rows)
                    {
                        // The key always matches a column added above, because both queries select
                        // the active charge types of the same hjalriria. If one registration has
                        // several detail lines of the same charge type, each row overwrites the
                        // cell and the last one read stays.
                        objDataRow["payment_" + objChargeRow["chargeid_chr"].ToString().Trim()] = string.IsNullOrEmpty(objChargeRow["sum"].ToString().Trim()) ? "0" : objChargeRow["sum"].ToString().Trim();
                    }
                }

                // Runs only after every row is filled, because the fill step looks columns up by
                // their payment_ names. Each payment_ column takes the charge name of the matching
                // id. DataTable column names must be unique, so a rename that collides with an
                // existing column name throws, and the catch below logs it.
                foreach (DataColumn column in p_tabReport.Columns)
                { 
                    if(column.ColumnName.StartsWith("payment_"))
                    {
                        foreach (DataRow objRow in dtCharge.Rows)
                        {
                            if (column.ColumnName == "payment_" + objRow["chargeid_chr"].ToString().Trim())
                            {
                                column.ColumnName = objRow["chargename_chr"].ToString().Trim();
                            }
                        }
                    }

                }

            }
            catch (Exception objEx)
            {
                // A failure at any step leaves p_tabReport as far as it got, possibly with charge
                // columns unfilled or still named by id.
                clsLogText objLogText = new clsLogText();
                bool ret = objLogText.LogError(objEx);
            }
            finally
            {
                objhrp.Dispose();
                objhrp = null;
            }

            // lngRes holds the result of the last query that ran: the final per-row query, or the
            // charge type query if no rows came back.
            return lngRes;
        }

 
        /// <summary>
        /// Builds the same registration listing as m_lngFindByDateReport2, but in one statement.
        /// rcharge is the discounted amount of the detail line with chargeid_chr '001', dcharge
        /// sums all other charge ids, and gcharge and ccharge are constant 0 columns. Unlike
        /// m_lngFindByDateReport2, this query has no join to t_bse_patientidx, and no columns are
        /// added after the query.
        /// </summary>
        [AutoComplete]
        public long m_lngFindByDateReport2_Obdatix(string strHjalririaId, string firstdate, string lastdate, out DataTable p_tabReport, int p_intPayType, string p_strHjalririaID)
        {
            p_tabReport = new DataTable();

            long lngRes = 0;
            // rcharge is a scalar subquery, so Oracle requires it to return at most one row per
            // registration; a second '001' line for the same registration makes the statement
            // fail. Both rcharge and dcharge are null when no detail line matches.
            string strSql = @"select distinct  a.registerid_chr, a.registeremp_chr as empid, c.lastname_vchr,
                                         a.registerdate_dat, e.deptname_vchr,
                                         (select payment_mny * discount_dec
                                            from t_opr_patientregdetail d
                                           where d.registerid_chr = a.registerid_chr
                                             and d.hjalririaid_chr = ?
                                             and d.chargeid_chr = '001' and d.paytype_int = 0) as rcharge,
                                         (select sum(payment_mny * discount_dec)
                                            from t_opr_patientregdetail d
                                           where d.registerid_chr = a.registerid_chr
                                             and d.hjalririaid_chr = ?
                                             and d.chargeid_chr <> '001' and d.paytype_int = 0) as dcharge,
                                         0 as gcharge,
                                         0 as ccharge,
                                         a.recorddate_dat, a.flag_int
                                    from t_opr_patientregister a, t_bse_employee c, t_bse_deptdesc e
                                     [strFilter1]
                                   where a.registeremp_chr = c.empid_chr(+)
                                     and a.hjalririaid_chr = ?
                                     and c.hjalririaid_chr = ?
                                     and e.hjalririaid_chr = ?
                                     [strFilter2]
                                     and a.diagdept_chr = e.deptid_chr
                                     and a.balanceemp_chr is not null
                                     and a.returnemp_chr is null
                                     [strHjalririaType]
                                     and a.balance_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                                and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                union all
                                select distinct  a.registerid_chr, a.returnemp_chr as empid, c.lastname_vchr,
                                         a.registerdate_dat, e.deptname_vchr,
                                         (select payment_mny * discount_dec
                                            from t_opr_patientregdetail d
                                           where d.registerid_chr = a.registerid_chr
                                             and d.hjalririaid_chr = ?
                                             and d.chargeid_chr = '001' and d.paytype_int = 0) as rcharge,
                                         (select sum(payment_mny * discount_dec)
                                            from t_opr_patientregdetail d
                                           where d.registerid_chr = a.registerid_chr
                                             and d.hjalririaid_chr = ?
                                             and d.chargeid_chr <> '001' and d.paytype_int = 0) as dcharge,
                                         0 as gcharge,
                                         0 as ccharge,
                                         a.recorddate_dat, a.flag_int
                                    from t_opr_patientregister a, t_bse_employee c, t_bse_deptdesc e
                                        [strFilter1]
                                   where a.returnemp_chr = c.empid_chr(+)
                                        [strFilter2]
                                     and a.hjalririaid_chr = ?
                                     and c.hjalririaid_chr = ?
                                     and e.hjalririaid_chr = ?
                                     and a.diagdept_chr = e.deptid_chr
                                     and a.balanceemp_chr is not null
                                     and a.returnemp_chr is not null
                                     [strHjalririaType]
                                     and a.balance_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                                and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                order by empid";

            // For type 0, the subqueries keep their d.paytype_int = 0 tests, and the z join adds
            // the same test on the registration.
            if (p_intPayType == 0)
            {
                strSql = strSql.Replace("[strFilter1]", ",t_opr_patientregdetail z ");
                strSql = strSql.Replace("[strFilter2]", " and a.registerid_chr = z.registerid_chr and z.paytype_int = 0");
            }
            else if (p_intPayType == 1)
            {
                // Runs before [strFilter2] is filled, so it rewrites only the d.paytype_int = 0
                // tests inside the rcharge and dcharge subqueries. The z test is then added
                // already written as <> 0.
                strSql = strSql.Replace("paytype_int = 0", "paytype_int <> 0");
                strSql = strSql.Replace("[strFilter1]", ",t_opr_patientregdetail z ");
                strSql = strSql.Replace("[strFilter2]", " and a.registerid_chr = z.registerid_chr and z.paytype_int <> 0");
            }
            else if (p_intPayType == 2)
            {
                // Removes the paytype test from every subquery, so rcharge and dcharge count
                // detail lines of every pay type, and drops the z join.
                strSql = strSql.Replace("and d.paytype_int = 0", " ");
                strSql = strSql.Replace("[strFilter1]", " ");
                strSql = strSql.Replace("[strFilter2]", " ");
            }

            // Disposed in the finally block whether or not the query succeeds.
            clsHRPTableService objhrp = new clsHRPTableService();
            try
            {
                // Placeholders bind by position in the text. The two hjalriria ids used by the
                // rcharge and dcharge subqueries in the select list therefore come first in each
                // half, ahead of the a, c and e hjalriria ids, the optional strHjalririaId and the
                // two dates. That makes 7 values per half, or 8 with the filter.
                IDataParameter[] objCommandParameter = null;
                if (strHjalririaId == "")
                {
                    strSql = strSql.Replace("[strHjalririaType]", " ");
                    objhrp.CreateDatabaseParameter(14, out objCommandParameter);
                    // Indexes 0 and 1 feed the rcharge and dcharge subqueries, and indexes 2 to 4
                    // feed the a, c and e tables.
                    objCommandParameter[0].Value = p_strHjalririaID;
                    objCommandParameter[1].Value = p_strHjalririaID;
                    objCommandParameter[2].Value = p_strHjalririaID;
                    objCommandParameter[3].Value = p_strHjalririaID;
                    objCommandParameter[4].Value = p_strHjalririaID;
                    // As in m_lngFindByDateReport2, the dates are bound without an appended time.
                    objCommandParameter[5].Value = firstdate;
                    objCommandParameter[6].Value = lastdate;
                    // Indexes 7 to 13 repeat the same order for the returned-registration half.
                    objCommandParameter[7].Value = p_strHjalririaID;
                    objCommandParameter[8].Value = p_strHjalririaID;
                    objCommandParameter[9].Value = p_strHjalririaID;
                    objCommandParameter[10].Value = p_strHjalririaID;
                    objCommandParameter[11].Value = p_strHjalririaID;
                    objCommandParameter[12].Value = firstdate;
                    objCommandParameter[13].Value = lastdate;
                }
                else {
                    strSql = strSql.Replace("[strHjalririaType]", " and a.hjalririaid_chr=? ");
                    objhrp.CreateDatabaseParameter(16, out objCommandParameter);
                    objCommandParameter[0].Value = p_strHjalririaID;
                    objCommandParameter[1].Value = p_strHjalririaID;
                    objCommandParameter[2].Value = p_strHjalririaID;
                    objCommandParameter[3].Value = p_strHjalririaID;
                    objCommandParameter[4].Value = p_strHjalririaID;
                    // The extra registration filter takes index 5 here and index 13 in the second
                    // half, after the five hjalriria ids of each half.
                    objCommandParameter[5].Value = strHjalririaId;
                    objCommandParameter[6].Value = firstdate;
                    objCommandParameter[7].Value = lastdate;
                    objCommandParameter[8].Value = p_strHjalririaID;
                    objCommandParameter[9].Value = p_strHjalririaID;
                    objCommandParameter[10].Value = p_strHjalririaID;
                    objCommandParameter[11].Value = p_strHjalririaID;
                    objCommandParameter[12].Value = p_strHjalririaID;
                    objCommandParameter[13].Value = strHjalririaId;
                    objCommandParameter[14].Value = firstdate;
                    objCommandParameter[15].Value = lastdate;
                }

                // The table is returned exactly as the query built it, with the charge amounts
                // already in the rcharge and dcharge columns.
                lngRes = objhrp.lngGetDataTableWithParameters(strSql, out p_tabReport, objCommandParameter);

            }
            catch (Exception objEx)
            {
                // The error is logged and swallowed; lngRes stays 0 if the query call did not
                // complete.
                clsLogText objLogText = new clsLogText();
                bool ret = objLogText.LogError(objEx);
            }
            finally
            {
                objhrp.Dispose();
                objhrp = null;
            }

            return lngRes;
        }

        #endregion
    }
}
