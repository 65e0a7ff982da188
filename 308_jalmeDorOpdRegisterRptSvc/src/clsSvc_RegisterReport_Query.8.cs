/*
 * Runs four read-only outpatient registration reports against Oracle tables and hands each result
 * back as a DataTable through out parameters. Every method builds SQL with positional ? markers
 * and asks clsHRPTableService for that many parameters. It fills the values in the order the
 * markers appear and returns the long result of lngGetDataTableWithParameters. Any exception is
 * written to clsLogText and not rethrown, so the caller sees only the last assigned result, 0 if
 * none. The methods share no state: each one creates its own clsHRPTableService and disposes it
 * before returning.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Rpt.Svc
{
    public partial class clsSvc_RegisterReport_Query : clsMiddleTierBase
    {
        /// <summary>
        /// Lists each distinct (hjalriria, employee, day) that still has unbalanced work up to
        /// p_strEndDate. There are two sources. Registrations count when both balanceemp_chr and
        /// balance_dat are null. Reprint rows count when type_chr is '2' and recdate_dat is null.
        /// Only the employees in p_lstEmpIds are considered.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeNoBalanceEmpList(List<string> p_lstEmpIds, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtbNoBalanceList)
        {
            // Stays 0 if anything throws before the query call returns, so 0 is also what the
            // caller gets on failure.
            long lngRes = 0;
            p_dtbNoBalanceList = null;
            // trunc to the day plus the outer distinct give at most one row per hjalriria, employee
            // and day, however many registrations or reprints that employee has.
            string strSql = @"select distinct tt.hjalririaid_chr, tt.operemp_chr, tt.operdate_dat
  from (select t.hjalririaid_chr,
               decode(t.flag_int, 3, t.returnemp_chr, t.registeremp_chr) as operemp_chr,
               trunc(t.recorddate_dat) as operdate_dat
          from t_opr_patientregister t
         where t.balanceemp_chr is null
           and t.balance_dat is null
           and t.hjalririaid_chr = ?
           and ({0})
           and t.recorddate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
        union all
        select t.hjalririaid_chr,
               t.printemp_chr as operemp_chr,
               trunc(t.printdate_dat) as operdate_dat
          from t_opr_invoicerepeatprint t
         where t.type_chr = '2'
           and t.recdate_dat is null
           and t.hjalririaid_chr = ?
           and ({1})
           and t.printdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')) tt";

            // Markers are bound by position, so values are added in the exact order their ?
            // appears: hjalriria, record-side employees, end date, hjalriria, print-side employees,
            // end date.
            List<string> lstParamValue = new List<string>();
            // This value fills the first marker, the register-side t.hjalririaid_chr filter. The
            // loop that follows then fills the employee markers inside {0}.
            lstParamValue.Add(p_strHjalririaID);

            StringBuilder stbStatementRecord = new StringBuilder(256);
            // A null list and an empty list take the same path here. Both produce the " 1=2 "
            // branch below.
            if (p_lstEmpIds != null && p_lstEmpIds.Count > 0)
            {
                foreach (string strValue in p_lstEmpIds)
                {
                    // The separator is added only once a term already exists. n employees
                    // therefore give n terms joined by n-1 " or " strings.
                    if (stbStatementRecord.Length > 0)
                    {
                        stbStatementRecord.Append(" or ");
                    }
                    // This repeats the decode used in the select list. A row with flag_int 3 is
                    // matched on returnemp_chr and every other row on registeremp_chr, so the
                    // filter tests the same employee the row is reported under.
                    stbStatementRecord.Append(" decode(t.flag_int, 3, t.returnemp_chr, t.registeremp_chr) = ? ");
                            
                    // Each term holds exactly one marker, so one value is appended per term in
                    // list order.
                    lstParamValue.Add(strValue);
                }
            }
            else
            {
                // The "and ({0})" slot must hold some condition for the SQL to parse. 1=2 is never
                // true, so with no employees the register half returns no rows while the statement
                // still runs.
                stbStatementRecord.Append(" 1=2 ");
            }
            // The first value is the register-side recorddate_dat cutoff. The second value opens
            // the reprint half and fills its t.hjalririaid_chr marker.
            lstParamValue.Add(p_strEndDate);
            lstParamValue.Add(p_strHjalririaID);

            // Builds the reprint half the same way as the register half, but matches printemp_chr
            // directly because reprint rows have no flag to choose between two employee columns.
            StringBuilder stbStatementPrint = new StringBuilder(256);
            if (p_lstEmpIds != null && p_lstEmpIds.Count > 0)
            {
                foreach (string strValue in p_lstEmpIds)
                {
                    if (stbStatementPrint.Length > 0)
                    {
                        stbStatementPrint.Append(" or ");
                    }
                    stbStatementPrint.Append(" t.printemp_chr = ? ");

                    // These values repeat the employee list in the same order, because the
                    // print-side markers come after the register-side ones in the SQL text.
                    lstParamValue.Add(strValue);
                }
            }
            else
            {
                // As in the register half, 1=2 keeps "and ({1})" valid while matching no reprint
                // rows.
                stbStatementPrint.Append(" 1=2 ");
            }
            lstParamValue.Add(p_strEndDate);

            // Example with employees E1 and E2. {0} becomes "decode(...) = ?  or  decode(...) = ?"
            // and {1} becomes "t.printemp_chr = ?  or  t.printemp_chr = ?". Trim removes only the
            // outer spaces. The value list is then hjalriria, E1, E2, end, hjalriria, E1, E2, end.
            // The SQL text has no braces other than {0} and {1}, so Format touches nothing else.
            strSql = string.Format(strSql, stbStatementRecord.ToString().Trim(), stbStatementPrint.ToString().Trim());

            stbStatementRecord = null;
            stbStatementPrint = null;

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] paramInfor = null;
                // The parameter count comes from the value list, which holds 4 + 2n entries for n
                // employees (4 with none). That equals the number of ? markers in the formatted
                // SQL.
                int len = lstParamValue.Count;
                objHRPSvc.CreateDatabaseParameter(len, out paramInfor);
                for (int i = 0; i < len; i++)
                {
                    paramInfor[i].Value = lstParamValue[i];
                }

                // The DataTable is produced by the service call. Its long return value becomes
                // this method's return value.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbNoBalanceList, paramInfor);
            }
            catch (Exception objEx)
            {
                // The error is logged and swallowed. lngRes keeps whatever it held at the time,
                // which is 0 if the query call did not return.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Runs on success and on failure, so the service is released even when the query
                // throws.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Gathers one employee's end-of-shift register rows that are not yet balanced, up to date.
        /// dtTolSource holds registrations by strempno with flag up to 2, plus rows returned by
        /// strempno with flag 4. dtRestoreDetail holds rows returned by strempno with flag 3. Each
        /// row carries rcharge, the discounted paytype-0 total for charge '001', and dcharge, the
        /// same total for every other charge.
        /// </summary>
        [AutoComplete]
        public long m_lngEndReport_GxgyNew(System.Security.Principal.IPrincipal p_objPrincipal, string strHjalririaId, out DataTable dtTolSource,
            string date, string strempno, string p_strHjalririaID, out DataTable dtRestoreDetail, bool p_blnIsNotContainsRegCert)
        {
            long returnValue = 0;
            // Both out tables are assigned before any query runs, so the method can always assign
            // its out parameters even if a query throws.
            dtRestoreDetail = new DataTable();
            dtTolSource = new DataTable();
            clsHRPTableService objHRPSvc;
            objHRPSvc = new clsHRPTableService();
            IDataParameter[] paramInfo = null;
            // In SQL, AND binds tighter than OR. The parentheses therefore hold two alternatives:
            // registered by this employee with flag up to 2, or returned by this employee with
            // flag 4. The balance_dat, {0} and hjalriria conditions apply to both.
            string strSql = @"select a.registerid_chr, a.invno_chr,
                                     (select sum(payment_mny * discount_dec)
                                        from t_opr_patientregdetail d
                                       where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                         and d.chargeid_chr = '001'
                                         and d.paytype_int = 0) as rcharge,
                                     (select sum(payment_mny * discount_dec)
                                        from t_opr_patientregdetail d
                                       where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                         and d.chargeid_chr <> '001'
                                         and d.paytype_int = 0) as dcharge
                                from t_opr_patientregister a
                               where (       a.registeremp_chr = ?
                                         and a.registerdate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                         and a.flag_int <= 2
                                      or     a.returnemp_chr = ?
                                         and a.returndate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                         and a.flag_int = 4
                                     )
                                 and a.balance_dat is null
                                    {0}
                                 and a.hjalririaid_chr=?";
            // The optional filter adds text but no ? marker, so the first query still takes
            // exactly seven parameters.
            string strWhereIsNotContainsRegCert = "";
            if (p_blnIsNotContainsRegCert == true)
            {
                strWhereIsNotContainsRegCert = " and a.isregcert_int <> 1 ";
            }
            // {0} sits just before the final hjalriria condition and becomes either an empty
            // string or the isregcert_int filter.
            strSql = string.Format(strSql, strWhereIsNotContainsRegCert);
            try
            {
                // Markers in text order: two detail subquery hjalriria values, register employee,
                // register date cutoff, return employee, return date cutoff, register hjalriria.
                objHRPSvc.CreateDatabaseParameter(7, out paramInfo);
                paramInfo[0].Value = p_strHjalririaID;
                paramInfo[1].Value = p_strHjalririaID;
                paramInfo[2].Value = strempno;
                paramInfo[3].Value = date;
                paramInfo[4].Value = strempno;
                paramInfo[5].Value = date;
                // The two detail subqueries bind p_strHjalririaID, while the register row's
                // hjalriria filter binds strHjalririaId.
                paramInfo[6].Value = strHjalririaId;
                // Example for rcharge: detail rows for charge '001' with payment 10 and discount
                // 0.8 give 8. dcharge adds the other charges, so rows of 5 × 1 and 3 × 1 give 8.
                // When no detail row matches, SQL sum yields null, not 0.
                returnValue = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtTolSource, paramInfo);
            }
            catch (Exception ex)
            {
                // Only logs, then carries on. The flag-3 query below runs even if this first one
                // failed.
                string errorMessages = ex.Message;
                clsLogText log = new clsLogText();
                bool blnRes = log.LogError(ex);
            }
            // The second query has a single branch for flag_int 3 rows returned by this employee,
            // with the same unbalanced, date-cutoff and optional isregcert conditions as the
            // first.
            strSql = @"select a.registerid_chr, a.invno_chr,
                              (select sum(payment_mny * discount_dec)
                                 from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '001'
                                  and d.paytype_int = 0) as rcharge,
                              (select sum(payment_mny * discount_dec)
                                 from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr <> '001'
                                  and d.paytype_int = 0) as dcharge
                         from t_opr_patientregister a
                        where a.returnemp_chr = ?
                          and balance_dat is null
                          and a.flag_int = 3
                          and a.returndate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                            {0}
                          and a.hjalririaid_chr=?";
            // Built again from the same flag, so it holds the same text as the first query's
            // filter.
            strWhereIsNotContainsRegCert = "";
            if (p_blnIsNotContainsRegCert == true)
            {
                strWhereIsNotContainsRegCert = " and a.isregcert_int <> 1 ";
            }
            strSql = string.Format(strSql, strWhereIsNotContainsRegCert);
            try
            {
                // Reuses the service created above, but needs a fresh array because this query has
                // five markers: two detail hjalriria values, employee, date, register hjalriria.
                paramInfo = null;
                objHRPSvc.CreateDatabaseParameter(5, out paramInfo);
                paramInfo[0].Value = p_strHjalririaID;
                paramInfo[1].Value = p_strHjalririaID;
                paramInfo[2].Value = strempno;
                paramInfo[3].Value = date;
                paramInfo[4].Value = strHjalririaId;
                // returnValue is overwritten here, so the method returns the long from this second
                // lookup.
                returnValue = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtRestoreDetail, paramInfo);
            }
            catch (Exception ex)
            {
                // A failure here is logged as in the first query, and the method still goes on to
                // dispose the service and return.
                string errorMessages = ex.Message;
                clsLogText log = new clsLogText();
                bool blnRes = log.LogError(ex);
            }
            // Disposed only after both queries, since the same service instance serves both.
            objHRPSvc.Dispose();
            objHRPSvc = null;
            return returnValue;
        }

        /// <summary>
        /// Historical counterpart of the end report. It selects the register rows that strempno
        /// balanced between the two dates. dtTolSource receives rows with flag_int other than 3,
        /// ordered by invno_chr. dtRestoreDetail receives flag_int 3 rows. Both carry recno_vchr,
        /// rcharge, dcharge and recorddate_dat formatted as text in invodate.
        /// </summary>
        [AutoComplete]
        public long m_lngHistoryReport_GxgyNew(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable dtTolSource, string p_strBeginDate,
            string p_strEndDate, string strempno, string p_strHjalririaID, out DataTable dtRestoreDetail, bool p_blnIsNotContainsRegCert)
        {
            long returnValue = 0;
            dtRestoreDetail = new DataTable();
            dtTolSource = new DataTable();
            clsHRPTableService objHRPSvc;
            objHRPSvc = new clsHRPTableService();
            // Computed once here and used by both queries below.
            string strWhereIsNotContainsRegCert = "";
            if (p_blnIsNotContainsRegCert == true)
            {
                strWhereIsNotContainsRegCert = " and a.isregcert_int <> 1 ";
            }
            // balance_dat is compared with bound DateTime values, not strings, and between
            // includes both ends. The {0} filter adds no ? marker, so the parameter order stays
            // hjalriria ×3, employee, begin, end.
            string strSql = @"select a.registerid_chr, a.invno_chr, a.recno_vchr,
                                       (select sum(payment_mny * discount_dec)
                                          from t_opr_patientregdetail d
                                         where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                           and d.chargeid_chr = '001'
                                           and d.paytype_int = 0) as rcharge,
                                       (select sum(payment_mny * discount_dec)
                                          from t_opr_patientregdetail d
                                         where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                           and d.chargeid_chr <> '001'
                                           and d.paytype_int = 0) as dcharge,
                            to_char(a.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invodate  
                                  from t_opr_patientregister a
                                 where a.flag_int <> 3 
                                    {0}
                                   and a.hjalririaid_chr = ?
                                   and a.balanceemp_chr = ?
                                   and (a.balance_dat between ? and ?)
                                 order by a.invno_chr";
            // The filter lands between the flag condition and the hjalriria condition. Because it
            // has no marker, the six values below still line up.
            strSql = string.Format(strSql, strWhereIsNotContainsRegCert);
            IDataParameter[] paraminfor = null;
            try
            {
                // Six markers in text order: two detail subquery hjalriria values, register
                // hjalriria, balancing employee, begin, end.
                objHRPSvc.CreateDatabaseParameter(6, out paraminfor);
                paraminfor[0].Value = p_strHjalririaID;
                paraminfor[1].Value = p_strHjalririaID;
                paraminfor[2].Value = p_strHjalririaID;
                paraminfor[3].Value = strempno;
                // Convert.ToDateTime throws FormatException for text it cannot parse and returns
                // DateTime.MinValue for null. A bad begin or end date therefore ends up in the
                // catch below before the query runs, leaving dtTolSource as the empty table
                // created earlier.
                paraminfor[4].Value = Convert.ToDateTime(p_strBeginDate);
                paraminfor[5].Value = Convert.ToDateTime(p_strEndDate);
                // Because the bounds are bound as DateTime, between compares them as dates with
                // both ends included. A row balanced exactly at p_strEndDate is reported.
                returnValue = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtTolSource, paraminfor);
            }
            catch (Exception ex)
            {
                string errorMessages = ex.Message;
                clsLogText log = new clsLogText();
                bool blnRes = log.LogError(ex);
            }

            // Same columns as the first query, restricted to flag_int 3 and with no order by, so
            // row order is whatever the database returns.
            strSql = @"select a.registerid_chr, a.invno_chr, a.recno_vchr,
                           (select sum(payment_mny * discount_dec)
                              from t_opr_patientregdetail d
                             where d.registerid_chr = a.registerid_chr
                               and d.hjalririaid_chr = ?
                               and d.chargeid_chr = '001'
                               and d.paytype_int = 0) as rcharge,
                           (select sum(payment_mny * discount_dec)
                              from t_opr_patientregdetail d
                             where d.registerid_chr = a.registerid_chr
                               and d.hjalririaid_chr = ?
                               and d.chargeid_chr <> '001'
                               and d.paytype_int = 0) as dcharge,
                            to_char(a.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invodate  
                      from t_opr_patientregister a
                     where a.hjalririaid_chr = ?
                       and a.balanceemp_chr = ? 
                        {0}
                       and a.flag_int = 3
                       and (a.balance_dat between ? and ?)";
            strSql = string.Format(strSql, strWhereIsNotContainsRegCert);
            try
            {
                paraminfor = null;
                // The marker order matches the first query, so the values are assigned
                // identically.
                objHRPSvc.CreateDatabaseParameter(6, out paraminfor);
                paraminfor[0].Value = p_strHjalririaID;
                paraminfor[1].Value = p_strHjalririaID;
                paraminfor[2].Value = p_strHjalririaID;
                paraminfor[3].Value = strempno;
                paraminfor[4].Value = Convert.ToDateTime(p_strBeginDate);
                paraminfor[5].Value = Convert.ToDateTime(p_strEndDate);
                // As in the end report, the method's return value is the result of this second
                // lookup.
                returnValue = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtRestoreDetail, paraminfor);
            }
            catch (Exception ex)
            {
                string errorMessages = ex.Message;
                clsLogText log = new clsLogText();
                bool blnRes = log.LogError(ex);
            }
            // Released only after both lookups, which share this one instance.
            objHRPSvc.Dispose();
            objHRPSvc = null;
            return returnValue;
        }

        /// <summary>
        /// 挂号科室科室统计表
        /// </summary>
        /// <param name="p_intRptType">统计类型 1医生  2科室</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngRptRegisterFeeStat_Obdatix(int p_intRptType, string p_strDateBegin, string p_strDateEnd, string p_strHjalririaID, out DataTable dtbResult)
        {
            // Builds one summary row per doctor or per department for registrations recorded
            // between the two dates, leaving out nurse registrations. Each row splits visit counts
            // and fee totals into isfavourable_int 1 columns (yh prefix) and 0 columns (sf
            // prefix). It also gives per-registertype visit counts for type codes '0001' to
            // '0006'.
            long lngRes = 0;
            dtbResult = null;
            string strSql = string.Empty;

            // Exactly 1 selects the doctor grouping. Every other value, including 0 or 3, falls to
            // the department grouping in the else branch.
            if (p_intRptType == 1)
            {
                // The grouping key is diagdoctor_chr. In Oracle '' is null and decode matches
                // nulls, so an empty doctor falls back to the doctor on the lowest-rowid
                // takediagrec row for that registration, and then to '0000000'. t1 sums fees per
                // key and isfavourable_int. For favourable rows it uses the matching
                // t_bse_registerdetail price, found by charge, paytype and registertype, instead
                // of the amount paid. t2 counts visits: flags 1, 2 and 4 add 1 and flag 3
                // subtracts 1, so three flag-1 rows and one flag-3 row give 2.
                strSql = @"select nvl(t3.lastname_vchr, '本科室') as colksmc,
       sum(decode(t1.isfavourable_int, 1, t2.colrc, 0)) as yhcolrc,
       sum(decode(t1.isfavourable_int, 0, t2.colrc, 0)) as sfcolrc,
       sum(decode(t1.isfavourable_int, 1, t1.colghf, 0)) as yhcolghf,
       sum(decode(t1.isfavourable_int, 0, t1.colghf, 0)) as sfcolghf,
       sum(decode(t1.isfavourable_int, 1, t1.colzlf, 0)) as yhcolzlf,
       sum(decode(t1.isfavourable_int, 0, t1.colzlf, 0)) as sfcolzlf,
       sum(t2.ptrc)  as ptrc,
       sum(t2.zjrc)  as zjrc,
       sum(t2.ebrc)  as ebrc,
       sum(t2.jzrc)  as jzrc,
       sum(t2.xtrc)  as xtrc,
       sum(t2.tbjdrc)  as tbjdrc
  from (select decode(a.diagdoctor_chr,
                      '',
                      nvl(ta.takediagdr_chr, '0000000'),
                      a.diagdoctor_chr) as diagdoctor_chr,
               sum(decode(d.chargeid_chr,
                          '001',
                          decode(a.isfavourable_int,
                                 1,
                                 (select sum(t.payment_mny * t.discount_dec)
                                    from t_bse_registerdetail t
                                   where t.chargeid_chr = '001'
                                     and t.chargeid_chr = d.chargeid_chr
                                     and t.paytypeid_chr = a.paytypeid_chr
                                     and t.hjalririaid_chr = ?
                                     and t.registertypeid_chr =
                                         a.registertypeid_chr),
                                 d.payment_mny * d.discount_dec),
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '001',
                          0,
                          decode(a.isfavourable_int,
                                 1,
                                 (select sum(t.payment_mny * t.discount_dec)
                                    from t_bse_registerdetail t
                                   where t.chargeid_chr <> '001'
                                     and t.chargeid_chr = d.chargeid_chr
                                     and t.paytypeid_chr = a.paytypeid_chr
                                     and t.hjalririaid_chr = ?
                                     and t.registertypeid_chr =
                                         a.registertypeid_chr),
                                 d.payment_mny * d.discount_dec))) as colzlf,
               0 as colgbf,
               a.isfavourable_int
          from t_opr_patientregister a,
               t_opr_patientregdetail d,
               (select take.registerid_chr, take.takediagdr_chr
                  from t_opr_takediagrec take
                 where take.hjalririaid_chr = ?
                   and take.rowid =
                       (select min(take1.rowid)
                          from t_opr_takediagrec take1
                         where take1.hjalririaid_chr = ? and take1.registerid_chr = take.registerid_chr)) ta
         where a.registerid_chr = ta.registerid_chr(+)
           and a.registerid_chr = d.registerid_chr
           and a.hjalririaid_chr = ?
           and d.hjalririaid_chr = ?
           and a.isnurseregister_int <> 1
           and a.recorddate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by decode(a.diagdoctor_chr,
                         '',
                         nvl(ta.takediagdr_chr, '0000000'),
                         a.diagdoctor_chr),
                  a.isfavourable_int) t1,
       (select decode(a.diagdoctor_chr,
                      '',
                      nvl(ta.takediagdr_chr, '0000000'),
                      a.diagdoctor_chr) as diagdoctor_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
               sum(decode(a.registertypeid_chr, '0001', decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0), 0)) as ptrc,
               sum(decode(a.registertypeid_chr, '0002', decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0), 0)) as zjrc,
               sum(decode(a.registertypeid_chr, '0003', decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0), 0)) as ebrc,
               sum(decode(a.registertypeid_chr, '0004', decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0), 0)) as jzrc,
               sum(decode(a.registertypeid_chr, '0005', decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0), 0)) as xtrc,
               sum(decode(a.registertypeid_chr, '0006', decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0), 0)) as tbjdrc,
               a.isfavourable_int
          from t_opr_patientregister a,
               (select take.registerid_chr, take.takediagdr_chr
                  from t_opr_takediagrec take
                 where take.rowid =
                       (select min(take1.rowid)
                          from t_opr_takediagrec take1
                         where take1.hjalririaid_chr = ? and take1.registerid_chr = take.registerid_chr)) ta
         where a.registerid_chr = ta.registerid_chr(+)
           and a.isnurseregister_int <> 1
           and a.hjalririaid_chr = ? 
           and a.recorddate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by decode(a.diagdoctor_chr,
                         '',
                         nvl(ta.takediagdr_chr, '0000000'),
                         a.diagdoctor_chr),
                  a.isfavourable_int) t2,
       t_bse_employee t3
 where t1.diagdoctor_chr = t2.diagdoctor_chr(+)
   and t1.diagdoctor_chr = t3.empid_chr(+)
   and t1.isfavourable_int = t2.isfavourable_int(+)
   and t3.hjalririaid_chr(+) = ?
 group by t3.empid_chr, t3.lastname_vchr
 order by nvl(t3.lastname_vchr, '')";
            }
            else
            {
                // Same structure as the doctor version, but the key and fallback use department
                // columns and names come from t_bse_deptdesc. The empty test is still made on
                // diagdoctor_chr. When it is empty the key is the takediagrec department or
                // '0000000'; otherwise it is diagdept_chr. Keys with no matching department group
                // together under '本科室'.
                strSql = @"select nvl(t3.deptname_vchr, '本科室') as colksmc,
       sum(decode(t1.isfavourable_int, 1, t2.colrc, 0)) as yhcolrc,
       sum(decode(t1.isfavourable_int, 0, t2.colrc, 0)) as sfcolrc,
       sum(decode(t1.isfavourable_int, 1, t1.colghf, 0)) as yhcolghf,
       sum(decode(t1.isfavourable_int, 0, t1.colghf, 0)) as sfcolghf,
       sum(decode(t1.isfavourable_int, 1, t1.colzlf, 0)) as yhcolzlf,
       sum(decode(t1.isfavourable_int, 0, t1.colzlf, 0)) as sfcolzlf,
       sum(t2.ptrc)  as ptrc,
       sum(t2.zjrc)  as zjrc,
       sum(t2.ebrc)  as ebrc,
       sum(t2.jzrc)  as jzrc,
       sum(t2.xtrc)  as xtrc,
       sum(t2.tbjdrc)  as tbjdrc
  from (select decode(a.diagdoctor_chr,
                      '',
                      nvl(ta.takediagdept_chr, '0000000'),
                      a.diagdept_chr) as diagdept_chr,
               sum(decode(d.chargeid_chr,
                          '001',
                          decode(a.isfavourable_int,
                                 1,
                                 (select sum(t.payment_mny * t.discount_dec)
                                    from t_bse_registerdetail t
                                   where t.chargeid_chr = '001'
                                     and t.chargeid_chr = d.chargeid_chr
                                     and t.paytypeid_chr = a.paytypeid_chr
                                     and t.hjalririaid_chr = ?
                                     and t.registertypeid_chr =
                                         a.registertypeid_chr),
                                 d.payment_mny * d.discount_dec),
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '001',
                          0,
                          decode(a.isfavourable_int,
                                 1,
                                 (select sum(t.payment_mny * t.discount_dec)
                                    from t_bse_registerdetail t
                                   where t.chargeid_chr <> '001'
                                     and t.chargeid_chr = d.chargeid_chr
                                     and t.paytypeid_chr = a.paytypeid_chr
                                     and t.hjalririaid_chr = ?
                                     and t.registertypeid_chr =
                                         a.registertypeid_chr),
                                 d.payment_mny * d.discount_dec))) as colzlf,
               0 as colgbf,
               a.isfavourable_int
          from t_opr_patientregister a,
               t_opr_patientregdetail d,
               (select take.registerid_chr, take.takediagdept_chr
                  from t_opr_takediagrec take
                 where take.hjalririaid_chr = ?
                   and take.rowid =
                       (select min(take1.rowid)
                          from t_opr_takediagrec take1
                         where take1.hjalririaid_chr = ? and take1.registerid_chr = take.registerid_chr)) ta
         where a.registerid_chr = ta.registerid_chr(+)
           and a.registerid_chr = d.registerid_chr
           and a.hjalririaid_chr = ?
           and d.hjalririaid_chr = ?
           and a.isnurseregister_int <> 1
           and a.recorddate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by decode(a.diagdoctor_chr,
                         '',
                         nvl(ta.takediagdept_chr, '0000000'),
                         a.diagdept_chr),
                  a.isfavourable_int) t1,
       (select decode(a.diagdoctor_chr,
                      '',
                      nvl(ta.takediagdept_chr, '0000000'),
                      a.diagdept_chr) as diagdept_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
               sum(decode(a.registertypeid_chr, '0001', decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0), 0)) as ptrc,
               sum(decode(a.registertypeid_chr, '0002', decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0), 0)) as zjrc,
               sum(decode(a.registertypeid_chr, '0003', decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0), 0)) as ebrc,
               sum(decode(a.registertypeid_chr, '0004', decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0), 0)) as jzrc,
               sum(decode(a.registertypeid_chr, '0005', decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0), 0)) as xtrc,
               sum(decode(a.registertypeid_chr, '0006', decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0), 0)) as tbjdrc,
               a.isfavourable_int
          from t_opr_patientregister a,
               (select take.registerid_chr, take.takediagdept_chr
                  from t_opr_takediagrec take
                 where take.rowid =
                       (select min(take1.rowid)
                          from t_opr_takediagrec take1
                         where  take1.hjalririaid_chr = ? and  take1.registerid_chr = take.registerid_chr)) ta
         where a.registerid_chr = ta.registerid_chr(+)
           and a.isnurseregister_int <> 1
           and a.hjalririaid_chr = ?
           and a.recorddate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by decode(a.diagdoctor_chr,
                         '',
                         nvl(ta.takediagdept_chr, '0000000'),
                         a.diagdept_chr),
                  a.isfavourable_int) t2,
       t_bse_deptdesc t3
 where t1.diagdept_chr = t2.diagdept_chr(+)
   and t1.diagdept_chr = t3.deptid_chr(+)
   and t1.isfavourable_int = t2.isfavourable_int(+)
   and t3.hjalririaid_chr(+) = ?
 group by t3.deptid_chr, t3.deptname_vchr
 order by nvl(t3.deptname_vchr, '')";
            }

            if (string.IsNullOrEmpty(strSql))
                return lngRes;

            // Created only after the SQL is chosen, so both report types share the execution and
            // cleanup code below.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] paramInfor = null;
                // Both SQL variants place the thirteen markers in the same order. t1 uses two
                // price subquery hjalriria values, takediagrec and its min-rowid subquery,
                // register and detail hjalriria, then begin and end. t2 uses the min-rowid
                // subquery and register hjalriria, then begin and end. The last marker is the
                // employee or department table hjalriria.
                objHRPSvc.CreateDatabaseParameter(13, out paramInfor);
                paramInfor[0].Value = p_strHjalririaID;
                paramInfor[1].Value = p_strHjalririaID;
                paramInfor[2].Value = p_strHjalririaID;
                paramInfor[3].Value = p_strHjalririaID;
                paramInfor[4].Value = p_strHjalririaID;
                paramInfor[5].Value = p_strHjalririaID;
                paramInfor[6].Value = p_strDateBegin;
                paramInfor[7].Value = p_strDateEnd;
                paramInfor[8].Value = p_strHjalririaID;
                paramInfor[9].Value = p_strHjalririaID;
                paramInfor[10].Value = p_strDateBegin;
                paramInfor[11].Value = p_strDateEnd;
                paramInfor[12].Value = p_strHjalririaID;

                // t1 has one row per key and isfavourable_int, and t2 has the same grain, so the
                // outer joins pair at most one count row with each fee row. Rows with
                // isfavourable_int other than 0 or 1 still add to the per-type counts but to
                // neither yh nor sf column.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, paramInfor);
            }
            catch (Exception objEx)
            {
                // The error is logged and the method returns whatever lngRes holds, 0 if the query
                // call did not complete.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Runs whether or not the query threw, releasing the service created for this
                // report.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }
        
    }
}
