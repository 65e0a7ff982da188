/*
 * Reads one cashier's outpatient charges back from the database as DataTables. Each method checks
 * the caller's privilege through m_lngCheckCallPrivilege and returns -1 before touching the
 * database if the check fails. Each query is built as SQL with positional ? marks, gets a
 * parameter array from clsHRPTableService.CreateDatabaseParameter filled in the same order, and
 * runs through lngGetDataTableWithParameters. The first overload returns pay types, fee lines,
 * payments and receipts for one settlement time. The second overload does the same for one time
 * with fees grouped by report, or folds a date range into fixed payment summary rows. The third
 * lists invoices settled at one time by one cashier, and failures are logged through clsLogText
 * instead of thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Linq;
using System.Collections.Generic;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Register.Svc
{
    public partial class clsRegister_SupportedSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Fetches four tables for one settlement, matched by its exact recdate_dat and cashier
        /// BALANCEEMP. dtPayType holds the hjalriria's charge item types with flag 1. dtRecipesumde
        /// holds fee lines per charge, dtCheckOut holds payment rows and dtRecipeinv holds charge
        /// rows joined to their invoices. AutoComplete lets COM+ complete the context when the
        /// method returns without throwing, and the catch blocks here keep exceptions from reaching
        /// it.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeAndCheckOutDatahistory(IPrincipal p_objPrincipal, string p_strHjalririaId,
                          string strDate, string BALANCEEMP, out DataTable dtPayType,out DataTable dtRecipesumde,
                          out DataTable dtCheckOut, out DataTable dtRecipeinv)
        {
            // Every out table starts as null, so any query that fails or never runs leaves its
            // table null for the caller.
            dtPayType = null;
            dtCheckOut = null;
            dtRecipesumde = null;
            dtRecipeinv = null;
            Int64 lngRes = 0;
            // The privilege is checked under the name m_lngGetPayTypeAndCheckOutData. A negative
            // result returns -1 before the service object is created.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPayTypeAndCheckOutData");
            if (lngRes < 0)
            {
                return -1;
            }
            // A single service object serves all four queries and is disposed only in the finally
            // block of the second try.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Only item types with flag_int '1' are returned, ordered by SORTCODE_INT so the
            // caller sees them in configured order.
            string strSql = @"SELECT typeid_chr, typename_vchr, flag_int, usercode_chr,
                                       sortcode_int, govtopcharge_mny, emrcat_vchr
                                  FROM t_bse_chargeitemextype  Where hjalririaid_chr = ? and flag_int='1' order by SORTCODE_INT";
            // This query has its own try, so a failure here is logged and the three settlement
            // queries below still run, with dtPayType left null.
            try
            {
                IDataParameter[] p_objParameter = null;
                // The array holds one parameter per ? mark, and values bind by position, so index
                // 0 fills the first ? in the SQL text.
                objHRPSvc.CreateDatabaseParameter(1, out p_objParameter);
                p_objParameter[0].Value = p_strHjalririaId;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtPayType, p_objParameter);
            }
            catch (Exception objEx)
            {
                // The message is only kept locally; the error goes to the log and lngRes keeps its
                // earlier value.
                string strErrMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool bolLog = objLogText.LogError(objEx);
            }

            // The next three queries share one try, so an exception in one skips the rest and
            // leaves their tables null.
            try
            {
                //收费明细
                strSql = @"select  a.chargeno_chr, b.itemcatid_chr, b.tolfee_mny
                            from t_opr_charge a, t_opr_outpatientrecipesumde b
                            where a.chargeno_chr = b.chargeno_chr
                              and a.recflag_int = 1
                              and a.recdate_dat = to_date (?, 'yyyy-mm-dd HH24:mi:ss')
                              and a.recemp_chr = ?
                              and b.hjalririaid_chr = ?
                              and a.hjalririaid_chr = ?
                         order by a.chargeno_chr";
                // The date string is read with to_date in 'yyyy-mm-dd HH24:mi:ss' form and
                // compared with equality, so it must match the stored recdate_dat to the second.
                IDataParameter[] p_objParameter = null;
                objHRPSvc.CreateDatabaseParameter(4, out p_objParameter);
                p_objParameter[0].Value = strDate;
                p_objParameter[1].Value = BALANCEEMP;
                p_objParameter[2].Value = p_strHjalririaId;
                // Two hjalriria values are needed because both table b and table a are filtered by
                // hjalriria.
                p_objParameter[3].Value = p_strHjalririaId;
                // Rows are ordered by chargeno_chr, so all fee lines of one charge are adjacent in
                // dtRecipesumde.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtRecipesumde, p_objParameter);

                //结算方式

                strSql = @"select a.chargeno_chr, a.paytypeid_chr, a.totalsum_mny, a.sbsum_mny,
                                  a.acctsum_mny, a.operemp_chr as opremp_chr,
                                  a.operdate_dat as recorddate_dat, a.type_int, a.status_int, b.internalflag_int,
                                  c.paytype_int, (c.paysum_mny - c.refusum_mny) as sbmoney
                             from t_opr_charge a, t_bse_patientpaytype b, t_opr_payment c
                            where a.paytypeid_chr = b.paytypeid_chr(+)
                              and a.chargeno_chr = c.chargeno_vchr
                              and a.recflag_int = 1
                              and a.recdate_dat = to_date (?, 'yyyy-mm-dd HH24:mi:ss')
                              and a.recemp_chr = ?
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                              and c.hjalririaid_chr = ?
                         order by a.chargeno_chr";
                // The array is rebuilt because this query has five ? marks: date, cashier, then
                // hjalriria for tables a, b and c.
                p_objParameter = null;
                objHRPSvc.CreateDatabaseParameter(5, out p_objParameter);
                p_objParameter[0].Value = strDate;
                p_objParameter[1].Value = BALANCEEMP;
                p_objParameter[2].Value = p_strHjalririaId;
                p_objParameter[3].Value = p_strHjalririaId;
                p_objParameter[4].Value = p_strHjalririaId;
                // sbmoney is each payment's amount minus its refunded amount. A charge paid in two
                // parts yields two rows here, both carrying the charge's own totals.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtCheckOut, p_objParameter);

                //收据
                strSql = @"select a.chargeno_chr, a.chargeno_chr, a.patientid_chr, a.paytypeid_chr,
                                  a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.hjalririaacctsum_mny,
                                  a.operemp_chr, a.operdate_dat, a.recflag_int, a.recemp_chr,
                                  a.recdate_dat, a.type_int, a.status_int, a.doctorid_chr,
                                  a.deptid_chr, a.groupid_chr, a.note_vchr, b.invoiceno_vchr
                             from t_opr_charge a, t_opr_chargedefinv b
                            where a.chargeno_chr = b.chargeno_chr     
                              and a.recflag_int = 1     
                              and a.recdate_dat = to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                              and a.recemp_chr = ?
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                         order by a.chargeno_chr";
                // Four values again: date, cashier, then hjalriria for the charge table and for
                // the invoice link table.
                p_objParameter = null;
                objHRPSvc.CreateDatabaseParameter(4, out p_objParameter);
                p_objParameter[0].Value = strDate;
                p_objParameter[1].Value = BALANCEEMP;
                p_objParameter[2].Value = p_strHjalririaId;
                p_objParameter[3].Value = p_strHjalririaId;
                // Each charge gets one row per linked invoice number, ordered by chargeno_chr.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtRecipeinv, p_objParameter);
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool bolLog = objLogText.LogError(objEx);
            }
            finally
            {
                // Disposal sits in finally, so the service is released whether the queries succeed
                // or throw.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // The catch blocks do not change lngRes, so a logged failure still returns the value
            // of the last query that completed.
            return lngRes;
        }

        /// <summary>
        /// Overload driven by a report definition. RptID picks the report's item groups. RptType 0
        /// reads one settlement at strDateArr[0]; any other value covers the range strDateArr[0] to
        /// strDateArr[1]. p_strHjalririaNo only changes which summary rows are returned. Any
        /// exception makes it return -1.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeAndCheckOutDatahistory(IPrincipal p_objPrincipal, string p_strHjalririaId,
                string RptID,int RptType, string[] strDateArr, string BALANCEEMP,
                out DataTable dtRecipesumde, out DataTable dtCheckOut, 
                out DataTable dtRecipeinv,String p_strHjalririaNo)
        {
            // Hjalriria number "00003" switches the range summary to its own set of payment rows;
            // see the Rows.Add calls at the end.
            bool bolSaJi = p_strHjalririaNo == "00003" ? true : false;

            // This overload has no pay type table; the three outs stay null until their queries
            // assign them.
            dtCheckOut = null;
            dtRecipesumde = null;
            dtRecipeinv = null;
            Int64 lngRes = 0;
            // The privilege is checked under this method's own name, unlike the first overload.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPayTypeAndCheckOutDatahistory");
            if (lngRes < 0)
            {
                return -1;
            }
            // Every query of both branches runs through this single service object.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            string strSql = "";
            try
            {
                // Only strDateArr[0] is read in this branch, and the date is matched exactly as in
                // the first overload.
                if (RptType == 0)
                {
                    //收费明细
                    strSql = @"select a.groupname_chr as typename_vchr, sum(c.tolfee) as tolfee
                                 from t_aid_rpt_gop_def a,
                                      t_aid_rpt_gop_rla b,
                                      (select f.itemcatid_chr, sum(f.tolfee_mny) as tolfee
                                         from t_opr_charge d, t_opr_outpatientrecipesumde f
                                        where d.chargeno_chr = f.chargeno_chr
                                          and f.hjalririaid_chr = ?
                                          and d.recflag_int = 1
                                          and d.recdate_dat = to_date (?, 'yyyy-mm-dd HH24:mi:ss')
                                          and d.recemp_chr = ?
                                          and d.hjalririaid_chr = ?
                                        group by f.itemcatid_chr) c
                                where a.groupid_chr = b.groupid_chr(+)
                                  and b.typeid_chr = c.itemcatid_chr(+)
                                  and a.hjalririaid_chr = ?
                                  and b.hjalririaid_chr = ?
                                  and a.rptid_chr = ?
                                  and b.rptid_chr = ?
                                  and tolfee <> 0
                                group by a.groupid_chr, a.groupname_chr
                                order by a.groupid_chr";

                    // Values follow the order of the ? marks: hjalriria for the fee lines, date,
                    // cashier, hjalriria for the charge, then hjalriria and RptID twice for the
                    // report group tables.
                    IDataParameter[] p_objParameter = null;
                    // The inner query sums fee lines per item category for the settlement. The
                    // outer query maps categories to the report's groups through the relation
                    // table and sums per group, and HAVING-like filtering through tolfee <> 0
                    // drops empty groups. For example, categories summing to 10 and 5 that both
                    // belong to one group produce one row with 15.
                    objHRPSvc.CreateDatabaseParameter(8, out p_objParameter);
                    p_objParameter[0].Value = p_strHjalririaId;
                    p_objParameter[1].Value = strDateArr[0];
                    p_objParameter[2].Value = BALANCEEMP;
                    p_objParameter[3].Value = p_strHjalririaId;
                    p_objParameter[4].Value = p_strHjalririaId;
                    p_objParameter[5].Value = p_strHjalririaId;
                    p_objParameter[6].Value = RptID;
                    p_objParameter[7].Value = RptID;
                    // dtRecipesumde here has only typename_vchr, the group name, and tolfee,
                    // ordered by groupid_chr.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtRecipesumde, p_objParameter);

                    //结算方式
                    strSql = @"select a.chargeno_chr, a.paytypeid_chr, a.totalsum_mny, a.sbsum_mny,
                                  a.acctsum_mny, a.operemp_chr as opremp_chr,
                                  a.operdate_dat as recorddate_dat, a.type_int, a.status_int,
                                  b.paytypeid_chr, b.paytypeno_vchr, b.internalflag_int, c.paytype_int,
                                  (c.paysum_mny - c.refusum_mny) as sbmoney
                             from t_opr_charge a, t_bse_patientpaytype b, t_opr_payment c
                            where a.paytypeid_chr = b.paytypeid_chr(+)
                              and a.chargeno_chr = c.chargeno_vchr
                              and a.recflag_int = 1
                              and a.recdate_dat = to_date (?, 'yyyy-mm-dd HH24:mi:ss')
                              and a.recemp_chr = ?
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                              and c.hjalririaid_chr = ?
                         order by a.chargeno_chr";
                    // The payment query matches the first overload's but also returns
                    // b.paytypeid_chr and paytypeno_vchr; the parameter order is unchanged.
                    p_objParameter = null;
                    objHRPSvc.CreateDatabaseParameter(5, out p_objParameter);
                    p_objParameter[0].Value = strDateArr[0];
                    p_objParameter[1].Value = BALANCEEMP;
                    p_objParameter[2].Value = p_strHjalririaId;
                    p_objParameter[3].Value = p_strHjalririaId;
                    p_objParameter[4].Value = p_strHjalririaId;
                    // In this branch dtCheckOut stays as raw payment rows; only the range branch
                    // replaces it with a summary.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtCheckOut, p_objParameter);

                    //收据
                    strSql = @"select a.chargeno_chr, a.patientid_chr, a.paytypeid_chr,
                                  a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.hjalririaacctsum_mny,
                                  a.operemp_chr, a.operdate_dat, a.recflag_int, a.recemp_chr,
                                  a.recdate_dat, a.type_int, a.status_int, a.doctorid_chr,
                                  a.deptid_chr, a.groupid_chr, a.note_vchr, b.invoiceno_vchr
                             from t_opr_charge a, t_opr_chargedefinv b
                            where a.chargeno_chr = b.chargeno_chr     
                              and a.recflag_int = 1     
                              and a.recdate_dat = to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                              and a.recemp_chr = ?
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                         order by a.operdate_dat, a.chargeno_chr, b.invoiceno_vchr";
                    // Receipts are ordered by operation time first, then charge and invoice
                    // number, so a printed list follows the order the charges were made.
                    p_objParameter = null;
                    objHRPSvc.CreateDatabaseParameter(4, out p_objParameter);
                    p_objParameter[0].Value = strDateArr[0];
                    p_objParameter[1].Value = BALANCEEMP;
                    p_objParameter[2].Value = p_strHjalririaId;
                    p_objParameter[3].Value = p_strHjalririaId;
                    // The same four-value order as the first overload: date, cashier, hjalriria
                    // for tables a and b.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtRecipeinv, p_objParameter);
                }
                else
                {
                    //收费明细
                    String apendSql = "", apendSql2 = "";
                    // The range query is built in three pieces: this head with the date range, an
                    // optional cashier filter, and a tail. The extra empty note column gives the
                    // grouped table a third column that the single-time branch does not return.
                    strSql = @"select a.groupname_chr as typename_vchr, sum(c.tolfee) as tolfee, '' as note
                                 from t_aid_rpt_gop_def a,
                                      t_aid_rpt_gop_rla b,
                                      (select f.itemcatid_chr, sum(f.tolfee_mny) as tolfee
                                         from t_opr_charge d, t_opr_outpatientrecipesumde f
                                        where d.chargeno_chr = f.chargeno_chr
                                          and d.recflag_int = 1
                                          and d.hjalririaid_chr = ?
                                          and f.hjalririaid_chr = ?
                                          and d.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                              to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    // The tail's ? marks bind RptID twice and then hjalriria twice, which is a
                    // different order from the RptType 0 query; the arrays below follow it.
                    apendSql = @"
                                        group by f.itemcatid_chr) c
                                where a.groupid_chr = b.groupid_chr(+)
                                  and b.typeid_chr = c.itemcatid_chr(+)
                                  and a.rptid_chr = ?
                                  and b.rptid_chr = ?
                                  and a.hjalririaid_chr = ?
                                  and b.hjalririaid_chr = ?
                                  and tolfee <> 0
                                group by a.groupid_chr, a.groupname_chr
                                order by a.groupid_chr";

                    IDataParameter[] p_objParameter = null;
                    // A null or empty BALANCEEMP leaves out the cashier filter, so the range
                    // covers every cashier and eight parameters are enough.
                    if (string.IsNullOrEmpty(BALANCEEMP))
                    {
                        objHRPSvc.CreateDatabaseParameter(8, out p_objParameter);
                        p_objParameter[0].Value = p_strHjalririaId;
                        p_objParameter[1].Value = p_strHjalririaId;
                        p_objParameter[2].Value = strDateArr[0];
                        p_objParameter[3].Value = strDateArr[1];
                        p_objParameter[4].Value = RptID;
                        p_objParameter[5].Value = RptID;
                        p_objParameter[6].Value = p_strHjalririaId;
                        p_objParameter[7].Value = p_strHjalririaId;
                    }
                    else
                    {
                        // The cashier filter lands inside the subquery right after the date range,
                        // so BALANCEEMP takes index 4 and RptID and hjalriria move to indices 5 to
                        // 8, nine values in all.
                        apendSql2 = @"
                                              and d.recemp_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(9, out p_objParameter);
                        p_objParameter[0].Value = p_strHjalririaId;
                        p_objParameter[1].Value = p_strHjalririaId;
                        p_objParameter[2].Value = strDateArr[0];
                        p_objParameter[3].Value = strDateArr[1];
                        p_objParameter[4].Value = BALANCEEMP;
                        p_objParameter[5].Value = RptID;
                        p_objParameter[6].Value = RptID;
                        p_objParameter[7].Value = p_strHjalririaId;
                        p_objParameter[8].Value = p_strHjalririaId;
                    }
                    // The pieces are joined head, filter, tail, the same order the parameter
                    // arrays were filled in; changing this order would misbind every value after
                    // the dates.
                    strSql = strSql + apendSql2 + apendSql;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtRecipesumde, p_objParameter);

                    // Three lists of pay type ids decide where each charge's account sum is added
                    // in the loop below.
                    List<String> yb = new List<string>();
                    List<String> tlyb = new List<String>();
                    List<String> lycybh = new List<string>();
                    //获取医保结算方式
                    String paytypeyb = objHRPSvc.m_strGetSysParaValue("0036", p_strHjalririaId);
                    //后勤医保结算方式
                    if (paytypeyb != string.Empty)
                    {
                        // The parameter value is split on ';' and empty pieces are dropped, so
                        // "a;;b;" gives the two ids a and b. Pieces are not trimmed.
                        yb.AddRange(paytypeyb.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                    }
                    //获取铁路医保结算方式
                    String temp = objHRPSvc.m_strGetSysParaValue("0038", p_strHjalririaId);

                    if (temp != string.Empty)
                    {
                        tlyb.AddRange(temp.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                    }

                    // System parameter 1005 supplies the third list, used for the hjalririaDr row.
                    String paytypelycybh = objHRPSvc.m_strGetSysParaValue("1005", p_strHjalririaId);
                    if (paytypelycybh != string.Empty)
                    {
                        lycybh.AddRange(paytypelycybh.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                    }
                    //结算方式
                    strSql = @"select a.chargeno_chr, a.paytypeid_chr, a.totalsum_mny, a.sbsum_mny,
                                  a.acctsum_mny, a.loveheartacctsum_mny, a.operemp_chr as opremp_chr,
                                  a.operdate_dat as recorddate_dat, a.type_int, a.status_int,
                                  b.paytypeid_chr, b.paytypeno_vchr, b.internalflag_int, c.paytype_int,
                                  (c.paysum_mny - c.refusum_mny) as sbmoney
                             from t_opr_charge a, t_bse_patientpaytype b, t_opr_payment c
                            where a.paytypeid_chr = b.paytypeid_chr(+)
                              and a.chargeno_chr = c.chargeno_vchr
                              and a.recflag_int = 1
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                              and c.hjalririaid_chr = ?
                              and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                              to_date(?, 'yyyy-mm-dd hh24:mi:ss')";

                    // The payment query also returns loveheartacctsum_mny. Its tail only sorts by
                    // chargeno_chr, which the per-charge logic in the loop depends on.
                    apendSql = @"
                         order by a.chargeno_chr";
                    p_objParameter = null;
                    // The hjalriria values come first here, before the two dates. When a cashier
                    // is given, the filter is appended after the date range, so BALANCEEMP is the
                    // sixth and last value.
                    if (string.IsNullOrEmpty(BALANCEEMP))
                    {
                        objHRPSvc.CreateDatabaseParameter(5, out p_objParameter);
                        p_objParameter[0].Value = p_strHjalririaId;
                        p_objParameter[1].Value = p_strHjalririaId;
                        p_objParameter[2].Value = p_strHjalririaId;
                        p_objParameter[3].Value = strDateArr[0];
                        p_objParameter[4].Value = strDateArr[1];
                    }
                    else
                    {
                        apendSql2 = @"
                              and a.recemp_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(6, out p_objParameter);
                        p_objParameter[0].Value = p_strHjalririaId;
                        p_objParameter[1].Value = p_strHjalririaId;
                        p_objParameter[2].Value = p_strHjalririaId;
                        p_objParameter[3].Value = strDateArr[0];
                        p_objParameter[4].Value = strDateArr[1];
                        p_objParameter[5].Value = BALANCEEMP;
                    }
                    strSql = strSql + apendSql2 + apendSql;
                    // dtCheckOut temporarily holds raw payment rows; it is replaced by the summary
                    // table before the method returns.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtCheckOut, p_objParameter);
                    ////按结算方式对结算方式进行分类返回结果集

                    DataTable dtHzCheckOut = new DataTable();
                    // All three columns are untyped, which makes them strings, so each running
                    // total is parsed back to double before every addition.
                    dtHzCheckOut.Columns.Add("paytype");
                    dtHzCheckOut.Columns.Add("totalmny");
                    dtHzCheckOut.Columns.Add("note");

                    // Twelve rows are created detached with total "0.00". Only the ones added to
                    // the table at the end are returned, however much they accumulate.
                    DataRow xjDr = dtHzCheckOut.NewRow();
                    xjDr["paytype"] = "记帐";
                    xjDr["totalmny"] = "0.00";
                    xjDr["note"] = "";
                    DataRow tlybDr = dtHzCheckOut.NewRow();
                    tlybDr["paytype"] = "铁路记帐";
                    tlybDr["totalmny"] = "0.00";
                    tlybDr["note"] = "";
                    DataRow ybDr = dtHzCheckOut.NewRow();
                    ybDr["paytype"] = "统筹金";
                    ybDr["totalmny"] = "0.00";
                    ybDr["note"] = "";
                    DataRow hkDr = dtHzCheckOut.NewRow();
                    hkDr["paytype"] = "汇款存款";
                    hkDr["totalmny"] = "0.00";
                    hkDr["note"] = "";
                    DataRow xjDr1 = dtHzCheckOut.NewRow();
                    xjDr1["paytype"] = "现金";
                    xjDr1["totalmny"] = "0.00";
                    xjDr1["note"] = "";
                    DataRow yhsdDr = dtHzCheckOut.NewRow();
                    yhsdDr["paytype"] = "银联POS";
                    yhsdDr["totalmny"] = "0.00";
                    yhsdDr["note"] = "";
                    DataRow zpDr = dtHzCheckOut.NewRow();
                    zpDr["paytype"] = "支票";
                    zpDr["totalmny"] = "0.00";
                    zpDr["note"] = "";
                    DataRow tlicDr = dtHzCheckOut.NewRow();
                    tlicDr["paytype"] = "铁路IC卡";
                    tlicDr["totalmny"] = "0.00";
                    tlicDr["note"] = "";
                    DataRow kzkDr = dtHzCheckOut.NewRow();
                    kzkDr["paytype"] = "康众卡";
                    kzkDr["totalmny"] = "0.00";
                    kzkDr["note"] = "";
                    DataRow otherDr = dtHzCheckOut.NewRow();
                    otherDr["paytype"] = "其他";
                    otherDr["totalmny"] = "0.00";
                    otherDr["note"] = "";
                    DataRow hjalririaDr = dtHzCheckOut.NewRow();
                    hjalririaDr["paytype"] = "医院垫支";
                    hjalririaDr["totalmny"] = "0.00";
                    hjalririaDr["note"] = "";

                    DataRow loveheartDr = dtHzCheckOut.NewRow();
                    loveheartDr["paytype"] = "优惠金额";
                    loveheartDr["totalmny"] = "0.00";
                    loveheartDr["note"] = "";

                    // Each payment row feeds two independent totals. Its sbmoney goes to a row
                    // chosen by paytype_int. The charge's acctsum_mny goes, once per charge, to a
                    // row chosen by which id list holds its paytypeid.
                    if (dtCheckOut.Rows.Count > 0)
                    {
                        DataRow checkOutDr = null;
                        string paytypeid = "";
                        for (int i = 0; i < dtCheckOut.Rows.Count; i++)
                        {
                            checkOutDr = dtCheckOut.Rows[i];
                            paytypeid = dtCheckOut.Rows[i]["paytypeid_chr"].ToString().Trim();
                            // Mapping of paytype_int: 0 to xjDr1, 1 to yhsdDr, 2 to zpDr, 3 to
                            // tlicDr, 4 to hkDr, anything else to otherDr. Every payment row
                            // counts, so payments of 30 with code 0 and 20 with code 1 add 30 and
                            // 20 to two rows.
                            switch (checkOutDr["paytype_int"].ToString().Trim())
                            {
                                case "0":
                                    xjDr1["totalmny"] = Convert.ToDouble(xjDr1["totalmny"].ToString().Trim()) + Convert.ToDouble(checkOutDr["sbmoney"].ToString());
                                    break;
                                case "1":
                                    yhsdDr["totalmny"] = Convert.ToDouble(yhsdDr["totalmny"].ToString().Trim()) + Convert.ToDouble(checkOutDr["sbmoney"].ToString());
                                    break;
                                case "2":
                                    zpDr["totalmny"] = Convert.ToDouble(zpDr["totalmny"].ToString().Trim()) + Convert.ToDouble(checkOutDr["sbmoney"].ToString());
                                    break;
                                case "3":
                                    tlicDr["totalmny"] = Convert.ToDouble(tlicDr["totalmny"].ToString().Trim()) + Convert.ToDouble(checkOutDr["sbmoney"].ToString());
                                    break;
                                case "4":
                                    hkDr["totalmny"] = Convert.ToDouble(hkDr["totalmny"].ToString().Trim()) + Convert.ToDouble(checkOutDr["sbmoney"].ToString());
                                    break;
                                default:
                                    otherDr["totalmny"] = Convert.ToDouble(otherDr["totalmny"].ToString().Trim()) + Convert.ToDouble(checkOutDr["sbmoney"].ToString());
                                    break;
                            }
                            // The lists are tried in order yb, tlyb, lycybh, and the first match
                            // wins. An id in yb adds to tlybDr, in tlyb to ybDr, in lycybh to
                            // hjalririaDr; any other id adds to xjDr.
                            if (yb.IndexOf(paytypeid) >= 0)
                            {
                                if (i == 0)
                                {
                                    tlybDr["totalmny"] = Convert.ToDouble(tlybDr["totalmny"].ToString().Trim()) +
                                        Convert.ToDouble(checkOutDr["acctsum_mny"].ToString());
                                }
                                else
                                {
                                    // acctsum_mny is repeated on every payment row of a charge, so
                                    // it is added only when the charge number differs from the
                                    // previous row's. This works only because rows are sorted by
                                    // chargeno_chr: a charge with two payment rows and acctsum 50
                                    // adds 50 once.
                                    if (checkOutDr["chargeno_chr"].ToString().Trim() !=
                                       dtCheckOut.Rows[i - 1]["chargeno_chr"].ToString().Trim())
                                    {
                                        tlybDr["totalmny"] = Convert.ToDouble(tlybDr["totalmny"].ToString().Trim()) +
                                        Convert.ToDouble(checkOutDr["acctsum_mny"].ToString());
                                    }
                                }
                            }
                            else if (tlyb.IndexOf(paytypeid) >= 0)
                            {
                                if (i == 0)
                                {
                                    ybDr["totalmny"] = Convert.ToDouble(ybDr["totalmny"].ToString().Trim()) +
                                        Convert.ToDouble(checkOutDr["acctsum_mny"].ToString());
                                }
                                else
                                {
                                    if (checkOutDr["chargeno_chr"].ToString().Trim() !=
                                       dtCheckOut.Rows[i - 1]["chargeno_chr"].ToString().Trim())
                                    {
                                        ybDr["totalmny"] = Convert.ToDouble(ybDr["totalmny"].ToString().Trim()) +
                                        Convert.ToDouble(checkOutDr["acctsum_mny"].ToString());
                                    }
                                }
                            }
                            else if (lycybh.IndexOf(paytypeid) >= 0)
                            {
                                if (i == 0)
                                {
                                    hjalririaDr["totalmny"] = Convert.ToDouble(hjalririaDr["totalmny"].ToString().Trim()) +
                                        Convert.ToDouble(checkOutDr["acctsum_mny"].ToString());
                                }
                                else
                                {
                                    if (checkOutDr["chargeno_chr"].ToString().Trim() !=
                                       dtCheckOut.Rows[i - 1]["chargeno_chr"].ToString().Trim())
                                    {
                                        hjalririaDr["totalmny"] = Convert.ToDouble(hjalririaDr["totalmny"].ToString().Trim()) +
                                        Convert.ToDouble(checkOutDr["acctsum_mny"].ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Ids found in none of the three lists, including every id when
                                // all three parameters are empty, have their account sum counted
                                // in xjDr.
                                if (i == 0)
                                {
                                    xjDr["totalmny"] = Convert.ToDouble(xjDr["totalmny"].ToString().Trim()) +
                                        Convert.ToDouble(checkOutDr["acctsum_mny"].ToString());
                                }
                                else
                                {
                                    if (checkOutDr["chargeno_chr"].ToString().Trim() !=
                                       dtCheckOut.Rows[i - 1]["chargeno_chr"].ToString().Trim())
                                    {
                                        xjDr["totalmny"] = Convert.ToDouble(xjDr["totalmny"].ToString().Trim()) +
                                        Convert.ToDouble(checkOutDr["acctsum_mny"].ToString());
                                    }
                                }
                            }

                            // The first row of each charge adds its loveheartacctsum_mny, whichever pay type list
                            // matched above.
                            if (i == 0 || checkOutDr["chargeno_chr"].ToString().Trim() !=
                               dtCheckOut.Rows[i - 1]["chargeno_chr"].ToString().Trim())
                            {
                                loveheartDr["totalmny"] = Convert.ToDouble(loveheartDr["totalmny"].ToString().Trim()) +
                                    Convert.ToDouble(checkOutDr["loveheartacctsum_mny"].ToString());
                            }
                        }
                    }


                    //四舍五入精确到两位小数
                    xjDr["totalmny"] = Convert.ToDouble(xjDr["totalmny"]).ToString("F2");
                    // After this formatting the totals are strings with two decimals, so a sum of
                    // 30 and 20 becomes "50.00".
                    tlybDr["totalmny"] = Convert.ToDouble(tlybDr["totalmny"]).ToString("F2");
                    ybDr["totalmny"] = Convert.ToDouble(ybDr["totalmny"]).ToString("F2");
                    hkDr["totalmny"] = Convert.ToDouble(hkDr["totalmny"]).ToString("F2");
                    xjDr1["totalmny"] = Convert.ToDouble(xjDr1["totalmny"]).ToString("F2");
                    yhsdDr["totalmny"] = Convert.ToDouble(yhsdDr["totalmny"]).ToString("F2");
                    zpDr["totalmny"] = Convert.ToDouble(zpDr["totalmny"]).ToString("F2");
                    tlicDr["totalmny"] = Convert.ToDouble(tlicDr["totalmny"]).ToString("F2");
                    kzkDr["totalmny"] = Convert.ToDouble(kzkDr["totalmny"]).ToString("F2");
                    otherDr["totalmny"] = Convert.ToDouble(otherDr["totalmny"]).ToString("F2");
                    hjalririaDr["totalmny"] = Convert.ToDouble(hjalririaDr["totalmny"]).ToString("F2");
                    loveheartDr["totalmny"] = Convert.ToDouble(loveheartDr["totalmny"]).ToString("F2");
                    // Rows appear in the order they are added here, not the order they were
                    // created. For hjalriria number "00003", tlybDr, tlicDr and hjalririaDr are left
                    // out, and kzkDr and loveheartDr are added instead.
                    dtHzCheckOut.Rows.Add(xjDr);
                    if (!bolSaJi) dtHzCheckOut.Rows.Add(tlybDr);
                    dtHzCheckOut.Rows.Add(ybDr);
                    dtHzCheckOut.Rows.Add(hkDr);
                    dtHzCheckOut.Rows.Add(xjDr1);
                    dtHzCheckOut.Rows.Add(yhsdDr);
                    dtHzCheckOut.Rows.Add(zpDr);
                    if (!bolSaJi) dtHzCheckOut.Rows.Add(tlicDr);
                    if (bolSaJi) dtHzCheckOut.Rows.Add(kzkDr);
                    if (!bolSaJi) dtHzCheckOut.Rows.Add(hjalririaDr);
                    if (bolSaJi) dtHzCheckOut.Rows.Add(loveheartDr);
                    // otherDr is listed only when its formatted total differs from "0.00". This
                    // string comparison relies on the F2 formatting just above.
                    if (otherDr["totalmny"].ToString() != "0.00")
                    {
                        dtHzCheckOut.Rows.Add(otherDr);
                    }

                    // AcceptChanges marks the added rows as unchanged, so the caller receives a
                    // table with no pending row changes.
                    dtHzCheckOut.AcceptChanges();
                    // In range mode the caller gets the summary rows in dtCheckOut instead of
                    // payment rows, and dtRecipeinv is an empty table with no columns.
                    dtCheckOut = dtHzCheckOut;
                    dtRecipeinv = new DataTable();
                }
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool bolLog = objLogText.LogError(objEx);
                // Any exception sets the result to -1; out tables already assigned before the
                // failure are still returned as they are.
                lngRes = -1;
            }
            // On success this is the result of the last query run in the chosen branch.
            return lngRes;
        }

        #region 按操作员统计收据
        /// <summary>
        /// Lists the invoices settled at one exact balance_dat by cashier strCheckManID. Each
        /// invoice is joined to its charge, fee lines and payments, so one invoice spans several
        /// rows, one per combination of fee line and payment. Rows are sorted by invoice number,
        /// then seqid_chr.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllRecipeinvInfo(IPrincipal p_objPrincipal, string strCheckDate, string strCheckManID, string p_strHjalririaID, out DataTable dtbAllRecipeinv)
        {
            dtbAllRecipeinv = null;
            Int64 i64Res = 0;
            // A negative privilege result returns -1 before any database work.
            i64Res = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetAllRecipeinvInfo");
            if (i64Res < 0)
            {
                return -1;
            }
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Only invoices with balanceflag_int 1 are selected. Fee lines and payments are both
            // joined on the charge number, so a charge with two fee lines and two payments yields
            // four rows per invoice.
            string strSql = @"select a.invoiceno_vchr, a.acctsum_mny, a.sbsum_mny, a.opremp_chr,
                                     a.recorddate_dat, a.status_int, a.seqid_chr, a.balanceemp_chr,
                                     a.totalsum_mny, a.paytypeid_chr, d.itemcatid_chr, d.tolfee_mny,
                                     e.paytype_int, f.internalflag_int
                                from t_opr_outpatientrecipeinv a,
                                     t_opr_chargedefinv b,
                                     t_opr_charge c,
                                     t_opr_outpatientrecipesumde d,
                                     t_opr_payment e,
                                     t_bse_patientpaytype f
                               where a.invoiceno_vchr = b.invoiceno_vchr
                                 and a.paytypeid_chr = f.paytypeid_chr(+)
                                 and a.balanceflag_int = 1
                                 and a.balance_dat = to_date (?, 'yyyy-mm-dd HH24:mi:ss')
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and c.hjalririaid_chr = ?
                                 and d.hjalririaid_chr = ?
                                 and e.hjalririaid_chr = ?
                                 and f.hjalririaid_chr = ?
                                 and a.balanceemp_chr = ?
                                 and b.chargeno_chr = c.chargeno_chr
                                 and c.chargeno_chr = d.chargeno_chr
                                 and c.chargeno_chr = e.chargeno_vchr
                            order by a.invoiceno_vchr, a.seqid_chr";
            try
            {
                IDataParameter[] p_objParameter = null;
                // The six hjalriria values bind the hjalriria filters of tables a through f in
                // order. The date comes first and the cashier last, matching the position of their
                // ? marks.
                objHRPSvc.CreateDatabaseParameter(8, out p_objParameter);
                p_objParameter[0].Value = strCheckDate;
                p_objParameter[1].Value = p_strHjalririaID;
                p_objParameter[2].Value = p_strHjalririaID;
                p_objParameter[3].Value = p_strHjalririaID;
                p_objParameter[4].Value = p_strHjalririaID;
                p_objParameter[5].Value = p_strHjalririaID;
                p_objParameter[6].Value = p_strHjalririaID;
                p_objParameter[7].Value = strCheckManID;
                // dtbAllRecipeinv is assigned only here; if this call throws, the out table stays
                // null.
                i64Res = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbAllRecipeinv, p_objParameter);
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, so i64Res keeps the privilege check's
                // value rather than becoming negative.
                string strErrMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool bolLog = objLogText.LogError(objEx);
            }
            finally
            {
                // The service object is released in finally, on success and on failure.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // Returns the query result, or the privilege check's non-negative value when the query
            // threw.
            return i64Res;
        }
        #endregion
    }
}
