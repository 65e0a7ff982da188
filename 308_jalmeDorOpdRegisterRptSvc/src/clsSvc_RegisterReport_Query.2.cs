/*
 * Runs read-only SQL queries for outpatient registration and settlement reports in a middle-tier
 * service partial class. Each method builds a SQL string with positional ? markers and gets a
 * matching parameter array from clsHRPTableService.CreateDatabaseParameter. It fills the array in
 * marker order, runs lngGetDataTableWithParameters, logs any exception through clsLogText instead
 * of rethrowing, and disposes the service. Some methods first call m_lngCheckCallPrivilege and
 * stop on a negative result. The two report methods run two or three queries in sequence on one
 * shared service instance and return the status of the last query that finished. The third query
 * runs only when system setting "1207" equals "1".
 */
using System;
using System.Data;
using System.Security;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Rpt.Svc
{
    public partial class clsSvc_RegisterReport_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 检查是否结账
        /// </summary>
        /// <param name="strID"></param>
        /// <param name="strDate"></param>
        /// <returns>
        /// 1 没有结账操作
        /// </returns>
        [AutoComplete]
        public long m_lngCheckEnd(IPrincipal p_objPrincipal,string strID, string strDate, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Checks whether the caller may invoke this operation. Any negative result becomes -1
            // and no query runs.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngCheckEnd");
            if (lngRes < 0) return -1;
            
            // Matches rows whose hjalririaid_chr is p_strHjalririaID, whose BALANCEEMP_CHR is
            // strID and whose BALANCE_DAT is at or after midnight of strDate. strDate must fit the
            // yyyy-mm-dd mask, or To_Date fails inside the query.
            string strSQL = "select REGISTERID_CHR from t_opr_patientregister where hjalririaid_chr = ? and BALANCEEMP_CHR = ? and BALANCE_DAT>=To_Date(?,'yyyy-mm-dd')";
            // Starts as an empty table, so the row check below finds no rows unless the query
            // fills it.
            DataTable dtbSource = new DataTable();

            clsHRPTableService objSer = new clsHRPTableService();
            try
            {
                IDataParameter[] objPar = null;
                // Three parameters bind to the ? markers in the order they appear: hjalririaid,
                // employee, then date.
                objSer.CreateDatabaseParameter(3, out objPar);
                objPar[0].Value = p_strHjalririaID;
                objPar[1].Value = strID;
                objPar[2].Value = strDate;
                lngRes = objSer.lngGetDataTableWithParameters(strSQL, out dtbSource, objPar);
            }
            catch (Exception exc)
            {
                // The exception is only logged. lngRes keeps the non-negative privilege result,
                // and that value is returned unless rows were found.
                string strCode = exc.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccess = objLog.LogError(exc);
            }
            finally
            {
                // Runs on success and on failure, so the service is released on every path after
                // it was created.
                objSer.Dispose();
                objSer = null;
            }

            // Any matching row returns 3, whatever lngRes holds. For example, two registrations
            // settled by strID after strDate give 3. With no rows, the query's own status is
            // returned.
            if (dtbSource != null && dtbSource.Rows.Count > 0)
            {
                return 3;
            }
            return lngRes;
        }

        /// <summary>
        /// 略检票号
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCurRegisterByID(IPrincipal objPri, string strRegisterID, string p_strHjalririaID, out DataTable dtbSource)
        {
            // The out table is assigned before the privilege check because C# requires every
            // return path, including the early one below, to set it.
            dtbSource = new DataTable();
            // A negative privilege result is returned unchanged, unlike m_lngCheckEnd, which
            // collapses it to -1.
            long lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngDoUpdPatientRegisterByID");
            if (lngRes < 0)
                return lngRes;

            // Fetches one registration by id, together with its waiting-list order, doctor plan
            // address and period, register type name, patient name, department name and
            // diagpay_mny + registerpay_mny as payinall_mny. Every join is inner, so a
            // registration lacking any joined row returns nothing. The doctor plan joins on doctor
            // only, so several plan rows for one doctor give several rows. DISTINCT removes only
            // rows that are identical in every column.
            string strMsg = @"select distinct a.registerid_chr, a.patientcardid_chr, a.registerdate_dat,
                                     a.diagdept_chr, a.diagdoctor_chr, a.registeremp_chr,
                                     a.pstatus_int, a.registertypeid_chr, a.paytypeid_chr,
                                     a.registerno_chr, a.flag_int, a.returnemp_chr,
                                     a.returndate_dat, a.recorddate_dat, a.planperiod_chr,
                                     a.patientid_chr, a.paytype_int, a.balance_dat, a.invno_chr,
                                     a.balanceemp_chr, a.bespeakdate_dat, a.datespace,
                                     a.confirmemp_chr, a.confirmdate_dat, a.takedoctor_chr,
                                     b.order_int, c.opaddress_vchr, c.planperiod_chr,
                                     d.registertypename_vchr, f.name_vchr,
                                     a.diagpay_mny + a.registerpay_mny as payinall_mny,
                                     g.deptname_vchr
                                from t_opr_patientregister a inner join t_opr_waitdiaglist b on a.registerid_chr =
                                                                                                  b.registerid_chr
                                     inner join t_opr_opdoctorplan c on a.diagdoctor_chr =
                                                                                     c.opdcotor_chr
                                     inner join t_bse_registertype d on a.registertypeid_chr =
                                                                               d.registertypeid_chr
                                     inner join t_bse_patientcard e on a.patientcardid_chr =
                                                                               e.patientcardid_chr
                                     inner join t_bse_patientidx f on e.patientid_chr =
                                                                                    f.patientid_chr
                                     inner join t_bse_deptdesc g on a.diagdept_chr = g.deptid_chr
                               where a.hjalririaid_chr = ? and a.registerid_chr = ?";

            clsHRPTableService objSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objPar = null;
                
                // Two markers in order: the hjalririaid filter, then the register id.
                objSvc.CreateDatabaseParameter(2, out objPar);
                objPar[0].Value = p_strHjalririaID;
                objPar[1].Value = strRegisterID;
                lngRes = objSvc.lngGetDataTableWithParameters(strMsg, out dtbSource, objPar);
            }
            catch (Exception exc)
            {
                // Logged only. lngRes keeps the privilege result and dtbSource may stay the empty
                // table made above.
                string strCode = exc.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccess = objLog.LogError(exc);
            }
            finally
            {
                objSvc.Dispose();
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Builds the unsettled-report data for one employee up to a cut-off time, with no
        /// privilege check. It runs three queries on one service: the main list into dtTolSource,
        /// flag_int 3 returns into dtRestoreDetail, and, when setting "1207" is "1", per-paytype
        /// totals into p_dtbPayType.
        /// </summary>
        [AutoComplete]
        public long m_lngEndReport_Rep2(IPrincipal p_objPrincipal, string strHjalririaId, out DataTable dtTolSource, string date, string strempno, string p_strHjalririaID, out DataTable dtRestoreDetail, bool p_blnIsNotContainsRegCert, out DataTable p_dtbPayType)
        {
            // Stays null unless the setting check further down passes and the paytype query fills
            // it.
            p_dtbPayType = null;
            long lngRes = 0;
            dtRestoreDetail = new DataTable();
            dtTolSource = new DataTable();
            // The one service instance is shared by all three queries and disposed once after the
            // last of them.
            clsHRPTableService restore = new clsHRPTableService();
            IDataParameter[] parameters = null;
            // Each scalar subquery multiplies payment_mny by discount_dec for one chargeid_chr of
            // the registration. It yields null when that registration has no such detail row, and
            // an Oracle error when more than one row matches. The diagdoctor_chr join to
            // t_bse_employee is outer, so rows without a doctor still appear with a null
            // lastname_vchr. balance_dat is null keeps only rows not yet settled.
            string strMsg = @"select a.registerid_chr, a.registerdate_dat, a.flag_int, a.registerno_chr,
                                     a.invno_chr, g.lastname_vchr as patientname, f.paytypename_vchr,
                                     c.lastname_vchr, e.deptname_vchr,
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
                                     (select payment_mny * discount_dec
                                        from t_opr_patientregdetail d
                                       where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                         and d.chargeid_chr = '004') as ccharge,
                                     a.recorddate_dat
                                from t_opr_patientregister a,
                                     t_bse_patientpaytype b,
                                     t_bse_employee c,
                                     t_bse_patient g,
                                     t_bse_patientpaytype f,
                                     t_bse_patientidx d,
                                     t_bse_deptdesc e
                               where a.paytypeid_chr = b.paytypeid_chr
                                 and a.diagdoctor_chr = c.empid_chr(+)
                                 and a.patientid_chr = d.patientid_chr
                                 and a.diagdept_chr = e.deptid_chr
                                 and a.patientid_chr = g.patientid_chr
                                 and a.paytypeid_chr = f.paytypeid_chr
                                 and b.hjalririaid_chr = ?
                                 and c.hjalririaid_chr(+) = ?
                                 and d.hjalririaid_chr = ?
                                 and e.hjalririaid_chr = ?
                                 and f.hjalririaid_chr = ?
                                 and g.hjalririaid_chr = ?
                                 and (       a.registeremp_chr = ?
                                         and a.registerdate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                         and a.flag_int <= 2
                                      or     a.returnemp_chr = ?
                                         and a.returndate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                         and a.flag_int = 4
                                     )
                                 and a.balance_dat is null
                                    {0}
                                 and a.hjalririaid_chr=?";

            //如果是呼吸科：则不取有证挂号（挂号内容中不取证书）
            string strWhere = "";

            // When the flag is true, rows with isregcert_int equal to 1 are dropped. Because a SQL
            // <> comparison with null is not true, rows with a null isregcert_int are dropped as
            // well.
            if (p_blnIsNotContainsRegCert == true)
            {
                strWhere = " and a.isregcert_int <> 1 ";
            }

            // string.Format swaps {0} for the filter or for nothing. The SQL must contain no other
            // braces, or Format throws before the try block.
            strMsg = string.Format(strMsg, strWhere);            

            try
            {                
                // Fifteen parameters in marker order: four subquery ids, six join-table ids (b, c,
                // d, e, f, g), employee and cut-off for the registration branch, employee and
                // cut-off for the return branch, then the a-table id. Adding or moving a marker
                // means shifting these indexes.
                restore.CreateDatabaseParameter(15, out parameters);

                parameters[0].Value = p_strHjalririaID;
                parameters[1].Value = p_strHjalririaID;
                parameters[2].Value = p_strHjalririaID;
                parameters[3].Value = p_strHjalririaID;
                parameters[4].Value = p_strHjalririaID;
                parameters[5].Value = p_strHjalririaID;
                parameters[6].Value = p_strHjalririaID;
                parameters[7].Value = p_strHjalririaID;
                parameters[8].Value = p_strHjalririaID;
                parameters[9].Value = p_strHjalririaID;

                // AND binds tighter than OR, so the bracket matches two kinds of row. The first is
                // a row this employee registered up to the cut-off with flag_int at most 2. The
                // second is a row the employee returned up to the cut-off with flag_int 4. Both
                // branches use the same date string in yyyy-mm-dd hh24:mi:ss form.
                parameters[10].Value = strempno;
                parameters[11].Value = date;
                parameters[12].Value = strempno;
                parameters[13].Value = date;
                // Only the a-table marker takes strHjalririaId. All other id markers take
                // p_strHjalririaID.
                parameters[14].Value = strHjalririaId;

                lngRes = restore.lngGetDataTableWithParameters(strMsg, out dtTolSource, parameters);
            }
            catch (Exception exc)
            {
                // Logged and ignored. The next query still runs, and lngRes is later overwritten
                // by it.
                string strCode = exc.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccess = objLog.LogError(exc);
            }
            // Lists rows returned by this employee up to the cut-off with flag_int 3 and no
            // settlement. Here the employee join uses registeremp_chr, so lastname_vchr is the
            // registering employee rather than the doctor.
            strMsg = @"select a.registerid_chr, a.registerdate_dat, a.registerno_chr, a.invno_chr,
                              g.lastname_vchr as patientname, f.paytypename_vchr, c.lastname_vchr,
                              e.deptname_vchr,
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
                              (select payment_mny * discount_dec
                                 from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '004') as ccharge,
                              a.recorddate_dat
                         from t_opr_patientregister a,
                              t_bse_patientpaytype b,
                              t_bse_employee c,
                              t_bse_patient g,
                              t_bse_patientpaytype f,
                              t_bse_patientidx d,
                              t_bse_deptdesc e
                        where a.paytypeid_chr = b.paytypeid_chr
                          and a.registeremp_chr = c.empid_chr(+)
                          and a.patientid_chr = d.patientid_chr
                          and a.diagdept_chr = e.deptid_chr
                          and a.patientid_chr = g.patientid_chr
                          and a.paytypeid_chr = f.paytypeid_chr
                            and b.hjalririaid_chr = ?
                            and c.hjalririaid_chr = ?
                            and d.hjalririaid_chr = ?
                            and e.hjalririaid_chr = ?
                            and f.hjalririaid_chr = ?
                            and g.hjalririaid_chr = ? 
                          and a.returnemp_chr = ?
                          and balance_dat is null
                          and a.flag_int = 3
                          and a.returndate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                            {0}
                          and a.hjalririaid_chr=?";

            //如果是呼吸科：则不取有证挂号（挂号内容中不取证书）
            strWhere = "";

            if (p_blnIsNotContainsRegCert == true)
            {
                strWhere = " and a.isregcert_int <> 1 ";
            }

            strMsg = string.Format(strMsg, strWhere);

            try
            {
                parameters = null;
                // Thirteen parameters: ten ids, the returning employee, the cut-off, then the
                // a-table id.
                restore.CreateDatabaseParameter(13, out parameters);
                parameters[0].Value = p_strHjalririaID;
                parameters[1].Value = p_strHjalririaID;
                parameters[2].Value = p_strHjalririaID;
                parameters[3].Value = p_strHjalririaID;
                parameters[4].Value = p_strHjalririaID;
                parameters[5].Value = p_strHjalririaID;
                parameters[6].Value = p_strHjalririaID;
                parameters[7].Value = p_strHjalririaID;
                parameters[8].Value = p_strHjalririaID;
                parameters[9].Value = p_strHjalririaID;
                parameters[10].Value = strempno;
                parameters[11].Value = date;
                parameters[12].Value = strHjalririaId;

                lngRes = restore.lngGetDataTableWithParameters(strMsg, out dtRestoreDetail, parameters);
            }
            catch (Exception exc)
            {
                string strCode = exc.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccess = objLog.LogError(exc);
            }

            // The paytype query runs only when setting "1207" for p_strHjalririaID reads exactly
            // "1". Any other value leaves p_dtbPayType null.
            if (restore.m_strGetSysSettingValue("1207", p_strHjalririaID) == "1")
            {
                // Sums payment_mny * discount_dec per paytype_int over detail rows of unsettled
                // registrations in the same employee and cut-off window. Its return branch accepts
                // flag_int 3 or 4, so it spans the rows of both earlier lists. For example, two
                // detail rows of one paytype, 10 × 1 and 5 × 0.8, give one row with payment_mny
                // 14.
                strMsg = @"select b.paytype_int, sum(b.payment_mny * b.discount_dec) as payment_mny
  from t_opr_patientregister a, t_opr_patientregdetail b
 where a.registerid_chr = b.registerid_chr
   and b.hjalririaid_chr = ?
   and (a.registeremp_chr = ? and
       a.registerdate_dat <=
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       a.flag_int <= 2 or
       a.returnemp_chr = ? and
       a.returndate_dat <=
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       (a.flag_int = 3 or a.flag_int = 4))
   and a.balance_dat is null
      {0}
   and a.hjalririaid_chr = ?
 group by b.paytype_int";


                //如果是呼吸科：则不取有证挂号（挂号内容中不取证书）
                strWhere = "";

                if (p_blnIsNotContainsRegCert == true)
                {
                    strWhere = " and a.isregcert_int <> 1 ";
                }

                strMsg = string.Format(strMsg, strWhere);
                

                try
                {
                    parameters = null;
                    // Six parameters: detail-table id, employee and cut-off for registrations,
                    // employee and cut-off for returns, then the a-table id.
                    restore.CreateDatabaseParameter(6, out parameters);
                    parameters[0].Value = p_strHjalririaID;
                    parameters[1].Value = strempno;
                    parameters[2].Value = date;
                    parameters[3].Value = strempno;
                    parameters[4].Value = date;
                    parameters[5].Value = strHjalririaId;

                    lngRes = restore.lngGetDataTableWithParameters(strMsg, out p_dtbPayType, parameters);
                }
                catch (Exception exc)
                {
                    string strCode = exc.Message;
                    clsLogText objLog = new clsLogText();
                    bool blnIsSuccess = objLog.LogError(exc);
                }
            }

            // Disposal happens only here, after every query has been attempted.
            if (restore != null)
            {
                restore.Dispose();
                restore = null;
            }
            // Returns the status of the last query that returned normally. Failures in earlier
            // queries show only in the log.
            return lngRes;
        }

        /// <summary>
        /// Gives the settled-period counterpart of m_lngEndReport_Rep2, with no privilege check. It
        /// selects rows settled by strempno with balance_dat between the two dates: non-flag-3 rows
        /// into dtTolSource, flag_int 3 rows into dtRestoreDetail, and optional per-paytype totals
        /// into p_dtbPayType.
        /// </summary>
        [AutoComplete]
        public long m_lngHistoryReport_Rep2(IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable dtTolSource,string p_strBeginDate , string p_strEndDate, string strempno, out DataTable dtRestoreDetail, bool p_blnIsNotContainsRegCert, string p_strHjalririaID, out DataTable p_dtbPayType)
        {
            long lngRes = 0;
            p_dtbPayType = null;
            dtRestoreDetail = new DataTable();
            dtTolSource = new DataTable();
            clsHRPTableService restore = new clsHRPTableService();

            //如果是呼吸科：则不取有证挂号（挂号内容中不取证书）
            string strWhere = "";

            // The filter string is built here for the first query and rebuilt with the same value
            // before the second.
            if (p_blnIsNotContainsRegCert == true)
            {
                strWhere = " and a.isregcert_int <> 1 ";
            }

            // Each date string is parsed with the current culture and reformatted so it matches
            // the Oracle mask, with HH giving the 24-hour hour that hh24 expects. This runs
            // outside any try block, so an unparseable string throws to the caller. A null string
            // gives DateTime.MinValue.
            string p_strArBeginDate = Convert.ToDateTime(p_strBeginDate).ToString("yyyy-MM-dd HH:mm:ss");
            string p_strArEndDate = Convert.ToDateTime(p_strEndDate).ToString("yyyy-MM-dd HH:mm:ss");

            // Selects settled rows with flag_int other than 3, ordered by invno_chr. It adds
            // invodate, recorddate_dat rendered as text.
            string strMsg = @"select a.registerid_chr,a.registerdate_dat,a.flag_int,a.registerno_chr,a.invno_chr,g.lastname_vchr as patientname,f.paytypename_vchr,c.lastname_vchr,e.deptname_vchr, 
                 (select payment_mny*discount_dec from t_opr_patientregdetail d  
                 where d.registerid_chr = a.registerid_chr and d.hjalririaid_chr = ?and d.chargeid_chr='001') as rcharge, 
                 (select payment_mny*discount_dec from t_opr_patientregdetail d  
                 where d.registerid_chr = a.registerid_chr and d.hjalririaid_chr = ?and d.chargeid_chr='002') as dcharge,  
                 (select payment_mny*discount_dec from t_opr_patientregdetail d  
                 where d.registerid_chr = a.registerid_chr and d.hjalririaid_chr = ?and d.chargeid_chr='003') as gcharge, 
                 (select payment_mny*discount_dec from t_opr_patientregdetail d  
                 where d.registerid_chr = a.registerid_chr and d.hjalririaid_chr = ?and d.chargeid_chr='004') as ccharge ,  
                 a.recorddate_dat, to_char(a.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invodate  
                  from t_opr_patientregister a,t_bse_patientpaytype b,t_bse_employee c,t_bse_patient g,t_bse_patientpaytype f,t_bse_patientidx d,t_bse_deptdesc e 	 
                 where a.paytypeid_chr = b.paytypeid_chr  
                 and a.diagdoctor_chr = c.empid_chr(+)  
                 and a.patientid_chr = d.patientid_chr  
                  and a.diagdept_chr = e.deptid_chr 
                 and a.patientid_chr = g.patientid_chr  
                 and a.paytypeid_chr = f.paytypeid_chr 
                    and b.hjalririaid_chr = ?
                    and c.hjalririaid_chr(+) = ?
                    and d.hjalririaid_chr = ?
                    and e.hjalririaid_chr = ?
                    and f.hjalririaid_chr = ?
                    and g.hjalririaid_chr = ? 
                 and a.flag_int<>3  
                    {0}
                 and a.hjalririaid_chr = ?
                 and a.balanceemp_chr= ? 
                 and (a.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))  order by a.invno_chr";

            

            strMsg = string.Format(strMsg, strWhere);

            IDataParameter[] parameters = null;

            try
            {
                // Fourteen parameters: ten ids, p_strHjalririaId for the a-table, the employee as
                // balanceemp_chr, then begin and end. The {0} filter sits between markers but adds
                // none, so the order does not depend on it.
                restore.CreateDatabaseParameter(14, out parameters);
                parameters[0].Value = p_strHjalririaID;
                parameters[1].Value = p_strHjalririaID;
                parameters[2].Value = p_strHjalririaID;
                parameters[3].Value = p_strHjalririaID;
                parameters[4].Value = p_strHjalririaID;
                parameters[5].Value = p_strHjalririaID;
                parameters[6].Value = p_strHjalririaID;
                parameters[7].Value = p_strHjalririaID;
                parameters[8].Value = p_strHjalririaID;
                parameters[9].Value = p_strHjalririaID;

                parameters[10].Value = p_strHjalririaId;

                parameters[11].Value = strempno;
                parameters[12].Value = p_strArBeginDate;
                parameters[13].Value = p_strArEndDate;
                lngRes = restore.lngGetDataTableWithParameters(strMsg, out dtTolSource, parameters);
            }
            catch (Exception exc)
            {
                string strCode = exc.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccess = objLog.LogError(exc);
            }
            // Selects settled rows with flag_int 3, joining the employee through registeremp_chr.
            // The marker sequence is the same as in the first query, so the same fourteen bindings
            // apply.
            strMsg = @"select a.registerid_chr,a.registerdate_dat,a.registerno_chr,a.invno_chr,g.lastname_vchr as patientname,f.paytypename_vchr,c.lastname_vchr,e.deptname_vchr, 
                 (select payment_mny*discount_dec from t_opr_patientregdetail d  
                 where d.registerid_chr = a.registerid_chr and d.hjalririaid_chr = ?and d.chargeid_chr='001') as rcharge, 
                 (select payment_mny*discount_dec from t_opr_patientregdetail d  
                 where d.registerid_chr = a.registerid_chr and d.hjalririaid_chr = ?and d.chargeid_chr='002') as dcharge,  
                 (select payment_mny*discount_dec from t_opr_patientregdetail d  
                 where d.registerid_chr = a.registerid_chr and d.hjalririaid_chr = ?and d.chargeid_chr='003') as gcharge, 
                 (select payment_mny*discount_dec from t_opr_patientregdetail d  
                 where d.registerid_chr = a.registerid_chr and d.hjalririaid_chr = ?and d.chargeid_chr='004') as ccharge ,  
                 a.recorddate_dat 
                 from t_opr_patientregister a,t_bse_patientpaytype b,t_bse_employee c,t_bse_patient g,t_bse_patientpaytype f,t_bse_patientidx d,t_bse_deptdesc e  
                 where a.paytypeid_chr = b.paytypeid_chr  
                 and a.registeremp_chr = c.empid_chr(+)  
                 and a.patientid_chr = d.patientid_chr  
                  and a.diagdept_chr = e.deptid_chr  
                  and a.patientid_chr = g.patientid_chr  
                 and a.paytypeid_chr = f.paytypeid_chr  
                    and b.hjalririaid_chr = ?
                    and c.hjalririaid_chr = ?
                    and d.hjalririaid_chr = ?
                    and e.hjalririaid_chr = ?
                    and f.hjalririaid_chr = ?
                    and g.hjalririaid_chr = ? 
                 and a.hjalririaid_chr = ? 
                 and a.balanceemp_chr= ? 
                    {0}
                 and  a.flag_int=3  
                 and (a.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))";

            //如果是呼吸科：则不取有证挂号（挂号内容中不取证书）
            strWhere = "";

            if (p_blnIsNotContainsRegCert == true)
            {
                strWhere = " and a.isregcert_int <> 1 ";
            }

            strMsg = string.Format(strMsg, strWhere);
            
                try
                {
                    
                    // CreateDatabaseParameter hands back a fresh array through the out argument,
                    // replacing the one used by the first query.
                    restore.CreateDatabaseParameter(14, out parameters);
                    parameters[0].Value = p_strHjalririaID;
                    parameters[1].Value = p_strHjalririaID;
                    parameters[2].Value = p_strHjalririaID;
                    parameters[3].Value = p_strHjalririaID;
                    parameters[4].Value = p_strHjalririaID;
                    parameters[5].Value = p_strHjalririaID;
                    parameters[6].Value = p_strHjalririaID;
                    parameters[7].Value = p_strHjalririaID;
                    parameters[8].Value = p_strHjalririaID;
                    parameters[9].Value = p_strHjalririaID;

                    parameters[10].Value = p_strHjalririaId;

                    parameters[11].Value = strempno;
                    parameters[12].Value = p_strArBeginDate;
                    parameters[13].Value = p_strArEndDate;
                    lngRes = restore.lngGetDataTableWithParameters(strMsg, out dtRestoreDetail, parameters);
                }
                catch (Exception exc)
                {
                    string strCode = exc.Message;
                    clsLogText objLog = new clsLogText();
                    bool blnIsSuccess = objLog.LogError(exc);
                }

            // Same gate as in m_lngEndReport_Rep2. Without setting "1207" equal to "1",
            // p_dtbPayType stays null.
            if (restore.m_strGetSysSettingValue("1207", p_strHjalririaID) == "1")
            {
                // Has no flag_int condition, so every settled row of this employee in the window
                // counts toward its paytype_int total, flag 3 rows included.
                strMsg = @"select b.paytype_int, sum(b.payment_mny * b.discount_dec) as payment_mny
  from t_opr_patientregister a, t_opr_patientregdetail b
 where a.registerid_chr = b.registerid_chr
   and b.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
   and a.balanceemp_chr = ?
                    {0}
   and (a.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
 group by b.paytype_int";


                //如果是呼吸科：则不取有证挂号（挂号内容中不取证书）
                strWhere = "";

                if (p_blnIsNotContainsRegCert == true)
                {
                    strWhere = " and a.isregcert_int <> 1 ";
                }

                strMsg = string.Format(strMsg, strWhere);
                
                try
                {
                    parameters = null;
                    // Five parameters: detail-table id, a-table id, employee, begin, end.
                    restore.CreateDatabaseParameter(5, out parameters);
                    parameters[0].Value = p_strHjalririaID;
                    parameters[1].Value = p_strHjalririaId;
                    parameters[2].Value = strempno;
                    parameters[3].Value = p_strArBeginDate;
                    parameters[4].Value = p_strArEndDate;
                    lngRes = restore.lngGetDataTableWithParameters(strMsg, out p_dtbPayType, parameters);
                }
                catch (Exception exc)
                {
                    string strCode = exc.Message;
                    clsLogText objLog = new clsLogText();
                    bool blnIsSuccess = objLog.LogError(exc);
                }
            }

            if (restore != null)
            {
                restore.Dispose();
                restore = null;
            }

            // The result is the status of the last query that returned normally.
            return lngRes;
        }

        /// <summary>
        /// 获得过去挂号信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetHistorRegister(IPrincipal p_objPrincipal, string startDate, string endDate, 
            string checkMan, string strHjalririaId, out DataTable dt)
        {
            dt = null;
            // Without permission the method returns -1 and dt stays null.
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetHistorRegister");
            if (lngRes < 0)
            {
                return -1;
            }

            string strSQL = "";
            clsHRPTableService objSvc = new clsHRPTableService();
            #region SQL
            // Returns one row per distinct balance_dat recorded for this employee within the
            // window, oldest first.
            strSQL = @"select  distinct balance_dat
                          from t_opr_patientregister
                         where balanceemp_chr =?
                           and hjalririaid_chr=?
                           and balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')   
                         order by balance_dat";
            #endregion

            try
            {
                IDataParameter[] objPar = null;
                objSvc.CreateDatabaseParameter(4, out objPar);
                objPar[0].Value = checkMan;
                objPar[1].Value = strHjalririaId;
                // Appending the times makes the window cover whole days. For example, equal
                // startDate and endDate give 00:00:00 through 23:59:59 of that one day. Both
                // inputs must be yyyy-mm-dd strings so the joined text fits the mask.
                objPar[2].Value = startDate + " 00:00:00";
                objPar[3].Value = endDate + " 23:59:59";
                lngRes = objSvc.lngGetDataTableWithParameters(strSQL, out dt, objPar);
            }
            catch (Exception exc)
            {
                // Logged only. dt may remain null and lngRes keeps the privilege result.
                string strCode = exc.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccess = objLog.LogError(exc);
            }
            finally
            {
                objSvc.Dispose();
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 从T_OPR_RPTORDER获取代码为"REGISTER"的记录。增加Svc加对指定医院的支持。
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_tabReport"></param>
        /// <returns></returns>
         [AutoComplete]
        public long m_lngGetAllRptorder(string p_strHjalririaID, out DataTable p_tabReport)
        {
            p_tabReport = new DataTable();
            long l_lngRes = 0;
            // Lists departments with their order code from t_opr_rptorder, renamed shortno_chr and
            // sorted by it. The (+) marks the rptorder side as optional in the join. Both markers
            // take the same id.
            string l_strSQL = "SELECT a.deptid_chr, a.deptname_vchr, a.parentid,\r\n" +
                "       b.ordercode_vchr AS shortno_chr\r\n" +
                "  FROM t_bse_deptdesc a, t_opr_rptorder b\r\n" +
                " WHERE a.hjalririaid_chr = ?and b.hjalririaid_chr = ?and a.deptid_chr = b.deptid_chr(+) order by b.ordercode_vchr";

            clsHRPTableService objSvc = new clsHRPTableService();

            try
            {
                IDataParameter[] objPar = null;
                // Two parameters, both p_strHjalririaID, for the department table and the order
                // table in that order.
                objSvc.CreateDatabaseParameter(2, out objPar);
                objPar[0].Value = p_strHjalririaID;
                objPar[1].Value = p_strHjalririaID;
                l_lngRes = objSvc.lngGetDataTableWithParameters(l_strSQL, out p_tabReport, objPar);
            }
            catch (Exception exc)
            {
                // Logged only. The method returns 0 with whatever table the out parameter holds.
                clsLogText objLog = new clsLogText();
                bool blnIsSuccess = objLog.LogError(exc);
            }
            finally
            {
                objSvc.Dispose();
                objSvc = null;
            }
            return l_lngRes;
        }

         /// <summary>
         /// Totals unsettled registration charges per registering employee between two days, with
         /// no privilege check. strHjalririaId only picks which value filters the registration
         /// table.
         /// </summary>
         [AutoComplete]
         public long m_lngGetRegNoBalance(string strHjalririaId,
             string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtResult)
         {
             long l_lngResult = 0;
             p_dtResult = new DataTable();
          
             clsHRPTableService l_objService = new clsHRPTableService();
          
             try
             {
                 string l_strSQL = string.Empty;
                 IDataParameter[] l_arrPar = null;
                 // An empty string uses p_strHjalririaID for the registration table. A null string
                 // is not equal to "" and goes to the other branch, where binding null to =
                 // matches no row.
                 if (strHjalririaId == "")
                 {
                     // Keeps detail rows of registrations with neither a balance employee nor a
                     // balance date whose recorddate_dat falls in the window. It sums payment_mny
                     // * discount_dec grouped by the employee's last name, so two employees
                     // sharing a last name merge into one row.
                     l_strSQL = @"select c.lastname_vchr as empname, sum(b.payment_mny * b.discount_dec) as total
                              from t_opr_patientregister a, t_opr_patientregdetail b, t_bse_employee c
                             where a.registerid_chr = b.registerid_chr
                               and a.registeremp_chr = c.empid_chr(+)
                               and a.balanceemp_chr is null
                               and a.balance_dat is null
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and (a.recorddate_dat between ? and ?)
                             group by c.lastname_vchr";

                     l_objService.CreateDatabaseParameter(5, out l_arrPar);
                     l_arrPar[0].Value = p_strHjalririaID;
                     l_arrPar[1].Value = p_strHjalririaID;
                     l_arrPar[2].Value = p_strHjalririaID;
                     // The bounds are bound as DateTime values, not strings, so no Oracle mask
                     // applies. The range runs from midnight of the begin day to 23:59:59 of the
                     // end day. The conversion is inside the try block, so a bad date is logged
                     // and the method returns 0 with an empty table.
                     l_arrPar[3].Value = Convert.ToDateTime(p_strBeginDate + " 00:00:00");
                     l_arrPar[4].Value = Convert.ToDateTime(p_strEndDate + " 23:59:59");
                 }
                 else
                 {
                     // Same query text as the first branch. Only the first marker changes, taking
                     // strHjalririaId instead of p_strHjalririaID.
                     l_strSQL = @"select c.lastname_vchr as empname, sum(b.payment_mny * b.discount_dec) as total
                              from t_opr_patientregister a, t_opr_patientregdetail b, t_bse_employee c
                             where a.registerid_chr = b.registerid_chr
                               and a.registeremp_chr = c.empid_chr(+)
                               and a.balanceemp_chr is null
                               and a.balance_dat is null
                               and a.hjalririaid_chr=?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and (a.recorddate_dat between ? and ?)
                             group by c.lastname_vchr";

                     l_objService.CreateDatabaseParameter(5, out l_arrPar);
                     l_arrPar[0].Value = strHjalririaId;
                     l_arrPar[1].Value = p_strHjalririaID;
                     l_arrPar[2].Value = p_strHjalririaID;
                     l_arrPar[3].Value = Convert.ToDateTime(p_strBeginDate + " 00:00:00");
                     l_arrPar[4].Value = Convert.ToDateTime(p_strEndDate + " 23:59:59");
                 }
                 // Runs the branch's query. The status becomes the return value, while an
                 // exception leaves it at 0.
                 l_lngResult = l_objService.lngGetDataTableWithParameters(l_strSQL, out p_dtResult, l_arrPar);
                 l_objService.Dispose();
             }
             catch (Exception l_e)
             {
                 clsLogText l_objLog = new clsLogText();
                 l_objLog.LogError(l_e);
             }
             finally
             {
                 // Runs on every path, so the service is released even when the conversion or the
                 // query throws.
                 l_objService.Dispose();
                 l_objService = null;
             }
             // Returns 0 when an exception occurred before the query finished. Otherwise it
             // returns the query's status.
             return l_lngResult;
         }
    }

}
