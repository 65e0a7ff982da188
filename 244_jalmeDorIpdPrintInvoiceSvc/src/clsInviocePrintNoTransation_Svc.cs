using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Data;
using System;
using System.Data;
using jalmeDor.Base.HRPService;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Print.Invoice.Svc
{
    /// <summary>
    /// Transaction Supported lets a call join a COM+ transaction the caller already holds without
    /// starting one of its own, and ObjectPooling lets COM+ reuse instances across callers; since
    /// the class declares no fields, each method keeps its state in locals and a reused instance
    /// carries nothing from one call to the next.
    /// </summary>
    [Transaction(TransactionOption.Supported),
    ObjectPooling(true)]
    public class clsInviocePrintNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// COM+ creates and pools instances through this public parameterless constructor; it does
        /// no setup, so a pooled object needs no reset between activations.
        /// </summary>
        public clsInviocePrintNoTransation_Svc()
        {
        }

        #region 根据入院记录、发票号、起止日期查询发票数据
        /// <summary>
        /// Gathers what is needed to print one invoice for a charge number. The main query fills
        /// dtMain, and only when it succeeds with at least one row do the optional settlement
        /// merge, the grouped details (dtDet), prepayments (dtPrepay), all payments (dtPayMode) and
        /// the item date range (dtItemDate) follow, keyed by the charge number or by the first
        /// row's invoice number. The returned code comes from the last query that ran, so a
        /// positive result alone does not show that every table has rows.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInvoiceByChargeNo(System.Security.Principal.IPrincipal p_objPrincipal, enmHjalriria p_enmHjalriria, 
            string ChargeNo, out DataTable dtMain, out DataTable dtDet, 
            out DataTable dtPrepay, out DataTable dtPayMode, out DataTable dtItemDate,
            string p_strHjalririaID)
        {
            // One variable takes the code of every call below, each assignment overwriting the
            // last, so a failure in an early follow-up query is not visible once a later query
            // succeeds.
            long lngRes = 0;
            string strSql;
            // All five out tables are created before the privilege check, so even the -1 early
            // return hands the caller non-null, empty tables.
            dtMain = new DataTable();
            dtDet = new DataTable();
            dtPrepay = new DataTable();
            dtPayMode = new DataTable();
            dtItemDate = new DataTable();

            //检查权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, 
                "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc", "m_lngGetInvoiceByChargeNo");
            // Any negative code from the privilege check ends the call with -1 before any query
            // runs; zero or a positive code lets it continue.
            if (lngRes < 0)
            {
                return -1;
            }
            // Everything from here is inside the try, so a failing query is logged and the method
            // still returns normally, which AutoComplete treats as a completed COM+ vote; the
            // caller sees the problem only through the code.
            try
            {
                clsHRPTableService objHRPSvc;
                IDataParameter[] objParams;

                // The (+) on the hjalriria filters of f, h, i and j keeps those joins outer;
                // without it, charges with no operator, pay type, discharge record or insurance
                // registration would drop out. b, c, d, e and g are inner joins, so a charge
                // missing any of them gives no main row, and then none of the other tables is
                // filled.
                strSql = @"select a.class_int,
                               c.invoiceno_vchr,
                               c.invdate_dat,
                               c.totalsum_mny,
                               c.status_int,
                               c.sbsum_mny,
                               c.acctsum_mny,
                               c.discar_mny,
                               d.inpatientid_chr,
                               d.inpatientcount_int,
                               d.inpatient_dat,
                               e.lastname_vchr,
                               f.empno_chr,
                               f.lastname_vchr as empname,
                               g.deptname_vchr,
                               j.jzjlh_vchr,e.idcard_chr,     
                               h.paytypename_vchr,
                               i.outhjalriria_dat as outpatient_dat,e.sex_chr,e.insuranceid_vchr,a.chargeno_chr,a.billno_int
                          from t_opr_bih_charge a,
                               t_opr_bih_chargedefinv b,
                               t_opr_bih_invoice2 c,
                               t_opr_bih_register d,
                               t_opr_bih_registerdetail e,
                               t_bse_employee f,
                               t_bse_deptdesc g,
                               t_bse_patientpaytype h,
                               t_ins_cszyreg j,
                               (select registerid_chr, outhjalriria_dat, hjalririaid_chr
                                  from t_opr_bih_leave
                                 where status_int = 1
                                       and hjalririaid_chr=?) i
                         where a.chargeno_chr = b.chargeno_chr
                           and b.invoiceno_vchr = c.invoiceno_vchr
                           and a.registerid_chr = d.registerid_chr
                           and a.registerid_chr = e.registerid_chr
                           and d.deptid_chr = g.deptid_chr
                           and a.status_int = 1
                           and a.operemp_chr = f.empid_chr(+)
                           and d.paytypeid_chr = h.paytypeid_chr(+)
                           and a.registerid_chr = i.registerid_chr(+)
                           and g.attributeid = '0000002'
                           and a.chargeno_chr = ?
                           and a.hjalririaid_chr=?
                           and b.hjalririaid_chr=?
                           and c.hjalririaid_chr=?
                           and d.hjalririaid_chr=?
                           and e.hjalririaid_chr=?
                           and f.hjalririaid_chr(+)=?
                           and g.hjalririaid_chr=?
                           and h.hjalririaid_chr(+)=?
                           and i.hjalririaid_chr(+)=?
                           and j.registerid_vchr(+) = a.registerid_chr
                           and j.hjalririaid_chr(+)=?";
                // One service instance serves every query of this call, and each
                // CreateDatabaseParameter call below replaces objParams with a fresh array sized
                // for the next SQL text, so no value from a previous query leaks into the next.
                objHRPSvc = new clsHRPTableService();
                // Placeholders are positional, so values must follow the order of "?" in the SQL
                // text. The hjalriria ID for the leave subquery comes first, then the charge
                // number, then ten hjalriria IDs in the order a, b, c, d, e, f, g, h, i, j. A new
                // filter needs a parameter inserted at the matching position and a higher count.
                objHRPSvc.CreateDatabaseParameter(12, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = ChargeNo;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                objParams[10].Value = p_strHjalririaID;
                objParams[11].Value = p_strHjalririaID;
                // dtMain is reassigned to the table the service produces for this out argument,
                // replacing the empty one made at the top.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtMain, objParams);
                // The row count is taken once here and only tested below; the follow-up queries
                // read dtMain through its first row only.
                int intCount = dtMain.Rows.Count;
                // When the code is not positive or no row matched, for example a charge that fails
                // one of the inner joins, the method skips every follow-up query, leaves the other
                // four tables empty and returns this code.
                if (lngRes > 0 && intCount > 0)
                {
                    // Only the first main row's invoice number feeds the detail query, so when the
                    // charge maps to several invoices through t_opr_bih_chargedefinv the details
                    // of the others are not loaded.
                    string strInvNo = dtMain.Rows[0]["invoiceno_vchr"].ToString().Trim();

                    // Settlement figures are merged only for this hjalriria enum value or this one
                    // hjalriria ID; other hjalririas keep the amounts from the main query.
                    if (p_enmHjalriria == enmHjalriria.SEE_UNION_FIRST_HJALRIRIA || p_strHjalririaID == "0000958")
                    {
                        // Reads the insurance settlement amounts recorded against this charge's
                        // invoice, tying the settlement row to the same registration and to an
                        // active (status 1) charge.
                        strSql = @"select a.zyfyze, a.grzfeije, a.sbzfje, a.ylbz, a.jzje, a.dbyljzj,a.bcyltczf1,a.bcyltczf2,a.bcyltczf3,a.bcyltczf4,a.qtzhifu,a.ybjzfpje,a.jsfhinfo_vchr,a.jzjlh
                                  from t_ins_chargezy_csyb a, t_opr_bih_chargedefinv b,t_opr_bih_charge c
                                 where a.invoiceno_vchr = b.invoiceno_vchr
                                   and b.chargeno_chr = c.chargeno_chr
                                   and a.registerid_chr = c.registerid_chr
                                   and c.status_int = 1
                                   and b.chargeno_chr = ?
                                   and a.hjalririaid_chr=?
                                   and b.hjalririaid_chr=?
                                   and c.hjalririaid_chr=?";
                        // Four positional values: the charge number first, then the hjalriria ID
                        // for tables a, b and c in that order.
                        objHRPSvc.CreateDatabaseParameter(4, out objParams);
                        objParams[0].Value = ChargeNo;
                        objParams[1].Value = p_strHjalririaID;
                        objParams[2].Value = p_strHjalririaID;
                        objParams[3].Value = p_strHjalririaID;
                        DataTable dt = new DataTable();
                        // dt is read below only through its first row; any further settlement rows
                        // for the same invoice are ignored.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParams);

                        
                        // These nine columns are added whether or not a settlement row was found,
                        // so in this branch dtMain always has them, holding DBNull when dt is
                        // empty; outside this branch they do not exist and callers must check for
                        // them before reading.
                        dtMain.Columns.Add("dbyljzj", typeof(string));
                        dtMain.Columns.Add("bcyltczf1", typeof(string));
                        dtMain.Columns.Add("bcyltczf2", typeof(string));
                        dtMain.Columns.Add("bcyltczf3", typeof(string));
                        dtMain.Columns.Add("bcyltczf4", typeof(string));
                        dtMain.Columns.Add("qtzhifu", typeof(string));
                        dtMain.Columns.Add("ybjzfpje", typeof(string));
                        dtMain.Columns.Add("jsfhinfo", typeof(string));
                        dtMain.Columns.Add("jzjlh", typeof(string));

                        // With no settlement row the added columns stay DBNull, and acctsum_mny
                        // and jzjlh_vchr keep the values the main query gave them.
                        if (dt.Rows.Count > 0)
                        {
                            // Each amount is read as trimmed text and a blank value is replaced by
                            // "0" before Convert.ToDecimal, so a null column gives 0 and " 12.50 "
                            // gives 12.50; text that is not a number throws, the outer catch logs
                            // it, and the follow-up tables after this point stay empty.
                            decimal dec_zyfyze = Convert.ToDecimal(dt.Rows[0]["zyfyze"].ToString().Trim().Length == 0 ? "0" : dt.Rows[0]["zyfyze"].ToString().Trim());
                            decimal dec_grzfeije = Convert.ToDecimal(dt.Rows[0]["grzfeije"].ToString().Trim().Length == 0 ? "0" : dt.Rows[0]["grzfeije"].ToString().Trim());
                            // dbyljzj is used twice below: once in its own column and once inside
                            // the qtzhifu sum.
                            decimal dec_dbyljzj = Convert.ToDecimal(dt.Rows[0]["dbyljzj"].ToString().Trim().Length == 0 ? "0" : dt.Rows[0]["dbyljzj"].ToString().Trim());
                            decimal dec_bcyltczf1 = Convert.ToDecimal(dt.Rows[0]["bcyltczf1"].ToString().Trim().Length == 0 ? "0" : dt.Rows[0]["bcyltczf1"].ToString().Trim());
                            decimal dec_bcyltczf2 = Convert.ToDecimal(dt.Rows[0]["bcyltczf2"].ToString().Trim().Length == 0 ? "0" : dt.Rows[0]["bcyltczf2"].ToString().Trim());
                            decimal dec_bcyltczf3 = Convert.ToDecimal(dt.Rows[0]["bcyltczf3"].ToString().Trim().Length == 0 ? "0" : dt.Rows[0]["bcyltczf3"].ToString().Trim());
                            decimal dec_bcyltczf4 = Convert.ToDecimal(dt.Rows[0]["bcyltczf4"].ToString().Trim().Length == 0 ? "0" : dt.Rows[0]["bcyltczf4"].ToString().Trim());
                            decimal dec_qtzhifu = Convert.ToDecimal(dt.Rows[0]["qtzhifu"].ToString().Trim().Length == 0 ? "0" : dt.Rows[0]["qtzhifu"].ToString().Trim());
                            decimal dec_ybjzfpje = Convert.ToDecimal(dt.Rows[0]["ybjzfpje"].ToString().Trim().Length == 0 ? "0" : dt.Rows[0]["ybjzfpje"].ToString().Trim());

                            
                            // The account amount on the invoice row is replaced by the
                            // settlement's ybjzfpje, which is also copied into its own column, so
                            // after this step acctsum_mny and ybjzfpje hold the same number.
                            dtMain.Rows[0]["acctsum_mny"] = dec_ybjzfpje;
                            dtMain.Rows[0]["dbyljzj"] = dec_dbyljzj;
                            dtMain.Rows[0]["bcyltczf1"] = dec_bcyltczf1;
                            dtMain.Rows[0]["bcyltczf2"] = dec_bcyltczf2;
                            dtMain.Rows[0]["bcyltczf3"] = dec_bcyltczf3;
                            dtMain.Rows[0]["bcyltczf4"] = dec_bcyltczf4;
                            // qtzhifu stores other payments plus dbyljzj while dbyljzj keeps its
                            // own column too; for example qtzhifu 30 and dbyljzj 20 store 50 here
                            // and 20 in the dbyljzj column.
                            dtMain.Rows[0]["qtzhifu"] = dec_qtzhifu + dec_dbyljzj;
                            dtMain.Rows[0]["ybjzfpje"] = dec_ybjzfpje;
                            // Only the first main row is updated, and jsfhinfo takes the
                            // settlement row's text unchanged.
                            dtMain.Rows[0]["jsfhinfo"] = dt.Rows[0]["jsfhinfo_vchr"].ToString();
                            // The settlement's jzjlh overwrites the main query's jzjlh_vchr, which
                            // came from the outer-joined t_ins_cszyreg and may have been DBNull
                            // there.
                            dtMain.Rows[0]["jzjlh_vchr"] = dt.Rows[0]["jzjlh"].ToString();
                            
                        }
                    }

                    // Sums invoice detail amounts per report group of report '1304'. Although t2
                    // is joined with (+) on typeid_chr, the plain filters on t2.flag_int and
                    // t2.rptid_chr and the inner join to t3 all require a match, so detail rows
                    // whose category has no group mapping are left out of the totals rather than
                    // shown ungrouped.
                    strSql = @"select t1.invoiceno_vchr,
                                   t2.groupid_chr as itemcatid_chr,
                                   t3.groupname_chr,
                                   sum(t1.totalsum_mny) as totalsum_mny,
                                   sum(t1.acctsum_mny) as acctsum_mny
                              from t_opr_bih_invoice2de t1, t_aid_rpt_gop_rla t2,t_aid_rpt_gop_def t3
                             where t1.itemcatid_chr = t2.typeid_chr(+)
                               and t2.groupid_chr=t3.groupid_chr
                               and t2.rptid_chr=t3.rptid_chr 
                               and t2.flag_int = 4
                               and t2.rptid_chr ='1304'
                               and t1.invoiceno_vchr = ?
                               and t1.hjalririaid_chr=?
                               and t2.hjalririaid_chr(+)=?
                               and t3.hjalririaid_chr=?
                             group by t1.invoiceno_vchr,t2.groupid_chr,t3.groupname_chr";
                    // Four values in placeholder order: the invoice number from the first main
                    // row, then the hjalriria ID for t1, t2 and t3.
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value =strInvNo;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtDet, objParams);
                    // Prepayments settled by this charge, joined to its payments with paytype_int
                    // 0; each prepay row repeats once per such payment row, so two prepays and one
                    // matching payment give two rows, each carrying that payment's paysum_mny.
                    strSql = @"select a.chargeno_chr, a.registerid_chr, a.patienttype_chr, a.totalsum_mny,
                                   a.sbsum_mny, a.acctsum_mny, a.operemp_chr, a.operdate_dat,
                                   a.recflag_int, a.recemp_chr, a.recdate_dat, a.class_int, a.type_int,
                                   a.status_int, a.paytypeid_chr, a.billno_int, a.areaid_chr, a.note_vchr, 
                                   b.money_dec, c.paysum_mny 
                              from t_opr_bih_charge a,
                                   t_opr_bih_prepay b,
                                   t_opr_bih_payment c  
                             where a.chargeno_chr = b.chargeno_chr 
                               and a.chargeno_chr = c.chargeno_vchr 
                               and a.status_int = 1          
                               and c.paytype_int = 0 
                               and a.chargeno_chr = ?
                               and a.hjalririaid_chr=?
                               and b.hjalririaid_chr=?
                               and c.hjalririaid_chr=?";
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = ChargeNo;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtPrepay, objParams);
                    // Every payment row of the charge with its paid and refunded sums, of any
                    // paytype_int, unlike the prepay query which keeps only type 0.
                    strSql = @"select b.paytype_int, b.paysum_mny, b.refusum_mny
                              from t_opr_bih_charge a, t_opr_bih_payment b
                             where a.chargeno_chr = b.chargeno_vchr
                               and a.status_int = 1
                               and a.chargeno_chr = ?
                               and a.hjalririaid_chr=?
                               and b.hjalririaid_chr=?";
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = ChargeNo;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtPayMode, objParams);

                    // System parameter '0016' supplies an item ID that the date-range query below
                    // excludes; only active (status 1) parameter rows for this hjalriria are read.
                    strSql = @"select parmvalue_vchr
                                  from t_bse_sysparm 
                                 where status_int = 1 
                                   and parmcode_chr = '0016'
                                  and hjalririaid_chr = ?";
                    // Keeps its initial value unless the lookup returns a positive code, in which
                    // case the first row's first column is taken and trimmed.
                    string strDateSysCode = "";
                    DataTable dt_Temp = new DataTable();
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt_Temp, objParams);
                    if (lngRes > 0)
                    {
                        strDateSysCode = dt_Temp.Rows[0][0].ToString().Trim();
                    }

                    // Looks up the charge's registration ID, which the date-range query binds four
                    // times to filter both of its subqueries.
                    strSql = @"select a.registerid_chr from t_opr_bih_charge a where a.chargeno_chr = ? and a.hjalririaid_chr = ? ";
                    // Like the parameter value above, this is replaced only when the lookup
                    // returns a positive code.
                    string strRegId = "";
                    dt_Temp = new DataTable();
                    objHRPSvc.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = ChargeNo;
                    objParams[1].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt_Temp, objParams);
                    if (lngRes > 0)
                    {
                        strRegId = dt_Temp.Rows[0][0].ToString().Trim();
                    }

                    // Returns one row from dual with maxdate and mindate: the latest and earliest
                    // activity dates among this registration's patient charges linked to this
                    // charge through t_opr_bih_chargeitementry, excluding the item from parameter
                    // '0016'. Dates are turned into yyyy-mm-dd text before max and min, and
                    // because the fields are zero-padded the text orders the same as the dates;
                    // with no matching charges both values are null but the row is still returned.
                    strSql = @"select (select max(to_char(a.chargeactive_dat, 'yyyy-mm-dd'))
                              from (select a.pchargeid_chr, a.chargeactive_dat
                                      from t_opr_bih_patientcharge a
                                     where a.chargeitemid_chr <> ?
                                       and a.chargeactive_dat is not null
                                       and a.registerid_chr = ?
                                       and a.hjalririaid_chr=?) a,
                                   (select a.pchargeid_chr, a.chargeno_chr
                                      from t_opr_bih_chargeitementry a
                                     where a.registerid_chr = ?
                                       and a.chargeno_chr = ?
                                       and a.hjalririaid_chr=?) b
                             where a.pchargeid_chr = b.pchargeid_chr) as maxdate,
                           (select min(to_char(a.chargeactive_dat, 'yyyy-mm-dd'))
                              from (select a.pchargeid_chr, a.chargeactive_dat
                                      from t_opr_bih_patientcharge a
                                     where a.chargeitemid_chr <> ?
                                       and a.chargeactive_dat is not null
                                       and a.registerid_chr = ?
                                       and a.hjalririaid_chr=?) a,
                                   (select a.pchargeid_chr, a.chargeno_chr
                                      from t_opr_bih_chargeitementry a
                                     where a.registerid_chr = ?
                                       and a.chargeno_chr = ?
                                       and a.hjalririaid_chr=?) b
                             where a.pchargeid_chr = b.pchargeid_chr) as mindate
                          from dual";
                    // The same six values are bound twice, once per subquery, in the order item
                    // ID, registration ID, hjalriria ID, registration ID, charge number, hjalriria
                    // ID.
                    objHRPSvc.CreateDatabaseParameter(12, out objParams);
                    objParams[0].Value = strDateSysCode;
                    objParams[1].Value = strRegId;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = strRegId;
                    objParams[4].Value = ChargeNo;
                    objParams[5].Value = p_strHjalririaID;
                    objParams[6].Value = strDateSysCode;
                    objParams[7].Value = strRegId;
                    objParams[8].Value = p_strHjalririaID;
                    objParams[9].Value = strRegId;
                    objParams[10].Value = ChargeNo;
                    objParams[11].Value = p_strHjalririaID;

                    // This last query goes through m_lngDataOpzimizationQuery instead of
                    // lngGetDataTableWithParameters, and its code becomes the method's return
                    // value whenever the main query found rows.
                    lngRes = objHRPSvc.m_lngDataOpzimizationQuery(strSql, out dtItemDate, objParams, p_strHjalririaID, 0, 0, true);

                }
                // Reached after the follow-up queries, or right after the main query when it found
                // nothing.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                string e = objEx.Message;
                // The exception is logged and swallowed; lngRes keeps the code of the last call
                // that finished, so the caller can receive a positive return while later out
                // tables are still empty.
                new clsLogText().LogError(objEx);
            }

            return lngRes;
        }


        #endregion

        #region 根据充值历史编号查出该次充值记录
        /// <summary>
        /// Returns the rows for one prepay ID with patient, inpatient number, creator, area, pay
        /// type and bed code. The SQL text is completed by string.Format before the privilege
        /// check, and dt is set to an empty table before that check, so the -1 return still hands
        /// back an empty table.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPrepayByPrePayID(System.Security.Principal.IPrincipal p_objPrincipal, 
            string PrePayID, out DataTable dt, enmHjalriria p_enmHjalriria,
            string p_strHjalririaID)
        {
            long lngRes = 0;

            string strPaymentName = "";

            // paymentname_chr is selected only for this hjalriria enum. The text carries its own
            // trailing comma so it fits before a.liner_int, and an empty value leaves the column
            // list valid.
            if (p_enmHjalriria == enmHjalriria.SEE_UNION_FIRST_HJALRIRIA)
            { 
                strPaymentName = " a.paymentname_chr,";
            }
            // {0} is the only format item, and the SQL holds no other braces, so string.Format
            // changes nothing else. b, c and f are inner joins, so a prepay whose registration,
            // registration detail or pay type is missing for this hjalriria yields no row, while
            // d, e and g are outer, so a missing creator, area or bed only leaves those columns
            // null.
            string strSql = @"select a.prepayid_chr,
       a.patientid_chr,
       a.registerid_chr,
       {0}               
       a.liner_int,
       a.paytype_int,
       a.cuycate_int,
       a.money_dec,
       a.prepayinv_vchr,
       a.areaid_chr,
       a.des_vchr,
       a.creatorid_chr,
       a.create_dat,
       a.deactid_chr,
       a.deactivate_dat,
       a.status_int,
       a.isclear_int,
       a.pressno_vchr,
       a.uptype_int,
       a.balanceemp_chr,
       a.balance_dat,
       a.patientname_chr,
       a.areaname_vchr,
       a.balanceflag_int,
       a.balanceid_vchr,
       a.confirmemp_chr,
       a.chargeno_chr,
       a.originvono_vchr,
       a.origchargeno_chr,
       a.printnumber_int,
       b.inpatientid_chr,
       c.lastname_vchr,
       d.empno_chr,
       d.lastname_vchr    as oprationname,
       d.empid_chr,
       e.deptname_vchr,
       f.paytypename_vchr,
       g.code_chr as bed_no
  from t_opr_bih_prepay         a,
       t_opr_bih_register       b,
       t_opr_bih_registerdetail c,
       t_bse_employee           d,
       t_bse_deptdesc           e,
       t_bse_patientpaytype     f,
       t_bse_bed                g
 where a.registerid_chr = b.registerid_chr
   and a.registerid_chr = c.registerid_chr
   and a.creatorid_chr = d.empid_chr(+)
   and b.areaid_chr = e.deptid_chr(+)
   and b.bedid_chr = g.bedid_chr(+)
   and b.paytypeid_chr = f.paytypeid_chr
   and a.prepayid_chr = ? 
and a.hjalririaid_chr=?
and b.hjalririaid_chr=?
and c.hjalririaid_chr=?
and d.hjalririaid_chr(+)=?
and e.hjalririaid_chr(+)=?
and f.hjalririaid_chr=?
and g.hjalririaid_chr(+)=?
";

            strSql=string.Format(strSql,strPaymentName);



            dt = new DataTable();

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc", "m_lngGetPrepayByPrePayID");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                IDataParameter[] objParams;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // The prepay ID comes first, then seven hjalriria IDs for a to g in order.
                objHRPSvc.CreateDatabaseParameter(8, out objParams);
                objParams[0].Value = PrePayID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strHjalririaID;


                // dt is reassigned to the service's table; if the query throws, lngRes still holds
                // the privilege check's non-negative code, so a failed lookup can return that code
                // with an empty dt.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string e = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 根据定价类别查出类别列表
        /// <summary>
        /// Lists charge categories of one scope and status for this hjalriria, ordered by
        /// catid_chr; Status is bound before Scope because status_int comes first in the SQL text.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefChargeCat(System.Security.Principal.IPrincipal p_objPrincipal, 
            string Scope, string Status, out DataTable dt, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = @" select scope_chr, catid_chr, catname_vchr, type_int, compexp_vchr,
                                   dispctl_vchr, prtclt_vchr, status_int, prtlabelflag_int  
                              from t_bse_defchargecat
                             where status_int = ? 
                               and scope_chr = ? 
                                and hjalririaid_chr=?
                          order by catid_chr";
            dt = new DataTable();

            //检查权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, 
                "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc", "m_lngGetDefChargeCat");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                IDataParameter[] objParams;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = Status;
                objParams[1].Value = Scope;
                objParams[2].Value = p_strHjalririaID;
                // The service's code is the result; if the query throws, lngRes keeps the
                // privilege check's code and the catch only logs.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string e = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 根据就诊记录号查出该授权的发票号
        //根据就诊记录号查找发票
        [AutoComplete]
        public long m_lngGetInvoiceByChargeNo(System.Security.Principal.IPrincipal p_objPrincipal, 
            string p_strChargeNo, out DataTable p_dtbInvoiceDate, string p_strHjalririaID)
        {
            // This overload, picked by its shorter parameter list, checks privilege under the same
            // method name as the larger overload, so one grant covers both. It totals the charge's
            // rows in t_opr_bih_bursarypatientcharge per invoice category and ismepay_int value,
            // so one category with two ismepay_int values yields two rows.
            long lngRes = 0;

            p_dtbInvoiceDate = new DataTable();

            //检查权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, 
                "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc", "m_lngGetInvoiceByChargeNo");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPSvc;
                IDataParameter[] objParams;

                objHRPSvc = new clsHRPTableService();
                // The total is aliased totalsum_mny like the other detail queries, but the account
                // total comes back as acctmoney_mny, so callers must read it under that name.
                string strSql = @"select a.invcateid_chr as itemcatid_chr,
                                       a.ismepay_int,
                                       sum(a.totalmoney_dec) as totalsum_mny,
                                       sum(a.acctmoney_dec) as acctmoney_mny
                                  from t_opr_bih_bursarypatientcharge a
                                 where  a.chargeno_chr = ?
                                     and a.hjalririaid_chr=?
                                 group by a.invcateid_chr, a.ismepay_int
                                ";
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strChargeNo;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbInvoiceDate, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string e = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            return lngRes;

        }
        /// <summary>
        /// Builds per-invoice, per-category totals for the charge from the six tiered amount
        /// columns of t_opr_bih_ybchargeinvoice_tornevel, with acctsum_mny fixed at 0; each row
        /// carries the invoice number found through t_opr_bih_chargedefinv, so a charge linked to
        /// two invoices repeats its categories under each.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInvoiceByChargeNo_tornevel(System.Security.Principal.IPrincipal p_objPrincipal,
              string p_strChargeNo, out DataTable p_dtbInvoiceDate, string p_strHjalririaID)
        {
            long lngRes = 0;

            p_dtbInvoiceDate = new DataTable();

            //检查权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc", "m_lngGetInvoiceByChargeNo_tornevel");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPSvc;
                IDataParameter[] objParams;

                objHRPSvc = new clsHRPTableService();
                // The six columns are added before summing, so a row with any of them null adds
                // null and SUM skips that row; three rows whose added values are 10, 20 and null
                // sum to 30. The aliases match dtDet of the larger overload except that
                // groupname_chr is absent.
                string strSql = @"select b.invoiceno_vchr,
                                       a.invcateid_chr as itemcatid_chr,
                                       sum(a.fivepercentmny_int + a.tenpercentmny_int +
                                           a.fifteentpercentmny_int + a.twentymny_int + a.overmny_int +
                                           a.overlevelmny_int) as totalsum_mny,
                                       0 as acctsum_mny
                                  from t_opr_bih_ybchargeinvoice_tornevel a, t_opr_bih_chargedefinv b
                                 where a.chargeno_chr = b.chargeno_chr
                                   and a.chargeno_chr = ?
                                  and  a.hjalririaid_chr=?
                                  and b.hjalririaid_chr=?
                                 group by b.invoiceno_vchr, a.invcateid_chr";
                // Three values: the charge number, then the hjalriria ID for a and for b.
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strChargeNo;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbInvoiceDate, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string e = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            return lngRes;

        }
        /// <summary>
        /// Reads the floor-level amount and the total of the three own-pay columns for the charge;
        /// if any of the three is null, submny for that row is null rather than a partial total.
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBFloorLevel_tornevel(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strChargeNo, out DataTable p_dtbFloor, string p_strHjalririaID)
        {
            long lngRes = 0;

            p_dtbFloor = new DataTable();

            //检查权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc", "m_lngGetYBFloorLevel_gxgls");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPSvc;
                IDataParameter[] objParams;

                objHRPSvc = new clsHRPTableService();
                string strSql = @"select a.floorlevelmny_int,
                                       (a.oneselftmoney1_int + a.oneselftmoney2_int + a.oneselftmoney3_int) as submny
                                  from t_opr_bih_ybChargeBill_tornevel a
                                 where a.chargeno_chr = ?
                                 and  a.hjalririaid_chr=? ";
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strChargeNo;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbFloor, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string e = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            return lngRes;

        }
        /// <summary>
        /// Finds the pay type ID of the registration behind a charge; p_strPayType stays empty when
        /// no row matches or an exception is caught, and only the first row is used when several
        /// match.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeByChargeNo(System.Security.Principal.IPrincipal p_objPrincipal, 
            string p_strChargeNo, out string p_strPayType, string p_strHjalririaID)
        {
            long lngRes = 0;

            p_strPayType = "";

            //检查权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, 
                "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc", "m_lngGetPayTypeByChargeNo");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc;
                IDataParameter[] objParams;

                objHRPSvc = new clsHRPTableService();
                string strSql = @"select a.paytypeid_chr, a.registerid_chr
                                  from t_opr_bih_register a, t_opr_bih_charge b
                                 where a.registerid_chr = b.registerid_chr
                                   and b.chargeno_chr = ?
                                   and a.hjalririaid_chr=?
                                  and  b.hjalririaid_chr=?
                                ";
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strChargeNo;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParams);
                // The service is released before dt is read; the DataTable is already filled and
                // disconnected, so reading it afterwards does not need the service.
                objHRPSvc.Dispose();
                if (dt.Rows.Count > 0)
                {
                    p_strPayType = dt.Rows[0]["paytypeid_chr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                string e = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
        #endregion
		#region 根据住院记录ID查出该授权的发票号
		//根据住院记录ID查找发票
        [AutoComplete]
        public long m_lngGetInvoiceByRegID(System.Security.Principal.IPrincipal p_objPrincipal, string RegID, int Type, out DataTable dt, string p_strHjalririaID)
        {
            // Lists the invoices of a registration in one of two shapes chosen by Type. Type 1
            // returns full invoice rows; Type 2 returns original invoices with their status as
            // text plus reprinted bills marked '999'. Any other Type leaves both SQL texts unset,
            // runs no query, and returns the privilege check's code with an empty dt.
            long lngRes = 0;
            string strSql = "";
            string strSql2 = "";

            dt = new DataTable();

            //检查权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc", "m_lngGetInvoiceByRegID");
            if (lngRes < 0)
            {
                return -1;
            }

            // Only active (status 1) charges are listed, newest operation first, and rows sharing
            // an operation date are ordered by invoice number.
            if (Type == 1)
            {
                strSql = @"select a.invoiceno_vchr, a.invdate_dat, a.totalsum_mny, a.sbsum_mny,
                               a.acctsum_mny, a.status_int, a.confirmemp_chr, a.confirmdate_dat,
                               a.split_int, c.chargeno_chr as chargeno ,c.class_int, c.paytypeid_chr
                          from t_opr_bih_invoice2 a,
                               t_opr_bih_chargedefinv b,
                               t_opr_bih_charge c
                         where a.invoiceno_vchr = b.invoiceno_vchr 
                           and b.chargeno_chr = c.chargeno_chr 
                           and c.status_int = 1  
                           and c.registerid_chr = ? 
                           and a.hjalririaid_chr=?
                            and  b.hjalririaid_chr=?
                            and  c.hjalririaid_chr=?

                        order by c.operdate_dat desc, a.invoiceno_vchr";
            }
            else if (Type == 2)
            {
                // to_char turns status_int into text so this status column can merge with the
                // literal '999' of the reprint query; sourceinvono is a constant here and is
                // filled only by the reprint query.
                strSql = @"select to_char(a.status_int) as status, a.status_int, a.invoiceno_vchr as invono, '' as sourceinvono, c.chargeno_chr as chargeno ,c.class_int, c.paytypeid_chr
                          from t_opr_bih_invoice2 a,
                               t_opr_bih_chargedefinv b,
                               t_opr_bih_charge c
                         where a.invoiceno_vchr = b.invoiceno_vchr 
                           and b.chargeno_chr = c.chargeno_chr 
                           and c.status_int = 1      
                           and c.registerid_chr = ?
                            and a.hjalririaid_chr=?
                            and  b.hjalririaid_chr=?
                            and  c.hjalririaid_chr=?
                            order by c.operdate_dat desc";

                // Reprint rows come from t_opr_bih_billrepeatprint matched on the charge number,
                // giving repprnbillno_vchr as invono and sourcebillno_vchr as sourceinvono; the
                // inner join means only charges that have a reprint record appear.
                strSql2 = @"select '999' as status, a.status_int, d.repprnbillno_vchr as invono, d.sourcebillno_vchr as sourceinvono, c.chargeno_chr as chargeno ,c.class_int, c.paytypeid_chr
                          from t_opr_bih_invoice2 a,
                               t_opr_bih_chargedefinv b,
                               t_opr_bih_charge c,
                               t_opr_bih_billrepeatprint d
                         where a.invoiceno_vchr = b.invoiceno_vchr                          
                           and b.chargeno_chr = c.chargeno_chr 
                           and b.chargeno_chr = d.billid_chr
                           and c.status_int = 1  
                           and c.registerid_chr = ?
                            and a.hjalririaid_chr=?
                            and  b.hjalririaid_chr=?
                            and  c.hjalririaid_chr=?
                            and  d.hjalririaid_chr=?
                        order by c.operdate_dat desc";

            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams;

                if (Type == 1)
                {
                    // Type 1 binds the registration ID first, then the hjalriria ID for a, b and
                    // c.
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = RegID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParams);
                }
                else if (Type == 2)
                {
                    // dt2 holds the reprint rows only until they are merged into dt.
                    DataTable dt2 = new DataTable();
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = RegID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParams);
                    // The reprint query has one more placeholder, for table d, so five values are
                    // bound: registration ID, then four hjalriria IDs.
                    objHRPSvc.CreateDatabaseParameter(5, out objParams);
                    objParams[0].Value = RegID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql2, out dt2, objParams);
                    // Merge appends dt2's rows after dt's because neither table has a primary key,
                    // so reprints follow all originals rather than being interleaved by date;
                    // AcceptChanges then marks every row unchanged. The returned code is the
                    // reprint query's.
                    if (dt2.Rows.Count > 0)
                    {
                        dt.Merge(dt2);
                        dt.AcceptChanges();
                    }
                }
            }
            catch (Exception objEx)
            {
                string e = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
		#endregion
        /// <summary>
        /// Returns the registration, patient type, meditransnum and insurance ID for an invoice
        /// that has a status 0 row in t_opr_bih_chargemain_gyyb. dtResult starts as null, so the -1
        /// privilege return hands back null rather than an empty table; the parameters are prepared
        /// before the try, so only the query call itself is covered by the catch.
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBChargeInfo(
            System.Security.Principal.IPrincipal p_objPrincipal,
            string strInvo,
            out DataTable dtResult,
            string p_strHjalririaID
            )
        {

            long lngRes = 0;
            string strSql = string.Empty;
            dtResult = null;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc",
                "m_lngGetYBChargeInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            // A row comes back only while no status -1 row exists for the same invoice number.
            // Parameters: invoice, hjalriria, hjalriria, then the invoice again and a hjalriria ID
            // for the subquery.
            strSql = @"  select a.registerid_chr,
                                a.patienttype_chr,
                                a.meditransnum,
                                b.insuranceid_vchr
                            from t_opr_bih_chargemain_gyyb a, t_opr_bih_registerdetail b
                            where a.registerid_chr = b.registerid_chr
                            and a.invoice_vchr = ?
                            and a.hjalririaid_chr=?
                            and  b.hjalririaid_chr=?
                            and a.status_int = 0
                            and not exists (select 1
                                    from t_opr_bih_chargemain_gyyb a
                                    where a.invoice_vchr = ?
                                         and b.hjalririaid_chr=?
                                    and a.status_int = -1) ";

            IDataParameter[] objParams;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            objHRPSvc.CreateDatabaseParameter(5, out objParams);
            objParams[0].Value = strInvo;
            objParams[1].Value = p_strHjalririaID;
            objParams[2].Value = p_strHjalririaID;
            objParams[3].Value = strInvo;
            objParams[4].Value = p_strHjalririaID;
            try
            {
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtResult, objParams);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
            }


            return lngRes;
        }

        /// <summary>
        /// Reads the whole insurance settlement breakdown stored for one invoice in
        /// t_opr_bih_charge_gyyb. The service is disposed after the try and catch, so it is
        /// released whether or not the query threw, and the log receives only the exception's
        /// message text.
        /// </summary>
        [AutoComplete]
        public long m_lngGetJMZGInvoiceInfo_gy(System.Security.Principal.IPrincipal p_objPrincipal,
            string strInvoiceNO,
                out DataTable dtResult,
            string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = string.Empty;
            dtResult = new DataTable();

            //检查权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc",
                "m_lngGetJMZGInvoiceInfo_gy");
            if (lngRes < 0)
            {
                return -1;
            }

            strSql = @"select registerid_chr,       patienttype_chr,       dedustand, specialexpenses,      payspamount,       ownamount,
       ultralimits,       paycash,       wsm10,       wsm20,       wsmo,       tcm10,       tcm20,
       tcmo,       pcm10,       pcm20,       pcmo,       rgt10,       rgt20,       rgto,
       bds10,       bds20,       bdso,       exm10,       exm20,       exmo,       chk10,
       chk20,       chko,       trm10,       trm20,       trmo,       nsg10,       nsg20,       nsgo,
       sgr10,       sgr20,       sgro,       lbt10,       lbt20,       lbto,       ohr10,       ohr20,
       ohro,       spm10,       spm20,       spmo
  from t_opr_bih_charge_gyyb a where a.invoice_vchr = ?
 and a.hjalririaid_chr=?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams;
            objHRPSvc.CreateDatabaseParameter(2, out objParams);
            objParams[0].Value = strInvoiceNO;
            objParams[1].Value =  p_strHjalririaID;
            try
            {
             lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql.ToString(),out dtResult,objParams);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                new clsLogText().LogError(strEx);
            }
            // Runs on both paths, since the catch above swallows the exception and falls through
            // to here.
            objHRPSvc.Dispose();
            objHRPSvc = null;
            return lngRes;
        }

        /// <summary>
        /// Gets the deal amount for a charge from t_opr_charge_icbc rows whose cardflag_chr is 5 or
        /// 6, using the first row only; dealmoney stays 0 when the privilege check fails, no row
        /// matches, or the value cannot be parsed.
        /// </summary>
        [AutoComplete]
        public long m_lngGetICBCDealmoney(System.Security.Principal.IPrincipal p_objPrincipal,
            string strChargeNO,
                out decimal dealmoney,
            string p_strHjalririaID)
        {
            long lngRes = 0;

            dealmoney = 0;
            //检查权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc",
                "m_lngGetICBCDealmoney");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = string.Empty;
            DataTable dt = new DataTable();
            strSql = @"select a.dealmoney_dec from  t_opr_charge_icbc a where a.cardflag_chr in (5,6) and a.chargeno_chr = ?
