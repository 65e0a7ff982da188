/*
 * Builds Oracle reports over outpatient registration records for a hjalriria and a date range, and
 * returns each report as a DataTable through an out argument. Each method assembles SQL with
 * positional '?' placeholders, asks a new clsHRPTableService for that many parameters, fills them
 * in the order the placeholders appear, runs the query, and disposes the service in a finally
 * block. Exceptions are logged through clsLogText and not rethrown, so a failed query comes back
 * as the service's return code or 0. No state is shared between methods. Most counts are signed by
 * flag_int: 1, 2 and 4 add one and 3 subtracts one, so a refund cancels a registration.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Rpt.Svc
{
    /// <summary>
    /// 类名：clsSvc_RegisterReport_Query
    /// 描述：挂号工作量统计查询
    /// </summary>
    public partial class clsSvc_RegisterReport_Query : clsMiddleTierBase
    {
        /// <summary>
        /// Returns the charge rows of registrations whose balance_dat lies in the range. strStart
        /// and strEnd must match the mask 'yyyy-mm-dd hh24:mi:ss', and both ends are inclusive.
        /// </summary>
        public long m_lngGetDayCheckCollect(string strStart,
                                             string strEnd,
                                             string p_strHjalririaID,
                                             out DataTable dtResult)
        {

            // The query returns one row per registration settled in the range, not a sum. Each
            // column is payment_mny * discount_dec for charge id '001' or '002', e.g. 20 * 0.8 =
            // 16. Flags 1 and 4 fill the first pair of columns and flag 2 fills the _kz pair. Flag
            // 3 fills the _back pairs, split by whether reserveid_chr is set. Because the flag
            // tests sit on the outer row, at most one pair is non-null per registration. Each
            // subquery must match at most one detail row per registration, hjalriria and charge id,
            // or Oracle fails the whole query; no match yields null.
            string strSQL = "select (select payment_mny * discount_dec\r\n                                      from t_opr_patientregdetail d\r\n                                     where d.registerid_chr = a.registerid_chr\r\n                                       and d.chargeid_chr = '001'\r\n                                       and d.hjalririaid_chr = ?\r\n                                       and (a.flag_int = 1 or a.flag_int = 4)) as rcharge,\r\n                                   (select payment_mny * discount_dec\r\n                                      from t_opr_patientregdetail d\r\n                                     where d.registerid_chr = a.registerid_chr\r\n                                       and d.hjalririaid_chr = ?\r\n                                       and d.chargeid_chr = '002'\r\n                                       and (a.flag_int = 1 or a.flag_int = 4)) as dcharge,\r\n                                   (select payment_mny * discount_dec\r\n                                      from t_opr_patientregdetail d\r\n                                     where d.registerid_chr = a.registerid_chr\r\n                                       and d.hjalririaid_chr = ?\r\n                                       and d.chargeid_chr = '001'\r\n                                       and a.flag_int = 3\r\n                                       and a.reserveid_chr is null) as rcharge_back,\r\n                                   (select payment_mny * discount_dec\r\n                                      from t_opr_patientregdetail d\r\n                                     where d.registerid_chr = a.registerid_chr\r\n                                       and d.hjalririaid_chr = ?\r\n                                       and d.chargeid_chr = '002'\r\n                                       and a.flag_int = 3\r\n                                       and a.reserveid_chr is null) as dcharge_back,\r\n                                   (select payment_mny * discount_dec\r\n                                      from t_opr_patientregdetail d\r\n                                     where d.registerid_chr = a.registerid_chr\r\n                                       and d.hjalririaid_chr = ?\r\n                                       and d.chargeid_chr = '001'\r\n                                       and a.flag_int = 2) as rchage_kz,\r\n                                   (select payment_mny * discount_dec\r\n                                      from t_opr_patientregdetail d\r\n                                     where d.registerid_chr = a.registerid_chr\r\n                                       and d.hjalririaid_chr = ?\r\n                                       and d.chargeid_chr = '002'\r\n                                       and a.flag_int = 2) as dcharge_kz,\r\n                                   (select payment_mny * discount_dec\r\n                                      from t_opr_patientregdetail d\r\n                                     where d.registerid_chr = a.registerid_chr\r\n                                       and d.hjalririaid_chr = ?\r\n                                       and d.chargeid_chr = '001'\r\n                                       and a.flag_int = 3\r\n                                       and a.reserveid_chr is not null) as rcharge_kz_back,\r\n                                   (select payment_mny * discount_dec\r\n                                      from t_opr_patientregdetail d\r\n                                     where d.registerid_chr = a.registerid_chr\r\n                                       and d.hjalririaid_chr = ?\r\n                                       and d.chargeid_chr = '002'\r\n                                       and a.flag_int = 3\r\n                                       and a.reserveid_chr is not null) as dcharge_kz_back\r\n                      from t_opr_patientregister a\r\n                     where a.hjalririaid_chr = ?\r\n                           and a.balance_dat between\r\n                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')";

            // Stays 0 if the query throws, because it is only assigned after the call returns.
            long lngRes = 0;
            dtResult = null;

            IDataParameter[] objParams = null;

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Eleven parameters, matching the eleven '?' in the SQL: eight subqueries, the outer
            // hjalriria and the two dates.
            objHRPSvc.CreateDatabaseParameter(11,
                                              out objParams);

            // Slots 0 to 7 feed the detail filter of each column subquery in select order, slot 8
            // the register table's hjalriria, and slots 9 and 10 the balance_dat range.
            objParams[0].Value = p_strHjalririaID;
            objParams[1].Value = p_strHjalririaID;
            objParams[2].Value = p_strHjalririaID;
            objParams[3].Value = p_strHjalririaID;
            objParams[4].Value = p_strHjalririaID;
            objParams[5].Value = p_strHjalririaID;
            objParams[6].Value = p_strHjalririaID;
            objParams[7].Value = p_strHjalririaID;
            objParams[8].Value = p_strHjalririaID;
            objParams[9].Value = strStart;
            objParams[10].Value = strEnd;
            try
            {
                // Runs the query and fills dtResult through the out argument. The return value is
                // passed back unchanged to the caller.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL,
                                                                 out dtResult,
                                                                 objParams);
            }
            catch (Exception objEx)
            {
                string errorMessage = objEx.Message;
                //命令执行失败，记录出错日志
                clsLogText objLogger = new clsLogText();
                // The exception is logged and not rethrown, so the caller gets lngRes as 0 instead
                // of an exception.
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                // Runs on success and on failure, so the service is released on every path.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Counts t_bse_patient rows registered in the range, grouped by the surname of the
        /// employee in registerman_vchr. Employees who share a surname fall into one row, and
        /// patients whose registerman_vchr matches no employee of this hjalriria are left out by
        /// the inner join.
        /// </summary>
        public long m_lngGetWorkloadCount(string strStart,
                                             string strEnd,
                                             string p_strHjalririaID,
                                             out DataTable dtResult)
        {

            string strSQL = "select b.lastname_vchr, count(*) num\r\n  from t_bse_patient a, t_bse_employee b\r\n where a.hjalririaid_chr = ?\r\n   and b.hjalririaid_chr = ?\r\n   and a.registertime_dat between\r\n       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n       to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n   and a.registerman_vchr = b.empid_chr\r\n group by b.lastname_vchr";

            long lngRes = 0;
            dtResult = null;

            IDataParameter[] objParams = null;

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Four parameters for the four '?' in the SQL.
            objHRPSvc.CreateDatabaseParameter(4,
                                              out objParams);

            // Two hjalriria IDs bind first, for the patient and employee tables, followed by the
            // inclusive registertime_dat range.
            objParams[0].Value = p_strHjalririaID;
            objParams[1].Value = p_strHjalririaID;
            objParams[2].Value = strStart;
            objParams[3].Value = strEnd;
            try
            {
                // Returns one row per surname with its count in the num column. An empty range
                // gives an empty table.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL,
                                                                 out dtResult,
                                                                 objParams);
            }
            catch (Exception objEx)
            {
                string errorMessage = objEx.Message;
                //命令执行失败，记录出错日志
                clsLogText objLogger = new clsLogText();
                // On failure the error is only logged, and lngRes stays 0.
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                // Disposed in finally, so no service outlives the call.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 获取挂号工作量
        /// </summary>
        /// <param name="strStart"> </param>
        /// <param name="strEnd"></param>
        /// <param name="p_strEmpNo"></param>
        ///     所查询的人员工号，无则不用考虑
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetRegisterWork(string strHjalririaId,
                                         string strStart,
                                         string strEnd,
                                         string p_strEmpNo,
                                         string p_strHjalririaID,
                                         out DataTable dtResult)
        {

            // Builds a per-employee registration report that joins two aggregates on
            // registeremp_chr. t1 holds signed counts split by weekday or weekend and by register
            // type; t2 holds money sums from the detail rows. Only employees present in both
            // appear, ordered by employee number. strHjalririaId filters the register table, and
            // p_strHjalririaID filters the detail and lookup tables.
            long lngRes = 0;
            dtResult = null;
            string p_strempno = "";
            string p_strempno1 = "";
            // An empty or null employee number leaves both filters out, and the report covers
            // every employee.
            if (!string.IsNullOrEmpty(p_strEmpNo))
            {
                // One filter goes into t1 on the outer-joined employee alias b and one into t2 on
                // the inner-joined alias c. Each adds one '?' that the parameter array must make
                // room for.
                p_strempno = " and b.empno_chr = ? ";
                p_strempno1 = " and c.empno_chr = ? ";
            }

            // In t1 the decode on flag_int gives +1 for 1, 2 and 4, -1 for 3 and 0 otherwise.
            // Three new registrations and one refund make colrc 2. symbol is '0' when TO_CHAR(...,
            // 'DAY') gives the Chinese Saturday or Sunday name and '1' otherwise, so PS and SX
            // split colrc into weekday and weekend and always add up to it. Any other session day
            // language puts every row in PS. The literals 0001 to 0005 are numbers, so
            // registertypeid_chr is compared numerically: '0001' matches 1. t2 applies no flag_int
            // filter. Oracle's sum of only nulls is null, so an employee without any '003' detail
            // gets a null GBF and therefore a null txt_allmoney.
            string strSQL = @"select t1.colxm txt_name,
        t1.PS as txt_ps,
        t1.SX as txt_sx,
        t1.colrc txt_allgzl,
        t1.PT txt_pt,
        t1.FZR txt_fzr,
        t1.ZR txt_zzr,
        t1.JZ txt_jz,
        t1.ZZ txt_zzys,
        (t1.PT + t1.FZR + t1.ZR + t1.JZ + t1.ZZ) as txt_allzlf,
        t2.BLS txt_bl,
        (t2.GHF + t2.PTF + t2.FZRF + t2.ZRF + t2.JZF + t2.ZZF + t2.GBF) as txt_allmoney
    from (select a.registeremp_chr,
                sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
                sum(decode(a.symbol,
                            1,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                            0)) as PS,
                sum(decode(a.symbol,
                            0,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                            0)) as SX,
                sum(decode(a.registertypeid_chr,
                            0001,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                            0)) as PT,
                sum(decode(a.registertypeid_chr,
                            0002,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                            0)) as FZR,
                sum(decode(a.registertypeid_chr,
                            0003,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                            0)) as ZR,
                sum(decode(a.registertypeid_chr,
                            0004,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                            0)) as JZ,
                sum(decode(a.registertypeid_chr,
                            0005,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                            0)) as ZZ,
                b.lastname_vchr as colxm,
                b.empno_chr as colgh
            from (select t.*,
                        DECODE(TO_CHAR(t.recorddate_dat, 'DAY'),
                                '星期日',
                                '0',
                                '星期六',
                                '0',
                                '1') as symbol
                    from t_opr_patientregister t
                    where t.isnurseregister_int <> 1
                    and t.recorddate_dat between
                        to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                        to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                    and t.hjalririaid_chr = ?) a,
                t_bse_employee b
            where a.registeremp_chr = b.empid_chr(+)
                {0}
            group by a.registeremp_chr, b.lastname_vchr, b.empno_chr) t1,
        (select t.registeremp_chr,
                sum(t.rcharge) GHF,
                sum(decode(t.registertypeid_chr, 0001, t.dcharge, 0)) as PTF,
                sum(decode(t.registertypeid_chr, 0002, t.dcharge, 0)) as FZRF,
                sum(decode(t.registertypeid_chr, 0003, t.dcharge, 0)) as ZRF,
                sum(decode(t.registertypeid_chr, 0004, t.dcharge, 0)) as JZF,
                sum(decode(t.registertypeid_chr, 0005, t.dcharge, 0)) as ZZF,
                sum(t.gcharge) GBF,
                sum(t.BLS) BLS
            from (select a.registeremp_chr,
                        a.registertypeid_chr,
                        (select payment_mny * discount_dec
                            from t_opr_patientregdetail d
                            where d.registerid_chr = a.registerid_chr
                            and d.hjalririaid_chr = ?
                            and d.chargeid_chr = '001') as rcharge,
                        (select payment_mny * discount_dec
                            from t_opr_patientregdetail d
                            where d.registerid_chr = a.registerid_chr
                            and d.hjalririaid_chr = ?
                            and d.chargeid_chr = '002') as dcharge,
                        (select payment_mny * discount_dec
                            from t_opr_patientregdetail d
                            where d.registerid_chr = a.registerid_chr
                            and d.hjalririaid_chr = ?
                            and d.chargeid_chr = '003') as gcharge,
                        (select decode(discount_dec, 0, 0, discount_dec)
                            from t_opr_patientregdetail d
                            where d.registerid_chr = a.registerid_chr
                            and d.hjalririaid_chr = ?
                            and d.chargeid_chr = '003') as BLS
                    from t_opr_patientregister a,
                        t_bse_patientpaytype  b,
                        t_bse_employee        c,
                        t_bse_patient         g,
                        t_bse_patientpaytype  f,
                        t_bse_patientidx      d,
                        t_bse_deptdesc        e
                    where a.paytypeid_chr = b.paytypeid_chr
                    and a.patientid_chr = d.patientid_chr
                    and a.diagdept_chr = e.deptid_chr
                    and a.patientid_chr = g.patientid_chr
                    and a.paytypeid_chr = f.paytypeid_chr
                    and a.registeremp_chr = c.empid_chr
                    and b.hjalririaid_chr = ?
                    and c.hjalririaid_chr = ?
                    and d.hjalririaid_chr = ?
                    and e.hjalririaid_chr = ?
                    and f.hjalririaid_chr = ?
                    and g.hjalririaid_chr = ?
                    and a.isnurseregister_int <> 1
                    {1}
                    and a.recorddate_dat between
                        to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                        to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                    and a.hjalririaid_chr = ?
                    order by a.registertypeid_chr) t
            group by t.registeremp_chr) t2
    where t1.registeremp_chr = t2.registeremp_chr
    order by t1.colgh";

            // Puts the employee filters, or empty strings, into {0} and {1}. Any literal brace
            // added to the SQL would make String.Format throw.
            strSQL = String.Format(strSQL, p_strempno, p_strempno1);

            IDataParameter[] objParams = null;

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Sixteen parameters cover the SQL when no employee filter is present. The filtered
            // case rebuilds the array below.
            objHRPSvc.CreateDatabaseParameter(16,
                                              out objParams);
            // Placeholders bind by position. The first three fill t1's date range and register
            // hjalriria from strHjalririaId. The next ten give p_strHjalririaID to the four detail
            // subqueries and the six lookup tables. The last three give t2's date range and
            // register hjalriria, again from strHjalririaId.
            objParams[0].Value = strStart;
            // Base order: slots 0 to 2 fill t1, 3 to 12 fill t2's subqueries and lookup tables,
            // and 13 to 15 fill t2's date range and register hjalriria.
            objParams[1].Value = strEnd;
            objParams[2].Value = strHjalririaId;
            objParams[3].Value = p_strHjalririaID;
            objParams[4].Value = p_strHjalririaID;
            objParams[5].Value = p_strHjalririaID;
            objParams[6].Value = p_strHjalririaID;
            objParams[7].Value = p_strHjalririaID;
            objParams[8].Value = p_strHjalririaID;
            objParams[9].Value = p_strHjalririaID;
            objParams[10].Value = p_strHjalririaID;
            objParams[11].Value = p_strHjalririaID;
            objParams[12].Value = p_strHjalririaID;
            objParams[13].Value = strStart;
            objParams[14].Value = strEnd;
            objParams[15].Value = strHjalririaId;
            // Same condition as the one that added the two extra '?' to the SQL, so the array size
            // always matches the placeholders.
            if (!string.IsNullOrEmpty(p_strEmpNo))
            {
                // The employee number follows t1's register hjalriria and t2's lookup tables.
                IDataParameter[] objBaseParams = objParams;
                // Replaces objParams with an 18-slot array, and the 16 base values are copied over
                // from the old one.
                objHRPSvc.CreateDatabaseParameter(18, out objParams);
                for (int i = 0; i < 16; i++)
                {
                    // Each base value moves past the gaps at 3 and 14. Indexes 0 to 2 stay, 3 to
                    // 12 move up by one to 4 to 13, and 13 to 15 move up by two to 15 to 17. For
                    // example, base 13 (strStart) lands in slot 15, right after the gap at 14.
                    objParams[i + (i >= 3 ? 1 : 0) + (i >= 13 ? 1 : 0)].Value = objBaseParams[i].Value;
                }
                // Slot 3 follows t1's register hjalriria and binds the filter on b.empno_chr.
                objParams[3].Value = p_strEmpNo;
                // Slot 14 follows the six lookup-table hjalriria values in t2 and binds the filter
                // on c.empno_chr.
                objParams[14].Value = p_strEmpNo;
            }
            try
            {
                // Placeholders bind by position, so the array order alone decides which value each
                // '?' receives.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL,
                                                                 out dtResult,
                                                                 objParams);
            }
            catch (Exception objEx)
            {
                string errorMessage = objEx.Message;
                //命令执行失败，记录出错日志
                clsLogText objLogger = new clsLogText();
                // The failure is logged and swallowed, and the method still returns normally with
                // lngRes at 0.
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                // The service is disposed whether the query succeeded or threw.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取挂号工作量-挂行，挂岗
        /// </summary>
        /// <param name="strStart"> </param>
        /// <param name="strEnd"></param>
        /// <param name="p_strEmpNo"></param>
        ///     所查询的人员工号，无则不用考虑
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetRegisterWork_Gxgy(string strHjalririaId,
                                         string strStart,
                                         string strEnd,
                                         string p_strEmpNo,
                                         string p_strHjalririaID,
                                         out DataTable dtResult)
        {
            // Reports per-employee counts bucketed by the absolute value of each registration's
            // '001' and '002' charge instead of by register type, plus '003' and total money. Each
            // count is signed by flag_int.
            long lngRes = 0;
            dtResult = null;
            // abs() lets a refund with a negative charge fall into the same bucket as its
            // original. A dcharge of -3 with flag 3 adds -1 to zlf_3. Charges outside the listed
            // values, or a missing detail row (null), fall into no bucket. If any of the three
            // charges is null, totalmny is null, and sum skips it in txt_allmoney. txt_sx is
            // always 0. The employee join is an outer join, so unknown employees show with a null
            // name unless the employee filter is applied, because that filter drops rows with no
            // matching employee.
            string strSQL = @"select y.lastname_vchr as txt_name,
       sum(x.ghf_0) as txt_ps,
       sum(x.ghf_05) as txt_ps_05,
       0 as txt_sx,
       sum(x.ghf_0 + x.ghf_05) as txt_allgzl,
       sum(x.zlf_0) as txt_pt_0,
       sum(x.zlf_2) as txt_pt,
       sum(x.zlf_3) as txt_fzr,
       sum(x.zlf_4) as txt_zzr,
       sum(x.zlf_8) as txt_jz,
       sum(x.zlf_9) as txt_zzys,
       sum(x.zlf_0 + x.zlf_2 + x.zlf_3 + x.zlf_4 + x.zlf_8 + x.zlf_9) as txt_allzlf,
       sum(x.gcharge) as txt_bl,
       sum(x.totalmny) as txt_allmoney
  from (select tt.registeremp_chr,
               decode(abs(tt.rcharge),
                      0,
                      decode(tt.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                      0) ghf_0,
               decode(abs(tt.rcharge),
                      0.5,
                      decode(tt.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                      0) ghf_05,
               decode(abs(tt.dcharge),
                      0,
                      decode(tt.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                      0) zlf_0,
               decode(abs(tt.dcharge),
                      2,
                      decode(tt.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                      0) zlf_2,
               decode(abs(tt.dcharge),
                      3,
                      decode(tt.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                      0) zlf_3,
               decode(abs(tt.dcharge),
                      4,
                      decode(tt.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                      0) zlf_4,
               decode(abs(tt.dcharge),
                      8,
                      decode(tt.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                      0) zlf_8,
               decode(abs(tt.dcharge),
                      9,
                      decode(tt.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                      0) zlf_9,
               tt.gcharge,
               tt.rcharge + tt.dcharge + tt.gcharge as totalmny
          from (select t.registeremp_chr,
                       t.flag_int,
                       (select d.payment_mny * d.discount_dec
                          from t_opr_patientregdetail d
                         where d.registerid_chr = t.registerid_chr
                            and d.hjalririaid_chr = ?
                           and d.chargeid_chr = '001') as rcharge,
                       (select d.payment_mny * d.discount_dec
                          from t_opr_patientregdetail d
                         where d.registerid_chr = t.registerid_chr
                            and d.hjalririaid_chr = ?
                           and d.chargeid_chr = '002') as dcharge,
                       (select payment_mny * discount_dec
                          from t_opr_patientregdetail d
                         where d.registerid_chr = t.registerid_chr
                            and d.hjalririaid_chr = ?
                           and d.chargeid_chr = '003') as gcharge
                  from t_opr_patientregister t
                 where t.isnurseregister_int <> 1
                   and t.recorddate_dat between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                   and t.hjalririaid_chr = ?) tt) x,
       t_bse_employee y
 where x.registeremp_chr = y.empid_chr(+)
  {0}
 group by x.registeremp_chr, y.lastname_vchr";

            // Values are added in the order their placeholders appear: three detail subqueries,
            // the date range, then the register table's hjalriria. The employee number goes last
            // because {0} follows every other placeholder. The array is sized from the list, so
            // the count always matches.
            List<string> lstparam = new List<string>();
            // Three values for the detail subqueries, in select order.
            lstparam.Add(p_strHjalririaID);
            lstparam.Add(p_strHjalririaID);
            lstparam.Add(p_strHjalririaID);
            // The recorddate_dat range, inclusive at both ends.
            lstparam.Add(strStart);
            lstparam.Add(strEnd);
            // strHjalririaId filters the register table, while the subqueries use
            // p_strHjalririaID.
            lstparam.Add(strHjalririaId);
            if (!string.IsNullOrEmpty(p_strEmpNo))
            {
                // Both branches call Format, so {0} is always replaced. The SQL must contain no
                // other braces.
                strSQL = String.Format(strSQL, " and y.empno_chr = ? ");
                lstparam.Add(p_strEmpNo);
            }
            else
                strSQL = String.Format(strSQL, "");

            // Created before the try, so the finally block can always dispose it.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] pm = null;
                // The count comes from the list, so it is 6, or 7 with an employee number.
                objHRPSvc.CreateDatabaseParameter(lstparam.Count, out pm);
                for (int i = 0; i < lstparam.Count; i++)
                {
                    // The list holds strings only, so every parameter value is a string.
                    pm[i].Value = lstparam[i];
                }
                // Runs the query and fills dtResult through the out argument.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtResult, pm);
            }
            catch (Exception objEx)
            {
                string errorMessage = objEx.Message;
                //命令执行失败，记录出错日志
                clsLogText objLogger = new clsLogText();
                // Errors from building parameters and from running the query are both logged here
                // and swallowed.
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                // Releases the service on every path.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取挂号工作量
        /// </summary>
        /// <param name="strStart">开始时间</param>
        /// <param name="strEnd">结束时间</param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetResgisterWorkLoad(int m_intFlag, string strStart,
                                              string strEnd, 
                                              string p_strHjalririaID, 
                                              out DataTable dtResult)
        {
            // Counts registrations per diagnosing department and doctor, by type: 0001 to PT, 0002
            // to JZ, anything else to ZK, and HJ for all.
            long lngRes = 0;
            dtResult = null;
            string modeday = "t.recorddate_dat";
            // Flag 2 filters on balance_dat. Any other value filters on recorddate_dat. Only these
            // two fixed column names are concatenated into the SQL.
            if (m_intFlag == 2)
                modeday = "t.balance_dat";
            else
                modeday = "t.recorddate_dat";

            // Four union branches add counts for flag_int other than 3 and subtract them for flag
            // 3, for rows with a doctor and for doctorless rows shown under the literal name
            // 'null'. The outer group then nets them per department and doctor. decode defaults to
            // '', which Oracle reads as null, and sum skips it. A doctor with three type-0001
            // registrations, one type-0002 and one refunded type-0001 ends with PT 2, JZ 1 and HJ
            // 3, while ZK stays null. Columns take their names from the first branch, so every
            // branch must list them in the same order.
            string strSQL = "select tt.diagdept_chr  deptid,\r\n       tt.deptname_vchr deptname,\r\n       tt.lastname_vchr doctorname,\r\n       tt.JZ,\r\n       tt.PT,\r\n       tt.ZK,\r\n       tt.HJ\r\n  from (select t1.diagdept_chr,\r\n               t1.deptname_vchr,\r\n               t1.lastname_vchr,\r\n               sum(t1.JZ) JZ,\r\n               sum(t1.PT) PT,\r\n               sum(t1.ZK) ZK,\r\n               sum(t1.HJ) HJ\r\n          from (select t.diagdept_chr,\r\n                       c.deptname_vchr,\r\n                       a.lastname_vchr,\r\n                       sum(decode(t.registertypeid_chr, 0001, 1, '')) PT,\r\n                       sum(decode(t.registertypeid_chr, 0002, 1, '')) JZ,\r\n                       sum(decode(t.registertypeid_chr, 0001, '', 0002, '', 1)) ZK,\r\n                       count(t.registertypeid_chr) HJ\r\n                  from t_opr_patientregister t,\r\n                       t_bse_employee        a,\r\n                       t_bse_deptdesc        c\r\n                 where t.flag_int <> 3\r\n                   and t.diagdoctor_chr is not null\r\n                   and t.hjalririaid_chr = ?\r\n                   and a.hjalririaid_chr = ?\r\n                   and c.hjalririaid_chr = ?\r\n                   and t.diagdoctor_chr = a.empid_chr\r\n                   and t.diagdept_chr = c.deptid_chr\r\n                   and "+ modeday + @" between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                 group by t.diagdept_chr, c.deptname_vchr, a.lastname_vchr
                union all
                select t.diagdept_chr,
                       c.deptname_vchr,
                       a.lastname_vchr,
                       -sum(decode(t.registertypeid_chr, 0001, 1, '')) PT,
                       -sum(decode(t.registertypeid_chr, 0002, 1, '')) JZ,
                       -sum(decode(t.registertypeid_chr, 0001, '', 0002, '', 1)) ZK,
                       -count(t.registertypeid_chr) HJ
                  from t_opr_patientregister t,
                       t_bse_employee        a,
                       t_bse_deptdesc        c
                 where t.flag_int = 3
                   and t.diagdoctor_chr is not null
                   and t.hjalririaid_chr = ?
                   and a.hjalririaid_chr = ?
                   and c.hjalririaid_chr = ?
                   and t.diagdoctor_chr = a.empid_chr
                   and t.diagdept_chr = c.deptid_chr
                   and " + modeday + @" between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                 group by t.diagdept_chr, c.deptname_vchr, a.lastname_vchr
                union all
                select t.diagdept_chr,
                       c.deptname_vchr,
                       'null',
                       sum(decode(t.registertypeid_chr, 0001, 1, '')) PT,
                       sum(decode(t.registertypeid_chr, 0002, 1, '')) JZ,
                       sum(decode(t.registertypeid_chr, 0001, '', 0002, '', 1)) ZK,
                       count(t.registertypeid_chr) HJ
                  from t_opr_patientregister t, t_bse_deptdesc c
                 where t.flag_int <> 3
                   and t.diagdoctor_chr is null
                   and t.hjalririaid_chr = ?
                   and c.hjalririaid_chr = ?
                   and t.diagdept_chr = c.deptid_chr
                   and " + modeday + @" between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                 group by t.diagdept_chr, c.deptname_vchr
                union all
                select t.diagdept_chr,
                       c.deptname_vchr,
                       'null',
                       -sum(decode(t.registertypeid_chr, 0001, 1, '')) PT,
                       -sum(decode(t.registertypeid_chr, 0002, 1, '')) JZ,
                       -sum(decode(t.registertypeid_chr, 0001, '', 0002, '', 1)) ZK,
                       -count(t.registertypeid_chr) HJ
                  from t_opr_patientregister t, t_bse_deptdesc c
                 where t.flag_int = 3
                   and t.diagdoctor_chr is null
                   and t.hjalririaid_chr = ?
                   and c.hjalririaid_chr = ?
                   and t.diagdept_chr = c.deptid_chr
                   and " + modeday + @" between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                 group by t.diagdept_chr, c.deptname_vchr) t1
         group by t1.diagdept_chr, t1.deptname_vchr, t1.lastname_vchr) tt
 order by tt.diagdept_chr, tt.lastname_vchr desc ";

            IDataParameter[] objParams = null;

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Eighteen parameters for the eighteen '?' in the four branches.
            objHRPSvc.CreateDatabaseParameter(18,
                                              out objParams);
            // Parameters follow the four branches in order. Each doctor branch takes three
            // hjalriria IDs and the date range, and each doctorless branch takes two hjalriria IDs
            // and the date range, making 18 in all.
            objParams[0].Value = p_strHjalririaID;
            // Slots 0 to 4 fill the first doctor branch: register, employee and department
            // hjalriria, then the dates.
            objParams[1].Value = p_strHjalririaID;
            objParams[2].Value = p_strHjalririaID;
            objParams[3].Value = strStart;
            objParams[4].Value = strEnd;
            // Slots 5 to 9 fill the refund branch with doctors, in the same order.
            objParams[5].Value = p_strHjalririaID;
            objParams[6].Value = p_strHjalririaID;
            objParams[7].Value = p_strHjalririaID;
            objParams[8].Value = strStart;
            objParams[9].Value = strEnd;
            // Slots 10 to 13 fill the doctorless branch: register and department hjalriria, then
            // the dates.
            objParams[10].Value = p_strHjalririaID;
            objParams[11].Value = p_strHjalririaID;
            objParams[12].Value = strStart;
            objParams[13].Value = strEnd;
            // Slots 14 to 17 fill the doctorless refund branch.
            objParams[14].Value = p_strHjalririaID;
            objParams[15].Value = p_strHjalririaID;
            objParams[16].Value = strStart;
            objParams[17].Value = strEnd;
            try
            {
                // Runs the query and fills dtResult through the out argument.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL,
                                                                 out dtResult,
                                                                 objParams);
            }
            catch (Exception objEx)
            {
                string errorMessage = objEx.Message;
                //命令执行失败，记录出错日志
                clsLogText objLogger = new clsLogText();
                // A failure is logged only, and the method returns 0.
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                // Disposed in finally on success and failure alike.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }
    }
}
