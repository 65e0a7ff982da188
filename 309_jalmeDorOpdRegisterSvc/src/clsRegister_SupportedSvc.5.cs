/*
 * Gathers the data for a registration clerk's day-end settlement. It runs a privilege check, then
 * two Oracle queries over register rows that are still unbalanced (balance_dat null) up to a
 * cut-off time. The first query fills dtTolSource with rows the clerk registered or returned. The
 * second fills dtRestoreDetail with rows in state 3 that the clerk returned. Both queries run
 * through one clsHRPTableService instance, which is disposed after the second query, and
 * p_enmHjalriria picks an extended or a plain form of each query, which changes the columns of
 * both tables. Query exceptions are logged, not thrown, and show up only in the return code.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;
using jalmeDor.Opd.Base.Svc;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Svc
{
    public partial class clsRegister_SupportedSvc : clsMiddleTierBase
    {
        /// <summary>
        /// With AutoComplete, COM+ completes the transaction context when the method returns and
        /// aborts it when an exception escapes. Both query calls catch their exceptions, so a
        /// failed query still ends in a normal return and the context is completed; only the -1
        /// return value tells the caller that the first query failed.
        /// </summary>
        [AutoComplete()]
        /// <summary>
        /// 挂号员日结
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtTolSource">未日结的挂号及退费记录</param>
        /// <param name="date"></param>
        /// <param name="strempno"></param>
        /// <param name="strHjalririaId"></param>
        /// <param name="p_enmHjalriria"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtRestoreDetail">未日结的退号记录</param>
        /// <returns></returns>
        public long m_lngEndReport(IPrincipal p_objPrincipal, out DataTable dtTolSource, string date, string strempno, string strHjalririaId, enmHjalriria p_enmHjalriria, string p_strHjalririaID,out DataTable dtRestoreDetail)
        {
            // Holds the privilege-check result first, then the result of each query call that
            // completes. Whatever value is left here at the end is returned, unless the first
            // query threw.
            long lngRes = 0;
            // Set only in the first catch block. It lets the cancelled-row query still run while
            // making sure the caller gets -1 at the end.
            bool blnFirstFailed = false;
            // Both out tables are assigned before the privilege check because C# requires every
            // out parameter to be set on every return path, including the early return of -1. A
            // refused caller therefore gets two empty tables rather than null.
            dtRestoreDetail = new DataTable();
            dtTolSource = new DataTable();

            // The check is keyed by the class-name string and the method name passed here. Any
            // negative result ends the call before a service object is created or any SQL runs.
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOPDoctorPlanSvc", "m_lngEndReport");

            if (lngRes < 0) return -1;
           
            // One instance serves both queries. It is disposed in the finally block after the
            // second query, so it must stay alive across the first try/catch.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Filled by CreateDatabaseParameter through ref. Its length must equal the number of ?
            // marks in whichever query text is chosen below, and the counts are 19, 17, 15 or 13.
            IDataParameter[] parRA = null;
            string strSql = string.Empty;
            // Only these three clinics get the extended query. It adds lastbalance_dat and fills
            // charges by flag_int. Every other clinic falls to default, so the columns of
            // dtTolSource depend on p_enmHjalriria.
            switch (p_enmHjalriria)
            {
                case enmHjalriria.belletor:
                case enmHjalriria.gartatec:
                case enmHjalriria.dravibex:
                    // The ? placeholders are positional, so parRA must list its values in the
                    // order the marks appear in this text. Inside the outer parentheses AND binds
                    // tighter than OR. A row qualifies when the clerk registered it by the cut-off
                    // with flag_int at most 2, or returned it by the cut-off with flag_int 4. In
                    // both cases balance_dat must still be null. The four charge columns are
                    // filled only for flag_int 1 or 4, and the two kangzhong columns only for
                    // flag_int 2. Each is payment_mny * discount_dec, for example 10.00 * 0.8 =
                    // 8.00. A charge with no detail row comes back null. If a scalar subquery
                    // matches more than one detail row, Oracle fails the whole statement.
                    // lastbalance_dat is the latest balance_dat in the whole register table for
                    // the employee and hjalriria given to that subquery, so it is the same on every
                    // row.
                    strSql = @"select a.registerid_chr, a.registerdate_dat, a.flag_int, a.registerno_chr,
                                     a.invno_chr, g.lastname_vchr as patientname, f.paytypename_vchr,
                                     c.lastname_vchr, e.deptname_vchr,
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
                                     (select max(a.balance_dat)
                                        from t_opr_patientregister a
                                       where a.hjalririaid_chr = ? and a.balanceemp_chr = ?) as lastbalance_dat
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
                                 and (       a.registeremp_chr = ?
                                         and a.registerdate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                         and a.flag_int <= 2
                                      or     a.returnemp_chr = ?
                                         and a.returndate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                         and a.flag_int = 4
                                     )
                                 and a.balance_dat is null
                                 and b.hjalririaid_chr = ?
                                 and c.hjalririaid_chr = ?
                                 and d.hjalririaid_chr = ?
                                 and e.hjalririaid_chr = ?
                                 and f.hjalririaid_chr = ?
                                 and g.hjalririaid_chr = ?
                                 and a.hjalririaid_chr=?";
                    // There are 19 values for the extended query. Indexes 0–5 feed the six charge
                    // subqueries in column order.
                    objHRPSvc.CreateDatabaseParameter(19, ref parRA);
                    parRA[0].Value = p_strHjalririaID;
                    parRA[1].Value = p_strHjalririaID;
                    parRA[2].Value = p_strHjalririaID;
                    parRA[3].Value = p_strHjalririaID;
                    parRA[4].Value = p_strHjalririaID;
                    parRA[5].Value = p_strHjalririaID;
                    // Indexes 6 and 7 feed the lastbalance_dat subquery: the hjalriria value and
                    // the balancing employee. The balancing employee is the same strempno used for
                    // the clerk filters, so the column gives the latest balance_dat recorded
                    // against this clerk.
                    parRA[6].Value = p_strHjalririaID;
                    parRA[7].Value = strempno;
                    // Indexes 8 to 11 fill the register-or-return block in text order: registering
                    // clerk, cut-off, returning clerk, cut-off. The date string must be in the
                    // yyyy-mm-dd hh24:mi:ss form that to_date expects, or Oracle rejects the
                    // statement and the catch below only logs it.
                    parRA[8].Value = strempno;
                    parRA[9].Value = date;
                    parRA[10].Value = strempno;
                    parRA[11].Value = date;
                    // Indexes 12 to 17 match the hjalriria filters on b, c, d, e, f and g, in that
                    // order.
                    parRA[12].Value = p_strHjalririaID;
                    parRA[13].Value = p_strHjalririaID;
                    parRA[14].Value = p_strHjalririaID;
                    parRA[15].Value = p_strHjalririaID;
                    parRA[16].Value = p_strHjalririaID;
                    parRA[17].Value = p_strHjalririaID;
                    // The last placeholder filters the register table itself and takes
                    // strHjalririaId. Every other hjalriria filter takes p_strHjalririaID, and the
                    // two arguments may differ.
                    parRA[18].Value = strHjalririaId;
                    break;
                // Here rcharge to ccharge have no flag_int condition, so any row with a matching
                // detail row gets an amount. For a flag_int 2 row whose '001' detail has
                // payment_mny 10.00 and discount_dec 0.8, rcharge and regkangzhong both come back
                // 8.00. The extended form returns rcharge null and regkangzhong 8.00 for the same
                // row. This form has no lastbalance_dat column.
                default:
                    strSql = @"select a.registerid_chr, a.registerdate_dat, a.flag_int, a.registerno_chr,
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
                                     a.recorddate_dat,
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
                                        and a.flag_int = 2) as diagkangzhong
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
                                 and (       a.registeremp_chr = ?
                                         and a.registerdate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                         and a.flag_int <= 2
                                      or     a.returnemp_chr = ?
                                         and a.returndate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                         and a.flag_int = 4
                                     )
                                 and a.balance_dat is null
                                 and b.hjalririaid_chr = ?
                                 and c.hjalririaid_chr = ?
                                 and d.hjalririaid_chr = ?
                                 and e.hjalririaid_chr = ?
                                 and f.hjalririaid_chr = ?
                                 and g.hjalririaid_chr = ?
                                 and a.hjalririaid_chr=?";
                    // The 17 values map as follows: 0 to 5 go to the six charge subqueries, 6 is
                    // the registering clerk, 7 the cut-off, 8 the returning clerk, 9 the cut-off,
                    // 10 to 15 the b, c, d, e, f and g filters, and 16 the register table's own
                    // filter.
                    objHRPSvc.CreateDatabaseParameter(17, ref parRA);
                    parRA[0].Value = p_strHjalririaID;
                    parRA[1].Value = p_strHjalririaID;
                    parRA[2].Value = p_strHjalririaID;
                    parRA[3].Value = p_strHjalririaID;
                    parRA[4].Value = p_strHjalririaID;
                    parRA[5].Value = p_strHjalririaID;
                    parRA[6].Value = strempno;
                    parRA[7].Value = date;
                    parRA[8].Value = strempno;
                    parRA[9].Value = date;
                    parRA[10].Value = p_strHjalririaID;
                    parRA[11].Value = p_strHjalririaID;
                    parRA[12].Value = p_strHjalririaID;
                    parRA[13].Value = p_strHjalririaID;
                    parRA[14].Value = p_strHjalririaID;
                    parRA[15].Value = p_strHjalririaID;
                    // As in the extended case, only the register table's own hjalriria filter
                    // takes strHjalririaId.
                    parRA[16].Value = strHjalririaId; break;
            }

            try
            {
                // An exception here is logged and not rethrown. The failure is remembered and -1
                // is returned at the end, dtTolSource holds whatever the call left in it, and the
                // cancelled-registration query below still runs.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtTolSource, parRA);
            }
            catch (Exception objEx)
            {
                // lngRes is not touched on this path and still holds the privilege-check value
                // until the second query overwrites it. The flag is what forces the final -1.
                blnFirstFailed = true;
                string s = objEx.Message;
                clsLogText Log = new clsLogText();
                bool bloadLobtxt = Log.LogError(objEx);
            }

            // The second query keeps the same three-clinic split. It selects rows with flag_int 3
            // that this clerk returned by the cut-off and that are still unbalanced. Neither form
            // selects flag_int, because every row it returns has the value 3.
            switch (p_enmHjalriria)
            {
                case enmHjalriria.belletor:
                case enmHjalriria.gartatec:
                case enmHjalriria.dravibex:
                    // The charges are split on reserveid_chr. Rows with it null fill rcharge to
                    // ccharge, and rows with it set fill only rcharge_kz and dcharge_kz, with
                    // gcharge and ccharge null. For example, a reserved row with a '001' detail of
                    // 10.00 * 1 gives rcharge null and rcharge_kz 10.00. Table c is joined on
                    // registeremp_chr here, so lastname_vchr names the registering employee,
                    // unlike the first query, where c is joined on diagdoctor_chr.
                    strSql = @"select a.registerid_chr, a.registerdate_dat, a.registerno_chr, a.invno_chr,
                              g.lastname_vchr as patientname, f.paytypename_vchr, c.lastname_vchr,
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
                          and a.returnemp_chr = ?
                          and a.balance_dat is null
                          and a.flag_int = 3
                          and a.returndate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                            and b.hjalririaid_chr = ?
                            and c.hjalririaid_chr = ?
                            and d.hjalririaid_chr = ?
                            and e.hjalririaid_chr = ?
                            and f.hjalririaid_chr = ?
                            and g.hjalririaid_chr = ?
                          and a.hjalririaid_chr=?";
                    // The first query's array is dropped before CreateDatabaseParameter is called
                    // again for this text's 15 marks. Indexes 0 to 5 go to the charge subqueries,
                    // 6 is the returning clerk, 7 the cut-off, 8 to 13 the b, c, d, e, f and g
                    // filters, and 14 the register table's own filter.
                    parRA = null;
                    objHRPSvc.CreateDatabaseParameter(15, ref parRA);

                    parRA[0].Value = p_strHjalririaID;
                    parRA[1].Value = p_strHjalririaID;
                    parRA[2].Value = p_strHjalririaID;
                    parRA[3].Value = p_strHjalririaID;
                    parRA[4].Value = p_strHjalririaID;
                    parRA[5].Value = p_strHjalririaID;
                    parRA[6].Value = strempno;
                    parRA[7].Value = date;
                    parRA[8].Value = p_strHjalririaID;
                    parRA[9].Value = p_strHjalririaID;
                    parRA[10].Value = p_strHjalririaID;
                    parRA[11].Value = p_strHjalririaID;
                    parRA[12].Value = p_strHjalririaID;
                    parRA[13].Value = p_strHjalririaID;
                    parRA[14].Value = strHjalririaId;
                    break;
                default:
                    // The plain form returns the four charge columns whatever reserveid_chr holds
                    // and has no _kz columns. Code that reads rcharge_kz or dcharge_kz from
                    // dtRestoreDetail must therefore only do so for the three clinics handled
                    // above.
                    strSql = @"select a.registerid_chr, a.registerdate_dat, a.registerno_chr, a.invno_chr,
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
                          and a.returnemp_chr = ?
                          and a.balance_dat is null
                          and a.flag_int = 3
                          and a.returndate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                            and b.hjalririaid_chr = ?
                            and c.hjalririaid_chr = ?
                            and d.hjalririaid_chr = ?
                            and e.hjalririaid_chr = ?
                            and f.hjalririaid_chr = ?
                            and g.hjalririaid_chr = ?
                          and a.hjalririaid_chr=?";
                    parRA = null;
                    // The 13 values map as follows: 0 to 3 go to the four charge subqueries, 4 is
                    // the returning clerk, 5 the cut-off, 6 to 11 the b, c, d, e, f and g filters,
                    // and 12 the register table's own filter.
                    objHRPSvc.CreateDatabaseParameter(13, ref parRA);

                    parRA[0].Value = p_strHjalririaID;
                    parRA[1].Value = p_strHjalririaID;
                    parRA[2].Value = p_strHjalririaID;
                    parRA[3].Value = p_strHjalririaID;
                    parRA[4].Value = strempno;
                    parRA[5].Value = date;
                    parRA[6].Value = p_strHjalririaID;
                    parRA[7].Value = p_strHjalririaID;
                    parRA[8].Value = p_strHjalririaID;
                    parRA[9].Value = p_strHjalririaID;
                    parRA[10].Value = p_strHjalririaID;
                    parRA[11].Value = p_strHjalririaID;
                    parRA[12].Value = strHjalririaId; break;
            }

            try
            {
                // This query runs even when the first one failed. Its result replaces lngRes and
                // becomes the return value whenever the first query did not throw.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtRestoreDetail, parRA);
            }
            catch (Exception objEx)
            {
                // When this query throws, lngRes is not overwritten. It keeps the first query's
                // result, or the privilege-check value if the first query also threw, and
                // dtRestoreDetail holds whatever the call left in it.
                string s = objEx.Message;
                clsLogText Log = new clsLogText();
                bool bloadLobtxt = Log.LogError(objEx);
            }
            finally
            {
                // Runs whether or not the second query threw. The instance is no longer needed
                // after this point, because both queries have already run.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            // This is the result of the second query, or -1 if the first query threw.
            return blnFirstFailed ? -1 : lngRes;
        }

    }

}