and a.hjalririaid_chr=?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams;
            objHRPSvc.CreateDatabaseParameter(2, out objParams);
            objParams[0].Value = strChargeNO;
            objParams[1].Value = p_strHjalririaID;
            try
            {
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParams);
                // A positive code and at least one row are both needed before the first row's
                // first column is parsed.
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    decimal dec = 0;
                    // TryParse sets dec to 0 on failure, so text such as "12.5" gives 12.5 and
                    // unparsable text gives 0 without raising an exception.
                    decimal.TryParse(dt.Rows[0][0].ToString(), out dec);
                    dealmoney = dec;
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                new clsLogText().LogError(strEx);
            }
            objHRPSvc.Dispose();
            objHRPSvc = null;
            return lngRes;
        }
		#region 根据入院记录、发票号、起止日期查询发票数据
        /// <summary>
        /// A variant of the first invoice method that adds bed number, patient sex, birth date and
        /// pay type ID to the main row, groups details by charge item type, totals prepayments per
        /// currency category and fills dtbYb with insurance amounts chosen by the pay type. All six
        /// out tables start as null, so on the -1 return, or when the main query finds nothing, the
        /// tables not yet filled stay null rather than empty.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInvoiceByChargeNo_Obdatix(System.Security.Principal.IPrincipal p_objPrincipal, 
            string ChargeNo,
            out DataTable dtMain, out DataTable dtDet,
            out DataTable dtPrepay, out DataTable dtPayMode, out DataTable dtItemDate,
            out DataTable dtbYb, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql;
            dtMain = null;
            dtDet = null;
            dtPrepay = null;
            dtPayMode = null;
            dtItemDate = null;
            dtbYb = null;


            //检查权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc", "m_lngGetInvoiceByChargeNo_Obdatix");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc;
                IDataParameter[] objParams;

                // Same joins as the first method's main query except that t_ins_cszyreg is dropped
                // and bed (j) and patient (k) are added as outer joins, so a missing bed or
                // patient record leaves bed_no, sex_chr and birth_dat null without dropping the
                // charge.
                strSql = @"select a.class_int,
                               c.invoiceno_vchr,
                               c.invdate_dat,
                               c.totalsum_mny,
                               c.status_int,
                               c.sbsum_mny,
                               c.acctsum_mny,
                               c.discar_mny,
                               d.inpatientid_chr,
                               d.inpatientcount_int,
                               d.inpatient_dat,
                               d.paytypeid_chr,
                               e.lastname_vchr,
                               f.empno_chr,
                               f.lastname_vchr as empname,
                               g.deptname_vchr,
                               h.paytypename_vchr,
                               i.outhjalriria_dat as outpatient_dat,
                               j.bed_no,
                               k.sex_chr,
                               k.birth_dat
                          from t_opr_bih_charge a,
                               t_opr_bih_chargedefinv b,
                               t_opr_bih_invoice2 c,
                               t_opr_bih_register d,
                               t_opr_bih_registerdetail e,
                               t_bse_employee f,
                               t_bse_deptdesc g,
                               t_bse_patientpaytype h,
                               (select registerid_chr, outhjalriria_dat, hjalririaid_chr
                                  from t_opr_bih_leave
                                 where status_int = 1
                                  and hjalririaid_chr=?) i,
                               t_bse_bed j,
                               t_bse_patient k
                         where a.chargeno_chr = b.chargeno_chr
                           and b.invoiceno_vchr = c.invoiceno_vchr
                           and a.registerid_chr = d.registerid_chr
                           and a.registerid_chr = e.registerid_chr
                           and d.deptid_chr = g.deptid_chr
                           and a.status_int = 1
                           and a.operemp_chr = f.empid_chr(+)
                           and d.paytypeid_chr = h.paytypeid_chr(+)
                           and a.registerid_chr = i.registerid_chr(+)
                           and d.bedid_chr = j.bedid_chr(+)
                           and d.patientid_chr = k.patientid_chr(+)
                           and g.attributeid = '0000002'
                           and a.chargeno_chr = ?
                           and a.hjalririaid_chr=?
                           and b.hjalririaid_chr=?
                           and c.hjalririaid_chr=?
                           and d.hjalririaid_chr=?
                           and e.hjalririaid_chr=?
                           and f.hjalririaid_chr(+)=?
                           and g.hjalririaid_chr=?
                           and h.hjalririaid_chr(+)=?
                           and i.hjalririaid_chr(+)=?
                           and j.hjalririaid_chr(+)=?
                           and k.hjalririaid_chr(+)=?";
                objHRPSvc = new clsHRPTableService();
                // Thirteen values: the hjalriria ID for the leave subquery, the charge number, then
                // eleven hjalriria IDs for a to k in order.
                objHRPSvc.CreateDatabaseParameter(13, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = ChargeNo;
                objParams[2].Value = p_strHjalririaID;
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
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtMain, objParams);
                // As in the first method, follow-up queries run only when the main query succeeds
                // with at least one row; this variant has no settlement-merge step and leaves
                // dtMain as the query returned it.
                int intCount = dtMain.Rows.Count;
                if (lngRes > 0 && intCount > 0)
                {
                    string strInvNo = dtMain.Rows[0]["invoiceno_vchr"].ToString().Trim();
                    // Details are grouped by item category and t_bse_chargeitemextype name; the
                    // flag_int filter and t2's hjalriria filter carry no (+), so categories
                    // without a type row of flag 4 drop out of dtDet.
                    strSql = @"select t1.invoiceno_vchr,
       t1.itemcatid_chr,
       t2.typename_vchr,
       sum(t1.totalsum_mny) as totalsum_mny,
       sum(t1.acctsum_mny) as acctsum_mny
  from t_opr_bih_invoice2de t1, t_bse_chargeitemextype t2
 where t1.itemcatid_chr = t2.typeid_chr(+)
   and t2.flag_int = 4
   and t1.invoiceno_vchr = ?
and t1.hjalririaid_chr=?
and t2.hjalririaid_chr=?
 group by t1.invoiceno_vchr, t1.itemcatid_chr, t2.typename_vchr";
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = strInvNo;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtDet, objParams);
                    // Prepayments are summed per cuycate_int and decode turns codes 1 to 4 into
                    // fixed label texts, with a catch-all label for any other code, returned in a
                    // column still named cuycate_int. Because the sum runs over the prepay and
                    // paytype-0 payment join, each prepay amount is counted once per matching
                    // payment row.
                    strSql = @"select decode(t.cuycate_int,
              1,
              '现金：',
              2,
              '支票：',
              3,
              '银行卡：',
              4,
              '汇款单：',
              '其他：') as cuycate_int,
       t.money_dec
  from (select b.cuycate_int, sum(b.money_dec) as money_dec
          from t_opr_bih_charge a, t_opr_bih_prepay b, t_opr_bih_payment c
         where a.chargeno_chr = b.chargeno_chr
           and a.chargeno_chr = c.chargeno_vchr
           and a.status_int = 1
           and c.paytype_int = 0
           and a.chargeno_chr = ?
           and a.hjalririaid_chr=?
           and b.hjalririaid_chr=?
           and c.hjalririaid_chr=?
         group by b.cuycate_int) t";
                    // The charge number, then the hjalriria ID for a, b and c inside the grouped
                    // subquery.
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = ChargeNo;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtPrepay, objParams);
                    // Same payment query as the first method: every payment row of the charge with
                    // its paid and refunded sums.
                    strSql = @"select b.paytype_int, b.paysum_mny, b.refusum_mny
                              from t_opr_bih_charge a, t_opr_bih_payment b
                             where a.chargeno_chr = b.chargeno_vchr
                               and a.status_int = 1
                               and a.chargeno_chr = ?
                               and a.hjalririaid_chr=?
                               and b.hjalririaid_chr=?";
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = ChargeNo;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtPayMode, objParams);

                    // Same '0016' item-ID lookup and registration-ID lookup as the first method,
                    // both feeding the date-range query below, and both replaced only on a
                    // positive code.
                    strSql = @"select parmvalue_vchr
                                  from t_bse_sysparm 
                                 where status_int = 1 
                                   and parmcode_chr = '0016'
                                   and hjalririaid_chr=? ";
                    string strDateSysCode = "";
                    DataTable dt_Temp = new DataTable();
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt_Temp, objParams);
                    if (lngRes > 0)
                    {
                        strDateSysCode = dt_Temp.Rows[0][0].ToString().Trim();
                    }

                    strSql = @"select a.registerid_chr from t_opr_bih_charge a where a.chargeno_chr = ? and a.hjalririaid_chr=? ";
                    string strRegId = "";
                    dt_Temp = new DataTable();
                    objHRPSvc.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = ChargeNo;
                    objParams[1].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt_Temp, objParams);
                    if (lngRes > 0)
                    {
                        strRegId = dt_Temp.Rows[0][0].ToString().Trim();
                    }

                    strSql = @"select (select max(to_char(a.chargeactive_dat, 'yyyy-mm-dd'))
                              from (select a.pchargeid_chr, a.chargeactive_dat
                                      from t_opr_bih_patientcharge a
                                     where a.chargeitemid_chr <> ?
                                       and a.chargeactive_dat is not null
                                       and a.registerid_chr = ?
                                       and a.hjalririaid_chr=?) a,
                                   (select a.pchargeid_chr, a.chargeno_chr
                                      from t_opr_bih_chargeitementry a
                                     where a.registerid_chr = ?
                                       and a.chargeno_chr = ?
                                       and a.hjalririaid_chr=?) b
                             where a.pchargeid_chr = b.pchargeid_chr) as maxdate,
                           (select min(to_char(a.chargeactive_dat, 'yyyy-mm-dd'))
                              from (select a.pchargeid_chr, a.chargeactive_dat
                                      from t_opr_bih_patientcharge a
                                     where a.chargeitemid_chr <> ?
                                       and a.chargeactive_dat is not null
                                       and a.registerid_chr = ?
                                       and a.hjalririaid_chr=?) a,
                                   (select a.pchargeid_chr, a.chargeno_chr
                                      from t_opr_bih_chargeitementry a
                                     where a.registerid_chr = ?
                                       and a.chargeno_chr = ?
                                       and a.hjalririaid_chr=?) b
                             where a.pchargeid_chr = b.pchargeid_chr) as mindate
                          from dual";
                    objHRPSvc.CreateDatabaseParameter(12, out objParams);
                    objParams[0].Value = strDateSysCode;
                    objParams[1].Value = strRegId;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = strRegId;
                    objParams[4].Value = ChargeNo;
                    objParams[5].Value = p_strHjalririaID;
                    objParams[6].Value = strDateSysCode;
                    objParams[7].Value = strRegId;
                    objParams[8].Value = p_strHjalririaID;
                    objParams[9].Value = strRegId;
                    objParams[10].Value = ChargeNo;
                    objParams[11].Value = p_strHjalririaID;
                    // Unlike the first method, the date range here is read with
                    // lngGetDataTableWithParameters, and its code is overwritten if an insurance
                    // branch runs.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtItemDate, objParams);

                    // The first main row's pay type ID decides which insurance table dtbYb is read
                    // from. The three system parameters are tested in the order '0038', '0036',
                    // '4036' and the first whose value contains the ID wins; with no match dtbYb
                    // stays null.
                    string strPayMode = dtMain.Rows[0]["paytypeid_chr"].ToString().Trim();
                    // Contains is a substring test on the parameter text, so a value such as
                    // "12,34" matches a pay type ID of "12" but also "2" or "3".
                    if (objHRPSvc.m_strGetSysParaValue("0038", p_strHjalririaID).Contains(strPayMode))
                    {
                        // Each branch keeps only the latest record per invoice by comparing
                        // recorddate_dat with that invoice's maximum, so two records sharing the
                        // latest date both appear, and mzorzy_int 2 narrows it further. For a
                        // charge with type_int 2 each amount is negated by decode, so a tczf of
                        // 100 comes back as -100.
                        strSql = @"select a.chargeno_chr,
       decode(a.type_int,
              2,
              -t.tczf,
              t.tczf) as yb_tc,
       decode(a.type_int, 2, -t.zhzf, t.zhzf) as yb_zh,
       decode(a.type_int, 2, -t.gwybc, t.gwybc) as yb_gfy,
       decode(a.type_int, 2, -t.delpje, t.delpje) as yb_de,
       0 as yb_mz,
       0 as yb_fmyh,
       '1' as xzlb,
       0 as sy_tc,
       0 as gs_tc
  from t_ins_sybmzcharge  t,
       t_opr_bih_charge       a,
       t_opr_bih_chargedefinv b
 where t.recorddate_dat =
       (select max(t2.recorddate_dat)
          from t_ins_sybmzcharge t2
         where t2.invoiceno_vchr = t.invoiceno_vchr
               and  t2.hjalririaid_chr=?)
   and t.mzorzy_int = 2
   and t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
   and a.chargeno_chr = ?
   and a.hjalririaid_chr=?
   and b.hjalririaid_chr=?
   and t.hjalririaid_chr=?";
                        // Five values in placeholder order: the hjalriria ID for the max subquery,
                        // the charge number, then the hjalriria ID for a, b and t; the two
                        // branches below bind the same way.
                        objHRPSvc.CreateDatabaseParameter(5, out objParams);
                        objParams[0].Value = p_strHjalririaID;
                        objParams[1].Value = ChargeNo;
                        objParams[2].Value = p_strHjalririaID;
                        objParams[3].Value = p_strHjalririaID;
                        objParams[4].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbYb, objParams);
                    }
                    else if (objHRPSvc.m_strGetSysParaValue("0036", p_strHjalririaID).Contains(strPayMode))
                    {
                        // Column names and order match the first branch. yb_tc adds tczhzf,
                        // zgybtczhzf and tsjbzhzf and negates the total for type_int 2, so 50, 30
                        // and 20 give 100 or -100; a null in any of the three makes yb_tc null.
                        // yb_zh, yb_gfy and yb_de are fixed at 0.
                        strSql = @"select a.chargeno_chr,
       decode(a.type_int,
              2,
              -t.tczhzf - t.zgybtczhzf - t.tsjbzhzf,
              t.tczhzf + t.zgybtczhzf + t.tsjbzhzf) as yb_tc,
       0 as yb_zh,
       0 as yb_gfy,
       0 as yb_de,
       decode(a.type_int, 2, -t.mzbsje, t.mzbsje) as yb_mz,
       decode(a.type_int, 2, -t.jxxmbxje, t.jxxmbxje) as yb_fmyh,
       '1' as xzlb,
       0 as sy_tc,
       0 as gs_tc
  from t_ins_szxnhybmzcharge  t,
       t_opr_bih_charge       a,
       t_opr_bih_chargedefinv b
 where t.recorddate_dat =
       (select max(t2.recorddate_dat)
          from t_ins_szxnhybmzcharge t2
         where t2.invoiceno_vchr = t.invoiceno_vchr
               and  t2.hjalririaid_chr=?)
   and t.mzorzy_int = 2
   and t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
   and a.chargeno_chr = ?
   and a.hjalririaid_chr=?
   and b.hjalririaid_chr=?
   and t.hjalririaid_chr=?";
                        objHRPSvc.CreateDatabaseParameter(5, out objParams);
                        objParams[0].Value = p_strHjalririaID;
                        objParams[1].Value = ChargeNo;
                        objParams[2].Value = p_strHjalririaID;
                        objParams[3].Value = p_strHjalririaID;
                        objParams[4].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbYb, objParams);
                    }
                    else if (objHRPSvc.m_strGetSysParaValue("4036", p_strHjalririaID).Contains(strPayMode))
                    {
                        //农合不保存到医保补差记录中，记录在t_opr_bih_chargenh
                        strSql = @"select a.chargeno_chr,
       decode(a.type_int,
              2,
              -t.tczf,
              t.tczf) as yb_tc,
       decode(a.type_int, 2, -t.gwybc, t.gwybc) as yb_gfy,
       decode(a.type_int, 2, -t.mzjzje, t.mzjzje) as yb_mz,
       decode(a.type_int, 2, -t.zhzf, t.zhzf) as yb_zh,
       decode(a.type_int, 2, -t.delpje, t.delpje) as yb_de,
       0 as yb_fmyh,
       t.xzlb_vchr as xzlb,
       decode(a.type_int, 2, -t.sytczfje, t.sytczfje) as sy_tc,
       decode(a.type_int, 2, -t.gstczfje, t.gstczfje) as gs_tc
  from t_ins_newszsybmzcharge  t,
       t_opr_bih_charge       a,
       t_opr_bih_chargedefinv b
 where t.recorddate_dat =
       (select max(t2.recorddate_dat)
          from t_ins_newszsybmzcharge t2
         where t2.invoiceno_vchr = t.invoiceno_vchr
                 and  t2.hjalririaid_chr=?)
   and t.mzorzy_int = 2
   and t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
   and a.chargeno_chr = ?
   and a.hjalririaid_chr=?
   and b.hjalririaid_chr=?
   and t.hjalririaid_chr=?";
                        objHRPSvc.CreateDatabaseParameter(5, out objParams);
                        objParams[0].Value = p_strHjalririaID;
                        objParams[1].Value = ChargeNo;
                        objParams[2].Value = p_strHjalririaID;
                        objParams[3].Value = p_strHjalririaID;
                        objParams[4].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbYb, objParams);
                    }
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                // The log gets the exception; lngRes keeps the code of the last finished call and
                // any tables not yet filled stay null.
                string e = objEx.Message;
                new clsLogText().LogError(objEx);
            }


            return lngRes;
        }
        #endregion
        #region//平台取关联信息
        /// <summary>
        /// Maps a platform code to its platform ID for this hjalriria with no privilege check.
        /// lngRes starts at -1 and is forced back to -1 on exception; the result is the first row's
        /// trimmed ID or string.Empty when nothing matches, and the finally block disposes the
        /// service on every path.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPlatformRelation(string p_strPlatformCode, string p_strHjalririaID, out string p_strResult)
        {
            long lngRes = -1;
            p_strResult = string.Empty;
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            // Only rows with status_int 1 are considered; two values are bound, the platform code
            // then the hjalriria ID.
            string sql = @"select t.platform_id_vchr from t_bse_platform_relation t where t.platform_code_vchr=? and t.status_int=1 and t.hjalririaid_chr=?";
            try
            {
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strPlatformCode;
                objParams[1].Value = p_strHjalririaID;
                DataTable dt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out dt, objParams);
                // dt is tested for null as well as for rows because it starts null here and the
                // service might not have filled it.
                if (dt != null && dt.Rows.Count > 0)
                {
                    p_strResult = dt.Rows[0]["platform_id_vchr"].ToString().Trim();
                }
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
                lngRes = -1;
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;

        }
        #endregion
        #region//病人与医院关联的病人类型信息
        /// <summary>
        /// 病人与医院关联的病人类型信息
        /// </summary>
        /// <param name="p_strPatientPaytypeID">病人类型编码</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <param name="p_strResult">返回类型</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientPaytypeInfo(string p_strPatientPaytypeID, string p_strHjalririaID, out string p_strResult)
        {
            // Looks up a pay type's name by ID for this hjalriria using the same pattern as the
            // platform lookup: -1 start and -1 on exception, first row taken and trimmed,
            // string.Empty when nothing matches, and disposal in finally.
            long lngRes = -1;
            p_strResult = string.Empty;
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            // No status_int filter is applied here, so any pay type row with the ID and hjalriria
            // is returned.
            string sql = @"select t.paytypename_vchr
                                  from t_bse_patientpaytype t
                                 where t.paytypeid_chr = ?
                                   and t.hjalririaid_chr = ?";
            try
            {
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strPatientPaytypeID;
                objParams[1].Value = p_strHjalririaID;
                DataTable dt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out dt, objParams);
                if (dt != null && dt.Rows.Count > 0)
                {
                    p_strResult = dt.Rows[0]["paytypename_vchr"].ToString().Trim();
                }
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
                lngRes = -1;
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;

        }
        #endregion
        #region//取门诊住院挂上的数据
        /// <summary>
        /// /取门诊住院挂上的数据
        /// </summary>
        /// <param name="p_strRegisterID">住院登记号</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <param name="p_dtbResult">返回参数表</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBihRegisterResultForYB(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Returns the serial numbers and contents from the insurance detail list for one
            // registration; p_dtbResult starts as an empty table and is replaced by the service's
            // table, and the result is -1 if the query throws.
            long lngRes = -1;
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            // Only status 1 rows of business type '011InHjalririaRegister' are returned.
            string sql = @"select t.serialnum, t.serialcontent
                              from T_INS_DETAI_LIST t
                             where t.registerid = ?
                               and t.detailliststatus = 1
                               and t.businisstype_chr = '011InHjalririaRegister'
                               and t.hjalririaid_chr = ?";
            try
            {
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strRegisterID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out p_dtbResult, objParams);
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
                lngRes = -1;
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;

        }
        #endregion
        #region//获取病人基本信息
        /// <summary>
        /// 获取病人基本信息
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientData(string p_strPatientID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Reads govcard_chr for one patient of this hjalriria; when the patient is not found
            // the caller gets a table with no rows, and -1 comes back only on an exception.
            long lngRes = -1;
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            string sql = @"select t.govcard_chr
                                  from t_bse_patient t
                                 where t.patientid_chr = ?
                                   and t.hjalririaid_chr = ?";
            try
            {
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strPatientID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out p_dtbResult, objParams);
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
                lngRes = -1;
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;

        }
        #endregion
        #region//取费用明细
        [AutoComplete]
        public long m_lngGetBihChargeResultForYB(string p_strbillno, string p_strPatientid, string p_strHjalririaID,
            string p_strDate, out DataTable p_dtbResult)
        {
            // Returns insurance detail-list rows for one serial number and patient, keeping only
            // rows with a non-null chargetotalmoney_chr and adding registerid_chr and
            // medicalcategory_chr from the patient's registration; three values are bound in
            // placeholder order.
            long lngRes = -1;
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            // Both tables are tied on hjalriria ID in the join, so the single hjalriria filter
            // applies to both.
            string sql = @"select a.registerid_chr,
                               a.medicalcategory_chr,
                               y.serialnum,
                               y.serialcontent,
                               y.dodate
                          from t_opr_patientregister a, t_ins_detai_list y
                         where a.hjalririaid_chr = y.hjalririaid_chr
                           and a.registerid_chr = y.registerid
                           and y.serialnum = ?
                           and y.chargetotalmoney_chr is not null
                           and a.patientid_chr = ?
                           and a.hjalririaid_chr = ?";
            try
            {
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strbillno;
                objParams[1].Value = p_strPatientid;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out p_dtbResult, objParams);
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
                lngRes = -1;
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;

        }
        #endregion

        #region 取结算方式
        [AutoComplete]
        /// <summary>
        /// 取结算方式
        /// </summary>
        /// <param name="p_dtbResult">返回参数表</param>
        /// <returns></returns>
        public long m_lngGetPayType(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Lists pay types with status_int 0 and pstatus_int 1 ordered by paytypeid_vchr; the
            // SQL has no placeholders, so it goes through lngGetDataTableWithoutParameters, and
            // lngRes stays 0 if the query throws.
            long lngRes = 0;
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                string sql = @"select t.paytypeid_vchr,t.paytype_vchr from t_bse_paytype t
                                where t.status_int=0 and t.pstatus_int = 1
                                      order by t.paytypeid_vchr";
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(sql, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }
        #endregion
        #region 取出院的门诊住院的信息
        [AutoComplete]
        /// <summary>
        /// 取出院的门诊住院的信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngGetMzInfo(string p_strRegisterID, string p_strBusinisstype, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Returns the insurance detail-list rows for one registration and business type,
            // adding the insurance ID and name from the registration's register type; lngRes
            // becomes -1 on exception.
            long lngRes = 0;
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                // All joins are inner and tied on hjalriria ID, so a registration with no register
                // type gives no row.
                string sql = @"select t.serialnum,
                               t.detailliststatus,
                               t.serialcontent,
                               b.insuranceid_chr,
                               b.insurancename_chr
                          from t_ins_detai_list t, t_opr_patientregister a, t_bse_registertype b
                         where t.hjalririaid_chr = b.hjalririaid_chr
                           and t.hjalririaid_chr = a.hjalririaid_chr
                           and t.registerid = a.registerid_chr
                           and a.registertypeid_chr = b.registertypeid_chr
                           and t.registerid = ?
                           and t.businisstype_chr = ?
                           and t.hjalririaid_chr = ?";
                IDataParameter[] objParams;
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strRegisterID;
                objParams[1].Value = p_strBusinisstype;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = -1;
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 农合取费用.
        [AutoComplete]
        /// <summary>
        /// 取费用
        /// </summary>
        /// <param name="CurrChargeNo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngGetChargeResultForYBZF(string CurrChargeNo, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Lists the charge items of one charge with their report group name, item code, spec,
            // unit, unit price, amount and total; lngRes starts at -1 and stays so if the query
            // throws.
            long lngRes = -1;
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                // flag_int like '4%' matches any flag whose text starts with 4, such as 4 or 41,
                // unlike the = 4 used elsewhere. The hjalriria ID is bound before the charge number
                // here. Items whose category has no group under report '1304' are left out.
                string sql = @" select b.groupname_chr,
                                    c.itemcode_vchr,
                                    t.chargeitemname_chr,
                                    t.spec_vchr,
                                    t.unit_vchr,
                                    t.unitprice_dec,
                                    t.amount_dec,
                                    t.totalmoney_dec
                               from t_opr_bih_chargeitementry t,
                                    t_aid_rpt_gop_rla         a,
                                    t_aid_rpt_gop_def         b,
                                    t_bse_chargeitem          c
                              where a.rptid_chr = b.rptid_chr
                                and a.groupid_chr = b.groupid_chr
                                and a.typeid_chr = t.invcateid_chr
                                and t.hjalririaid_chr = a.hjalririaid_chr
                                and t.hjalririaid_chr = b.hjalririaid_chr
                                and t.hjalririaid_chr = c.hjalririaid_chr
                                and c.itemid_chr = t.chargeitemid_chr
                                and a.flag_int like '4%'
                                and a.rptid_chr = '1304'
                                and t.hjalririaid_chr = ?
                                and t.chargeno_chr = ?";
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = CurrChargeNo;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }

        [AutoComplete]
        /// <summary>
        /// 取费用
        /// </summary>
        /// <param name="CurrChargeNo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngGetChargToPayType(string CurrChargeNo, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Each payment row of the charge becomes one result row holding the pay type text and
            // paysum_mny, with the paytype_int compared against paytypeid_vchr; the numeric code
            // itself is not returned, and lngRes stays -1 if the query throws.
            long lngRes = -1;
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                // The hjalriria ID is bound first, then the charge number. Payments whose type has
                // no row with pstatus_int 1 and status_int 0 are left out.
                string sql = @" select b.paytype_vchr, a.paysum_mny
                                  from t_opr_bih_payment a, t_bse_paytype b
                                 where a.paytype_int = b.paytypeid_vchr
                                   and b.pstatus_int = 1
                                   and b.status_int = 0
                                   and a.hjalririaid_chr = ?
                                   and a.chargeno_vchr = ? ";
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = CurrChargeNo;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }
        #endregion
        #region//查询市医保医院费用
        /// <summary>
        ///  查询市医保医院费用
        /// </summary>
        /// <param name="strChargeNo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetWELDALINCharge(string strChargeNo, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Reads akb066, bka839 and ake039 from t_ins_inppay for rows whose aaz218 equals the
            // given charge number in this hjalriria; lngRes stays -1 if the query throws.
            long lngRes = -1;
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                string sql = @" select t.akb066,t.bka839,t.ake039
                               from t_ins_inppay t
                              where t.aaz218 = ? and t.hjalririaid_chr=?";
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = strChargeNo;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }
        #endregion
        #region//自助平台查询医疗业务退还明细
        /// <summary>
        /// 自助平台查询医疗业务退还明细
        /// </summary>
        /// <param name="invoiceno"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetGALRIRACharge(string invoiceno, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Reads the settlement split columns and jsrq of T_INS_INPPAY_GALRIRA for one invoice
            // number, one row per stored record with no status filter; lngRes stays -1 if the
            // query throws.
            long lngRes = -1;
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                string sql = @" select gzzfuje,gzzfeje,tczfje,xjzfuje,xjzfeje ,bcyltczf,dbtczf,mzdbtczf,mzyftczf,jsrq   from T_INS_INPPAY_GALRIRA
                              where invoiceno = ? and hjalririaid_chr=?";
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = invoiceno;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询pos机退还明细. 检测发票号对应pos信息是否登记
        /// </summary>
        /// <param name="strChargeNo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetGALRIRAPosCharge(string strChargeNo, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Only the presence of a row matters: select 1 returns one constant column per
            // matching T_INS_ZSTHPOS row, so the caller tests the row count; the value passed as
            // strChargeNo is compared with InvoiceNO.
            long lngRes = -1;
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                string sql = @" select 1 from T_INS_ZSTHPOS
                              where InvoiceNO = ? and hjalririaid_chr=?";
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = strChargeNo;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询医保结算费用明细
        /// </summary>
        /// <param name="p_strInvoiceno"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetGALRIRACharge_s(string p_strInvoiceno, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Reads the insurance settlement amounts stored for an invoice in
            // t_ins_gzybapichargeinfo. Seven columns carry Chinese aliases, so callers must read
            // them by those alias names, while setl_time and the remaining fund columns keep their
            // own names; lngRes stays -1 if the query throws.
            long lngRes = -1;
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                string sql = @" select acct_pay 个账, medfee_sumamt 总额,fulamt_ownpay_amt 全自费,psn_cash_pay 个人现金,
                                act_pay_dedc 起付线,preselfpay_amt 先行自付,fund_pay_sumamt 基金支付,setl_time, 
                                hifp_pay,hifmi_pay,maf_pay,oth_pay,hifob_pay,hifes_pay,cvlserv_pay,overlmt_selfpay
                               from t_ins_gzybapichargeinfo
                              where invoiceno_vchr = ? and hjalririaid_chr=?";
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strInvoiceno;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }
        #endregion
    }
}
