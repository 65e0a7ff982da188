/*
 * Builds outpatient registration reports as DataTables returned through out parameters. Both
 * public methods first check the caller's privilege and return -1 with empty tables if it is
 * refused. m_lngHistoryReport runs two Oracle queries in turn on one clsHRPTableService. The first
 * selects registrations the cashier settled in the range that are not flagged 3, and the second
 * selects those flagged 3. The enmHjalriria value picks each query's SQL text and positional
 * parameter list. m_lngGetCheckMan lists the cashiers seen on one hjalriria's registrations, and
 * exceptions caught in the try blocks are logged through clsLogText and swallowed.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Pub.Utility;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;


namespace jalmeDor.Opd.Register.Svc
{
    public partial class clsRegister_SupportedSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 查询医生效绩报表
        /// </summary> 
        [AutoComplete]
        public long m_lngHistoryReport(IPrincipal p_objPrincipal, out DataTable dtTolSource, string p_strBeginDate, string p_strEndDate, string strempno, string strHjalririaId, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID, out DataTable dtRestoreDetail)
        {
            // Fills dtTolSource with the non-refunded registrations that cashier strempno settled
            // in the range, and dtRestoreDetail with the refunded ones. p_strHjalririaID binds the
            // detail and lookup table filters, and strHjalririaId binds only the register table
            // filter.
            long lngRes = 0;
            // Both outputs get empty tables before the privilege check, so a refused caller still
            // receives non-null tables and can read them without a null test.
            dtRestoreDetail = new DataTable();
            dtTolSource = new DataTable();
            // The privilege is checked against this fixed class and method pair. A negative result
            // ends the call with -1, before any service object is created or any SQL is built.
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOPDoctorPlanSvc", "m_lngEndReport");
            if (lngRes < 0)
            {
                return -1;
            }

            // One service instance carries both queries. It is disposed only in the finally after
            // the refund query, so the paid query's catch does not release it.
            clsHRPTableService s_objHRPSvc = new clsHRPTableService();
            DataTable collect = new DataTable();

            string s_strSQLCmd;
            // For the three listed values, each of the four fee columns also requires flag_int 1
            // or 4. For example, a row with flag_int 2 gets null rcharge and a value only in
            // regkangzhong here. Under the default query the same row carries its fee in both
            // rcharge and regkangzhong.
            switch (p_enmHjalriria)
            {
                case jalmeDor.Base.Global.Data.enmHjalriria.dorvitix:
                case jalmeDor.Base.Global.Data.enmHjalriria.norletec:
                case jalmeDor.Base.Global.Data.enmHjalriria.welteno:

                    // Each fee column is a scalar subquery, payment_mny times discount_dec, so a
                    // payment of 10 with discount 0.8 gives 8. No matching detail row gives null.
                    // More than one detail row for the same register, hjalriria and charge ID
                    // makes Oracle raise an error for the whole query. The c.hjalririaid_chr
                    // filter has no (+), so only rows whose diagnosing doctor has an employee row
                    // in that hjalriria survive. flag_int <> 3 also drops rows whose flag is null.
                    s_strSQLCmd = @"select a.registerid_chr,
                               a.registerdate_dat,
                               a.flag_int,
                               a.registerno_chr,
                               a.invno_chr,
                               g.lastname_vchr as patientname,
                               f.paytypename_vchr,
                               c.lastname_vchr,
                               e.deptname_vchr,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '001'
                                         and (a.flag_int = 1 or a.flag_int = 4)) as rcharge,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '002'
                                         and (a.flag_int = 1 or a.flag_int = 4)) as dcharge,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '003'
                                         and (a.flag_int = 1 or a.flag_int = 4)) as gcharge,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '004'
                                         and (a.flag_int = 1 or a.flag_int = 4)) as ccharge,
                               a.recorddate_dat,
                               to_char(a.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invodate,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '001'
                                   and a.flag_int = 2) as regkangzhong,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '002'
                                   and a.flag_int = 2) as diagkangzhong,
                               a.lastbalance_dat
                          from t_opr_patientregister a,
                               t_bse_patientpaytype  b,
                               t_bse_employee        c,
                               t_bse_patient         g,
                               t_bse_patientpaytype  f,
                               t_bse_patientidx      d,
                               t_bse_deptdesc        e
                         where a.paytypeid_chr = b.paytypeid_chr
                           and a.diagdoctor_chr = c.empid_chr(+)
                           and a.patientid_chr = d.patientid_chr
                           and a.diagdept_chr = e.deptid_chr
                           and a.patientid_chr = g.patientid_chr
                           and a.paytypeid_chr = f.paytypeid_chr
                           and flag_int <> 3
                            and b.hjalririaid_chr = ?
                            and c.hjalririaid_chr = ?
                            and d.hjalririaid_chr = ?
                            and e.hjalririaid_chr = ?
                            and f.hjalririaid_chr = ?
                            and g.hjalririaid_chr = ?
                           and a.balanceemp_chr = ?
                           and a.hjalririaid_chr=?
                           and (a.balance_dat between ? and ?)
                         order by a.invno_chr";
                    break;

                default:
                    // Same columns, joins and filters as the case above, except that the four fee
                    // subqueries have no flag_int condition. Any non-refunded row therefore shows
                    // its 001 to 004 charges whatever its flag.
                    s_strSQLCmd = @"select a.registerid_chr,
                               a.registerdate_dat,
                               a.flag_int,
                               a.registerno_chr,
                               a.invno_chr,
                               g.lastname_vchr as patientname,
                               f.paytypename_vchr,
                               c.lastname_vchr,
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
                               a.recorddate_dat,
                               to_char(a.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invodate,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                   and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '001'
                                   and a.flag_int = 2) as regkangzhong,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                   and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '002'
                                   and a.flag_int = 2) as diagkangzhong,
                               a.lastbalance_dat
                          from t_opr_patientregister a,
                               t_bse_patientpaytype  b,
                               t_bse_employee        c,
                               t_bse_patient         g,
                               t_bse_patientpaytype  f,
                               t_bse_patientidx      d,
                               t_bse_deptdesc        e
                         where a.paytypeid_chr = b.paytypeid_chr
                           and a.diagdoctor_chr = c.empid_chr(+)
                           and a.patientid_chr = d.patientid_chr
                           and a.diagdept_chr = e.deptid_chr
                           and a.patientid_chr = g.patientid_chr
                           and a.paytypeid_chr = f.paytypeid_chr
                           and flag_int <> 3
                            and b.hjalririaid_chr = ?
                            and c.hjalririaid_chr = ?
                            and d.hjalririaid_chr = ?
                            and e.hjalririaid_chr = ?
                            and f.hjalririaid_chr = ?
                            and g.hjalririaid_chr = ?
                           and a.balanceemp_chr = ?
                           and a.hjalririaid_chr=?
                           and (a.balance_dat between ? and ?)
                         order by a.invno_chr";
                    break;
            }


            // Declared outside the try so that the second switch can reuse the variable for the
            // refund query's parameters.
            System.Data.IDataParameter[] a_objSqlParameter = null;
            try
            {
                // Placeholders bind by position, so this count and the index order below must
                // follow the order of the ? marks in the text. The six marks in the fee subqueries
                // of the select list come first, then the six table hjalriria filters, then the
                // cashier, the register hjalriria and the two range ends. Both paid queries have
                // exactly sixteen.
                s_objHRPSvc.CreateDatabaseParameter(16, ref a_objSqlParameter);
                // Indexes 0 to 5 fill the six fee subqueries in select-list order, and 6 to 11
                // fill the b, c, d, e, f and g table filters. All twelve take p_strHjalririaID.
                a_objSqlParameter[0].Value = p_strHjalririaID;
                a_objSqlParameter[1].Value = p_strHjalririaID;
                a_objSqlParameter[2].Value = p_strHjalririaID;
                a_objSqlParameter[3].Value = p_strHjalririaID;
                a_objSqlParameter[4].Value = p_strHjalririaID;
                a_objSqlParameter[5].Value = p_strHjalririaID;
                a_objSqlParameter[6].Value = p_strHjalririaID;
                a_objSqlParameter[7].Value = p_strHjalririaID;
                a_objSqlParameter[8].Value = p_strHjalririaID;
                a_objSqlParameter[9].Value = p_strHjalririaID;
                a_objSqlParameter[10].Value = p_strHjalririaID;
                a_objSqlParameter[11].Value = p_strHjalririaID;
                // The cashier ID matches a.balanceemp_chr exactly. strHjalririaId, not
                // p_strHjalririaID, filters the register table itself.
                a_objSqlParameter[12].Value = strempno;
                a_objSqlParameter[13].Value = strHjalririaId;
                // Convert.ToDateTime parses with the current culture, and a null string becomes
                // DateTime.MinValue. BETWEEN is inclusive, so an end string with no time part
                // parses to midnight, and balances later on that day fall outside the range.
                a_objSqlParameter[14].Value = Convert.ToDateTime(p_strBeginDate);
                a_objSqlParameter[15].Value = Convert.ToDateTime(p_strEndDate);
                // dtTolSource keeps rows in invoice-number order. The code returned here is
                // overwritten by the refund query, so the caller never sees it.
                lngRes = s_objHRPSvc.lngGetDataTableWithParameters(s_strSQLCmd, ref dtTolSource, a_objSqlParameter);
            }
            catch (Exception objEx)
            {
                // A failure in binding or in the paid query is only logged. dtTolSource is left as
                // the call left it, possibly the empty table from the start, and the refund query
                // still runs.
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            // The refund query uses the same enum grouping as the paid query, so the two tables
            // come from matching variants.
            switch (p_enmHjalriria)
            {
                case jalmeDor.Base.Global.Data.enmHjalriria.dorvitix:
                case jalmeDor.Base.Global.Data.enmHjalriria.norletec:
                case jalmeDor.Base.Global.Data.enmHjalriria.welteno:
                    // Selects only flag_int 3 rows, with no ORDER BY, so row order is whatever
                    // Oracle returns. The employee join uses registeremp_chr here instead of the
                    // diagnosing doctor. Fees are split on reserveid_chr: the four plain columns
                    // hold rows with no reserve ID, while rcharge_kz and dcharge_kz hold charges
                    // 001 and 002 of rows that have one. The table also lacks flag_int, invodate
                    // and lastbalance_dat, which the paid query returns.
                    s_strSQLCmd = @"select a.registerid_chr,
                               a.registerdate_dat,
                               a.registerno_chr,
                               a.invno_chr,
                               g.lastname_vchr as patientname,
                               f.paytypename_vchr,
                               c.lastname_vchr,
                               e.deptname_vchr,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                   and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '001'
                                   and a.reserveid_chr is null) as rcharge,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                   and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '002'
                                   and a.reserveid_chr is null) as dcharge,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                   and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '003'
                                   and a.reserveid_chr is null) as gcharge,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                   and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '004'
                                   and a.reserveid_chr is null) as ccharge,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                   and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '001'
                                   and a.reserveid_chr is not null) as rcharge_kz,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                   and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '002'
                                   and a.reserveid_chr is not null) as dcharge_kz,
                               a.recorddate_dat
                          from t_opr_patientregister a,
                               t_bse_patientpaytype  b,
                               t_bse_employee        c,
                               t_bse_patient         g,
                               t_bse_patientpaytype  f,
                               t_bse_patientidx      d,
                               t_bse_deptdesc        e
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
                           and a.balanceemp_chr = ?
                           and a.flag_int = 3
                           and a.hjalririaid_chr=?
                           and (a.balance_dat between ? and ?)";

                    // The paid query's array is dropped and a new one requested, because the two
                    // refund variants need different lengths.
                    a_objSqlParameter = null;
                    s_objHRPSvc.CreateDatabaseParameter(16, ref a_objSqlParameter);
                    // Layout matches the paid binding. Indexes 0 to 3 fill the four fee subqueries
                    // that require a null reserve ID, 4 and 5 fill the two _kz subqueries, and 6
                    // to 11 fill the table filters.
                    a_objSqlParameter[0].Value = p_strHjalririaID;
                    a_objSqlParameter[1].Value = p_strHjalririaID;
                    a_objSqlParameter[2].Value = p_strHjalririaID;
                    a_objSqlParameter[3].Value = p_strHjalririaID;
                    a_objSqlParameter[4].Value = p_strHjalririaID;
                    a_objSqlParameter[5].Value = p_strHjalririaID;
                    a_objSqlParameter[6].Value = p_strHjalririaID;
                    a_objSqlParameter[7].Value = p_strHjalririaID;
                    a_objSqlParameter[8].Value = p_strHjalririaID;
                    a_objSqlParameter[9].Value = p_strHjalririaID;
                    a_objSqlParameter[10].Value = p_strHjalririaID;
                    a_objSqlParameter[11].Value = p_strHjalririaID;
                    a_objSqlParameter[12].Value = strempno;
                    a_objSqlParameter[13].Value = strHjalririaId;
                    // These conversions sit outside any try. A date string that Convert.ToDateTime
                    // rejects therefore reaches the caller as an exception, after the paid query's
                    // catch has already logged the same failure.
                    a_objSqlParameter[14].Value = Convert.ToDateTime(p_strBeginDate);
                    a_objSqlParameter[15].Value = Convert.ToDateTime(p_strEndDate);

                    break;
                default:

                    // Without the reserveid_chr split, fees of reserved and unreserved
                    // registrations land in the same four columns, and no _kz columns exist.
                    // Callers reading dtRestoreDetail must expect its column set to depend on
                    // p_enmHjalriria.
                    s_strSQLCmd = @"select a.registerid_chr,
                               a.registerdate_dat,
                               a.registerno_chr,
                               a.invno_chr,
                               g.lastname_vchr as patientname,
                               f.paytypename_vchr,
                               c.lastname_vchr,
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
                               t_bse_patientpaytype  b,
                               t_bse_employee        c,
                               t_bse_patient         g,
                               t_bse_patientpaytype  f,
                               t_bse_patientidx      d,
                               t_bse_deptdesc        e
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
                           and a.balanceemp_chr = ?
                           and a.flag_int = 3
                           and a.hjalririaid_chr=?
                           and (a.balance_dat between ? and ?)";

                    a_objSqlParameter = null;
                    // The default refund query has only four fee subqueries, so it takes fourteen
                    // values: ten hjalriria IDs, then the cashier, the register hjalriria and the
                    // range ends. Adding or removing a subquery shifts every later index.
                    s_objHRPSvc.CreateDatabaseParameter(14, ref a_objSqlParameter);
                    a_objSqlParameter[0].Value = p_strHjalririaID;
                    a_objSqlParameter[1].Value = p_strHjalririaID;
                    a_objSqlParameter[2].Value = p_strHjalririaID;
                    a_objSqlParameter[3].Value = p_strHjalririaID;
                    a_objSqlParameter[4].Value = p_strHjalririaID;
                    a_objSqlParameter[5].Value = p_strHjalririaID;
                    a_objSqlParameter[6].Value = p_strHjalririaID;
                    a_objSqlParameter[7].Value = p_strHjalririaID;
                    a_objSqlParameter[8].Value = p_strHjalririaID;
                    a_objSqlParameter[9].Value = p_strHjalririaID;
                    a_objSqlParameter[10].Value = strempno;
                    a_objSqlParameter[11].Value = strHjalririaId;
                    a_objSqlParameter[12].Value = Convert.ToDateTime(p_strBeginDate);
                    a_objSqlParameter[13].Value = Convert.ToDateTime(p_strEndDate);

                    break;
            }
            try
            {
                // Fills dtRestoreDetail, and its return code becomes the method's result.
                lngRes = s_objHRPSvc.lngGetDataTableWithParameters(s_strSQLCmd, ref dtRestoreDetail, a_objSqlParameter);
            }
            catch (Exception objEx)
            {
                // Logged and swallowed like the paid query's failure, so lngRes keeps its last
                // value and the refund table may stay empty.
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {

                // Runs whether the refund query succeeded or threw, so the service is released on
                // both paths from this try.
                s_objHRPSvc.Dispose();
                s_objHRPSvc = null;

            }
            // Reflects the refund query, or the earlier value if that query threw. The only -1
            // this method returns itself is the privilege refusal.
            return lngRes;
        }

        /// <summary>
        /// Returns the distinct cashier ID and name pairs for one hjalriria, for use as a cashier
        /// pick list. AutoComplete makes the EnterpriseServices context vote to commit when the
        /// method returns normally and to abort when it throws.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckMan(IPrincipal p_objPrincipal, string strHjalririaId, out DataTable dtCheckMan)
        {
            // Set before the privilege check so that a refused call still hands back an empty,
            // non-null table.
            dtCheckMan = new DataTable();
            // The check uses its own class and method pair, separate from the report's pair, so a
            // caller may be allowed one method and not the other.
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetCheckMan");
            if (lngRes < 0)
            {
                return -1;
            }


            // The inner join to t_bse_employee drops cashier IDs that have no employee row.
            // Employee rows are not filtered by hjalriria, so an ID whose rows carry different
            // names appears once per name despite DISTINCT.
            string s_strSQLCmd = @" select distinct a.balanceemp_chr, b.lastname_vchr
                                  from t_opr_patientregister a, t_bse_employee b
                                 where a.balanceemp_chr = b.empid_chr
                                   and a.balanceemp_chr is not null
                                   and a.hjalririaid_chr=?";

            clsHRPTableService s_objHRPSvc = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] a_objSqlParameter = null;
                s_objHRPSvc.CreateDatabaseParameter(1, ref a_objSqlParameter);
                // The single placeholder binds the register table's hjalriria. The employee table
                // takes no parameter.
                a_objSqlParameter[0].Value = strHjalririaId;
                // The query has no ORDER BY, so the order of cashier rows is left to the database.
                lngRes = s_objHRPSvc.lngGetDataTableWithParameters(s_strSQLCmd, ref dtCheckMan, a_objSqlParameter);
            }
            catch (Exception objEx)
            {
                // Failures are logged and swallowed. lngRes then keeps the privilege check's
                // non-negative value, and dtCheckMan may be empty.
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {

                // Disposed in finally so the service is released whether or not the query threw.
                s_objHRPSvc.Dispose();
                s_objHRPSvc = null;

            }
            // Returns the data layer's code on success, or -1 when the privilege check refused the
            // call.
            return lngRes;
        }
    }
}
