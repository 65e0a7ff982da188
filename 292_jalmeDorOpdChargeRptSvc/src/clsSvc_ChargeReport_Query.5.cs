/*
 * Supplies data for outpatient charge reports: two employee lists for selection and one checkout
 * report that runs in either summary or detail mode. Each method first passes the caller's
 * principal to m_lngCheckCallPrivilege, and a negative result makes it return -1 with null out
 * tables. Queries go through clsHRPTableService with positional ? parameters, whose values must be
 * set in the same order as the marks appear in the SQL text. Exceptions are logged through
 * clsLogText and not rethrown, so callers see only the long result and whatever the out tables
 * hold. The methods shown use only local variables, so they can be called in any order.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary> 
    /// The Service Facade Layer for ChargeReport.
    /// </summary>
    public partial class clsSvc_ChargeReport_Query : clsMiddleTierBase
    {
        /// <summary>
        /// Returns the distinct employees of the hjalriria with status_int 0 or 1 who belong to any
        /// of five fixed departments, as empid_chr, empno_chr, lastname_vchr and pycode_chr. A
        /// leading selector row is added when any employee is found. The return value is the data
        /// call's result, or -1 when the privilege check fails.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngFinanceEmp(string p_strHjalririaID, IPrincipal p_objPrincipal, out DataTable dtbResult)
        {
            //initialize default values
            long lngRes = 0;
            //out value
            dtbResult = null;
            //check user privilege here bypass check version 
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "Inf_clsSvc_ChargeReport_Query",
                MethodBase.GetCurrentMethod().Name);
            // A negative privilege result stops the method before any query runs, and dtbResult
            // stays null.
            if (lngRes < 0)
            {
                return -1;
            }

            clsHRPTableService objHRPSer = null;

            try
            {
                objHRPSer = new clsHRPTableService();
                // DISTINCT is needed because the join to t_bse_deptemp yields one row per
                // department membership, so an employee in two of the listed departments would
                // otherwise appear twice. Both tables are matched on the hjalriria id. The sort by
                // empno_chr fixes the order of every row after the selector row.
                string strSQL = @"select distinct e.empid_chr, e.empno_chr, e.lastname_vchr, e.pycode_chr
                                  from t_bse_deptemp m, t_bse_employee e
                                 where m.empid_chr = e.empid_chr  and m.hjalririaid_chr=? and e.hjalririaid_chr=?
                                   and m.deptid_chr in
                                       ('0000411', '0000410', '0000409', '0000408', '0000357')
                                   and (e.status_int = 1 or e.status_int = 0)
                                 order by e.empno_chr";
                System.Data.IDataParameter[] objParams;
                // Both ? marks take the same hjalriria id, bound by position: index 0 goes to
                // m.hjalririaid_chr and index 1 to e.hjalririaid_chr.
                objHRPSer.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = (object)p_strHjalririaID;
                objParams[1].Value = (object)p_strHjalririaID;
                // The service call's result replaces the privilege result and becomes the method's
                // return value.
                lngRes = objHRPSer.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                // Dispose is reached only when the query does not throw. The DataTable it filled
                // stays usable after this call.
                objHRPSer.Dispose();
                // The selector row is added only when at least one employee came back. A null or
                // empty result reaches the caller unchanged and without that row.
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    DataRow row = dtbResult.NewRow();
                    row["empid_chr"] = "0000000";
                    row["lastname_vchr"] = "全部";
                    row["pycode_chr"] = "QB";
                    row["empno_chr"] = "";
                    // InsertAt puts the row at index 0, ahead of the rows sorted by empno_chr.
                    // NewRow only builds the row, so without this insert it would not appear in
                    // the table.
                    dtbResult.Rows.InsertAt(row, 0);
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                // On an exception the error is logged and swallowed. lngRes keeps its last value,
                // so a failure before the query returns the non-negative privilege result rather
                // than -1, and dtbResult may still be null.
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                // Only the reference is dropped here; disposal happens inside the try block.
                objHRPSer = null;
            }

            //return result
            return lngRes;
        }

        /// <summary>
        /// Lists employees who appear on any charge of the hjalriria as recemp_chr or operemp_chr.
        /// It adds the same leading "全部" row as m_lngFinanceEmp.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetRecEmp(IPrincipal p_objPrincipal, string p_strHjalririaId, out System.Data.DataTable dtbResult)
        {
            //initialize default values
            long lngRes = 0;
            //out value
            dtbResult = null;
            //check user privilege here bypass check version 
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "Inf_clsSvc_ChargeReport_Query",
                MethodBase.GetCurrentMethod().Name);
            // This is the same early exit as in m_lngFinanceEmp, leaving dtbResult null.
            if (lngRes < 0)
            {
                return -1;
            }

            clsHRPTableService objHRPSer = null;

            try
            {
                objHRPSer = new clsHRPTableService();
                // UNION removes employees who appear in both roles. t_bse_employee is not filtered
                // by hjalriria or status, so only t_opr_charge restricts the hjalriria.
                string strSQL = @"select f.empid_chr, f.lastname_vchr, f.pycode_chr, f.empno_chr
                                          from (select b.empid_chr,
                                                                b.lastname_vchr,
                                                                b.pycode_chr,
                                                                b.empno_chr
                                                  from t_bse_employee b
                                                 where exists (select 1
                                                          from t_opr_charge a
                                                         where a.recemp_chr = b.empid_chr
                                                           and a.hjalririaid_chr = ?)
                                                union
                                                select d.empid_chr,
                                                                d.lastname_vchr,
                                                                d.pycode_chr,
                                                                d.empno_chr
                                                  from t_bse_employee d
                                                 where exists (select 1
                                                          from t_opr_charge c
                                                         where c.operemp_chr = d.empid_chr
                                                           and c.hjalririaid_chr = ?)) f
                                         order by f.empno_chr";

                System.Data.IDataParameter[] objParams;
                // The first value fills the ? in the recemp_chr branch of the union, and the
                // second fills the ? in the operemp_chr branch.
                objHRPSer.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = (object)p_strHjalririaId;
                objParams[1].Value = (object)p_strHjalririaId;
                lngRes = objHRPSer.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                objHRPSer.Dispose();
                // As in m_lngFinanceEmp, the selector row goes in front only when the union
                // returned rows.
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    DataRow row = dtbResult.NewRow();
                    row["empid_chr"] = "0000000";
                    row["lastname_vchr"] = "全部";
                    row["pycode_chr"] = "QB";
                    row["empno_chr"] = "";
                    dtbResult.Rows.InsertAt(row, 0);
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                // Errors are logged and swallowed as in m_lngFinanceEmp, and the method returns
                // lngRes as last set.
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                objHRPSer = null;
            }

            //return result
            return lngRes;
        }

        /// <summary>
        /// 结账报表--门诊结算处报表--门诊人员工作量报表过程
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetCheckOutOfData(IPrincipal objPrincipal, string p_strHjalririaId, string RptID, int RptType, int intRecFlag,
            string OPREMPID, string[] strDate, out System.Data.DataTable dtRecipesumde,
            out System.Data.DataTable dtCheckOut, out System.Data.DataTable dtRecipeinv)
        {
            //initialize default values
            long lngRes = 0;
            //out value
            dtRecipesumde = null;
            // With RptType 0, the three out tables get group totals, per-payment charge rows and
            // invoiced charges before the cutoff strDate[0]. With any other RptType, dtRecipesumde
            // gets group totals for the strDate[0] to strDate[1] range, dtCheckOut is replaced by
            // a payment-type summary and dtRecipeinv ends as an empty table.
            dtCheckOut = null;
            dtRecipeinv = null;
            //check user privilege here bypass check version 
            lngRes = this.m_lngCheckCallPrivilege(objPrincipal,
                "Inf_clsSvc_ChargeReport_Query",
                MethodBase.GetCurrentMethod().Name);
            // This early exit leaves all three out tables null.
            if (lngRes < 0)
            {
                return -1;
            }

            // From here on, lngRes holds only a query result or -1 from the catch.
            lngRes = 0;
            string strSQL = "";
            try
            {
                // One table service is reused for every query in either branch. It is disposed
                // only after the branch finishes without an exception.
                clsHRPTableService dbTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Any RptType other than 0 takes the detail branch. In this branch intRecFlag is
                // not used, and recflag_int is fixed at 0.
                if (RptType == 0) //合计报表
                {
                    // The inner query sums tolfee_mny per itemcatid_chr over one operator's
                    // charges with recflag_int 0 before the cutoff. The outer query maps those
                    // categories to the report groups of RptID through t_aid_rpt_gop_rla and sums
                    // them per groupname_chr. The (+) marks are Oracle outer joins, and groups
                    // whose total is 0 are dropped by tolfee <> 0.
                    strSQL = @"select a.groupname_chr as typename_vchr,
                                      sum (c.tolfee) as tolfee
                                 from t_aid_rpt_gop_def a,
                                      t_aid_rpt_gop_rla b,
                                      (select f.itemcatid_chr, sum (f.tolfee_mny) as tolfee
                                         from t_opr_charge d, t_opr_outpatientrecipesumde f
                                        where d.chargeno_chr = f.chargeno_chr
                                          and d.recflag_int = 0
                                          and d.operdate_dat < to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                          and d.operemp_chr = ?
                                          and d.hjalririaid_chr = ?  and d.hjalririaid_chr=f.hjalririaid_chr
                                     group by f.itemcatid_chr) c
                               where a.groupid_chr = b.groupid_chr(+)
                                 and b.typeid_chr = c.itemcatid_chr(+)
                                 and a.rptid_chr = ?
                                 and b.rptid_chr = ? and a.hjalririaid_chr=b.hjalririaid_chr(+)  and a.hjalririaid_chr=?
                                 and tolfee <> 0
                            group by a.groupname_chr";
                    // The six values follow the ? order: cutoff date, operator and hjalriria id for
                    // the inner query, then RptID twice and the hjalriria id for the groups.
                    dbTableService.CreateDatabaseParameter(6, out objParams);
                    objParams[0].Value = strDate[0];
                    objParams[1].Value = OPREMPID;
                    objParams[2].Value = p_strHjalririaId;
                    objParams[3].Value = RptID;
                    objParams[4].Value = RptID;
                    objParams[5].Value = p_strHjalririaId;
                    // The result code of this first query is not kept; lngRes is set by the next
                    // two queries instead.
                    dbTableService.lngGetDataTableWithParameters(strSQL, out dtRecipesumde, objParams);

                    // The join to t_opr_payment by chargeno_vchr gives one row per payment of each
                    // charge, with sbmoney as paysum_mny minus refusum_mny. A charge with several
                    // payments therefore repeats its charge columns.
                    strSQL = @"select a.chargeno_chr, a.paytypeid_chr, a.totalsum_mny, a.sbsum_mny,
                                      a.acctsum_mny, a.operemp_chr as opremp_chr,
                                      a.operdate_dat as recorddate_dat, a.type_int, a.status_int,
                                      b.paytypeid_chr, b.paytypeno_vchr, b.internalflag_int, c.paytype_int,
                                      (c.paysum_mny - c.refusum_mny) as sbmoney
                                 from t_opr_charge a, t_bse_patientpaytype b, t_opr_payment c
                                where a.paytypeid_chr = b.paytypeid_chr(+)
                                  and a.chargeno_chr = c.chargeno_vchr
                                  and a.recflag_int = 0
                                  and a.operdate_dat < to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                  and a.operemp_chr = ?
                                  and a.hjalririaid_chr = ? and a.hjalririaid_chr=b.hjalririaid_chr and a.hjalririaid_chr=c.hjalririaid_chr 
                             order by a.chargeno_chr";
                    objParams = null;
                    dbTableService.CreateDatabaseParameter(3, out objParams);
                    // The same cutoff, operator and hjalriria id filter all three summary queries,
                    // so all three describe the same set of charges up to strDate[0].
                    objParams[0].Value = strDate[0];
                    objParams[1].Value = OPREMPID;
                    objParams[2].Value = p_strHjalririaId;
                    lngRes = dbTableService.lngGetDataTableWithParameters(strSQL, out dtCheckOut, objParams);

                    // Only charges with status_int 1 are listed here, one row per invoice number
                    // in t_opr_chargedefinv. Rows are ordered by operation time, then charge
                    // number, then invoice number.
                    strSQL = @"select a.chargeno_chr, a.patientid_chr, a.paytypeid_chr,
                                      a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.hjalririaacctsum_mny,
                                      a.operemp_chr, a.operdate_dat, a.recflag_int, a.recemp_chr,
                                      a.recdate_dat, a.type_int, a.status_int, a.doctorid_chr,
                                      a.deptid_chr, a.groupid_chr, a.note_vchr, b.invoiceno_vchr
                                 from t_opr_charge a, t_opr_chargedefinv b
                                where a.chargeno_chr = b.chargeno_chr
                                  and a.status_int = 1
                                  and a.recflag_int = 0
                                  and a.operdate_dat < to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                  and a.operemp_chr = ?
                                  and a.hjalririaid_chr = ? and a.hjalririaid_chr=b.hjalririaid_chr
                             order by a.operdate_dat, a.chargeno_chr, b.invoiceno_vchr";
                    objParams = null;
                    dbTableService.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = strDate[0];
                    objParams[1].Value = OPREMPID;
                    objParams[2].Value = p_strHjalririaId;
                    // In summary mode, the method returns lngRes from this last query.
                    lngRes = dbTableService.lngGetDataTableWithParameters(strSQL, out dtRecipeinv, objParams);

                }
                else //明细报表
                {
                    // arrSQL and arrSQLValue grow in step. Each SQL fragment is added together
                    // with exactly the values for its ? marks, so the order of fragments must
                    // match the order of parameters when the text is joined and the parameters are
                    // filled.
                    ArrayList arrSQL = new ArrayList();
                    ArrayList arrSQLValue = new ArrayList();
                    string strTemp = "";

                    strTemp = @"
                                          and d.recflag_int = ?";
                    arrSQL.Add(strTemp);
                    arrSQLValue.Add(intRecFlag);

                    // Detail mode uses strDate[0] and strDate[1] as an inclusive range, so strDate
                    // needs two elements here. A shorter array throws, and the method returns -1.
                    strTemp = @"
                                          and d.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                              to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    arrSQL.Add(strTemp);
                    arrSQLValue.Add(strDate[0]);
                    arrSQLValue.Add(strDate[1]);

                    // A null or empty OPREMPID drops both the operator filter and its value, so
                    // the totals cover all operators.
                    if (!String.IsNullOrEmpty(OPREMPID))
                    {
                        strTemp = @"
                                          and d.operemp_chr = ?";
                        arrSQL.Add(strTemp);
                        arrSQLValue.Add(OPREMPID);
                    }

                    // This fragment closes the inner subquery and starts the outer filters. It
                    // must be added after every fragment that belongs to the inner WHERE.
                    strTemp = @"
                                     group by f.itemcatid_chr) c
                               where a.groupid_chr = b.groupid_chr(+)
                                 and b.typeid_chr = c.itemcatid_chr(+)
                                 and a.rptid_chr = ?";
                    arrSQL.Add(strTemp);
                    arrSQLValue.Add(RptID);

                    strTemp = @"
                                 and b.rptid_chr = ? and a.hjalririaid_chr=b.hjalririaid_chr(+)  and a.hjalririaid_chr=?
                                 and tolfee <> 0
                            group by a.groupname_chr";
                    arrSQL.Add(strTemp);
                    arrSQLValue.Add(RptID);
                    arrSQLValue.Add(p_strHjalririaId);

                    // The base text ends inside the inner WHERE with the hjalriria condition, and
                    // the fragments collected above are appended in order to finish the statement.
                    // The result matches the summary query apart from the extra note column and
                    // the flag, range and optional operator filters.
                    strSQL = @"select a.groupname_chr as typename_vchr,
                                      sum (c.tolfee) as tolfee, '' as note
                                 from t_aid_rpt_gop_def a,
                                      t_aid_rpt_gop_rla b,
                                      (select f.itemcatid_chr, sum (f.tolfee_mny) as tolfee
                                         from t_opr_charge d, t_opr_outpatientrecipesumde f
                                        where d.chargeno_chr = f.chargeno_chr and d.hjalririaid_chr=f.hjalririaid_chr
                                          and d.hjalririaid_chr = ? ";
                    foreach (object item in arrSQL)
                    {
                        strTemp = (string)item;
                        strSQL += strTemp;
                    }

                    objParams = null;
                    // Slot 0 holds the hjalriria id from the base text. For example, with an
                    // operator arrSQLValue holds 6 values and 7 parameters are created; without
                    // one it holds 5 and 6 are created.
                    dbTableService.CreateDatabaseParameter(1 + arrSQLValue.Count, out objParams);
                    objParams[0].Value = p_strHjalririaId;
                    for (int i = 0; i < arrSQLValue.Count; i++)
                        objParams[i + 1].Value = arrSQLValue[i];
                    // The result code of this totals query is not kept.
                    dbTableService.lngGetDataTableWithParameters(strSQL, out dtRecipesumde, objParams);


                    // This sysparm query text stays in strSQL and is run again below with another
                    // code, so strSQL must not change between the two calls.
                    strSQL = @"select parmvalue_vchr
  from t_bse_sysparm
 where status_int = 1 and parmcode_chr = ? and hjalririaid_chr=?";
                    objParams = null;
                    dbTableService.CreateDatabaseParameter(2, out objParams);
                    // The first lookup uses code "0036" and fills strJcj_0038. The second uses
                    // "0038" and fills strTcj_0040.
                    objParams[0].Value = "0036";
                    objParams[1].Value = p_strHjalririaId;
                    lngRes = dbTableService.lngGetDataTableWithParameters(strSQL, out dtRecipeinv, objParams);
                    System.Collections.Generic.List<string> strJcj_0038 = new System.Collections.Generic.List<string>();
                    System.Collections.Generic.List<string> strTcj_0040 = new System.Collections.Generic.List<string>();
                    // Only the first row is read: its value is trimmed and split on ';' with empty
                    // entries dropped, so "a;;b;" gives the ids a and b. When no row is found or
                    // the result is not positive, the list stays empty.
                    if (lngRes > 0 && dtRecipeinv.Rows.Count > 0)
                    {
                        strTemp = dtRecipeinv.Rows[0]["parmvalue_vchr"].ToString().Trim();
                        string[] strAllJcj_0038 = strTemp.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        if (strAllJcj_0038 != null && strAllJcj_0038.Length > 0)
                        {
                            strJcj_0038.AddRange(strAllJcj_0038);
                        }
                        dtRecipeinv = null;
                    }
                    objParams = null;
                    dbTableService.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = "0038";
                    objParams[1].Value = p_strHjalririaId;
                    // The lookup table is dropped before this second call so that dtRecipeinv
                    // receives only the new result.
                    lngRes = dbTableService.lngGetDataTableWithParameters(strSQL, out dtRecipeinv, objParams);
                    if (lngRes > 0 && dtRecipeinv.Rows.Count > 0)
                    {
                        strTemp = dtRecipeinv.Rows[0]["parmvalue_vchr"].ToString().Trim();
                        string[] strAllTcj_0040 = strTemp.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        if (strAllTcj_0040 != null && strAllTcj_0040.Length > 0)
                        {
                            strTcj_0040.AddRange(strAllTcj_0040);
                        }
                        dtRecipeinv = null;
                    }

                    // New lists start the filters for the charge query. They hold the same flag,
                    // range and optional operator values, but on alias a.
                    arrSQL = new System.Collections.ArrayList();
                    arrSQLValue = new System.Collections.ArrayList();
                    strTemp = @"
                                  and a.recflag_int = ?";
                    arrSQL.Add(strTemp);
                    arrSQLValue.Add(intRecFlag);

                    strTemp = @"
                                  and a.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                              to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    arrSQL.Add(strTemp);
                    arrSQLValue.Add(strDate[0]);
                    arrSQLValue.Add(strDate[1]);

                    if (!String.IsNullOrEmpty(OPREMPID))
                    {
                        strTemp = @"
                                  and a.operemp_chr = ?";
                        arrSQL.Add(strTemp);
                        arrSQLValue.Add(OPREMPID);
                    }
                    // These are the same per-payment columns as in the summary branch, but
                    // filtered by the collected fragments instead of a fixed flag and cutoff.
                    strSQL = @"select a.chargeno_chr, a.paytypeid_chr, a.totalsum_mny, a.sbsum_mny,
                                      a.acctsum_mny, a.operemp_chr as opremp_chr,
                                      a.operdate_dat as recorddate_dat, a.type_int, a.status_int,
                                      b.paytypeid_chr, b.paytypeno_vchr, b.internalflag_int, c.paytype_int,
                                      (c.paysum_mny - c.refusum_mny) as sbmoney
                                 from t_opr_charge a, t_bse_patientpaytype b, t_opr_payment c
                                where a.paytypeid_chr = b.paytypeid_chr(+)
                                  and a.chargeno_chr = c.chargeno_vchr  and a.hjalririaid_chr=b.hjalririaid_chr and a.hjalririaid_chr=c.hjalririaid_chr 
                                  and a.hjalririaid_chr = ? ";
                    foreach (object item in arrSQL)
                    {
                        strTemp = (string)item;
                        strSQL += strTemp;
                    }
                    // ORDER BY chargeno_chr must stay, because the loop below counts acctsum_mny
                    // once per charge by comparing each row with the one before it.
                    strSQL += @"
                         order by a.chargeno_chr";
                    objParams = null;
                    dbTableService.CreateDatabaseParameter(1 + arrSQLValue.Count, out objParams);
                    objParams[0].Value = p_strHjalririaId;
                    for (int i = 0; i < arrSQLValue.Count; i++)
                        objParams[i + 1].Value = arrSQLValue[i];
                    // In detail mode, the method returns lngRes from this query.
                    lngRes = dbTableService.lngGetDataTableWithParameters(strSQL, out dtCheckOut, objParams);

                    // Columns added by name only are string columns, so each total is kept as text
                    // and converted to double for every addition.
                    DataTable dtPaytypeSumCheckOut = new DataTable();
                    dtPaytypeSumCheckOut.Columns.Add("paytype");
                    dtPaytypeSumCheckOut.Columns.Add("totalmny");
                    dtPaytypeSumCheckOut.Columns.Add("note");
                    // Eight fixed rows start at "0.00". The loop fills them, and afterwards they
                    // are added to the table in this order.
                    DataRow drJz = dtPaytypeSumCheckOut.NewRow();
                    drJz["paytype"] = "记帐";
                    drJz["totalmny"] = "0.00";
                    drJz["note"] = "";
                    DataRow drTldz = dtPaytypeSumCheckOut.NewRow();
                    drTldz["paytype"] = "铁路垫支";
                    drTldz["totalmny"] = "0.00";
                    drTldz["note"] = "";
                    DataRow drTcj = dtPaytypeSumCheckOut.NewRow();
                    drTcj["paytype"] = "统筹金";
                    drTcj["totalmny"] = "0.00";
                    drTcj["note"] = "";
                    DataRow drHkck = dtPaytypeSumCheckOut.NewRow();
                    drHkck["paytype"] = "汇款存款";
                    drHkck["totalmny"] = "0.00";
                    drHkck["note"] = "";
                    DataRow drXj = dtPaytypeSumCheckOut.NewRow();
                    drXj["paytype"] = "现金";
                    drXj["totalmny"] = "0.00";
                    drXj["note"] = "";
                    DataRow drYlPos = dtPaytypeSumCheckOut.NewRow();
                    drYlPos["paytype"] = "银联POS";
                    drYlPos["totalmny"] = "0.00";
                    drYlPos["note"] = "";
                    DataRow drZp = dtPaytypeSumCheckOut.NewRow();
                    drZp["paytype"] = "支票";
                    drZp["totalmny"] = "0.00";
                    drZp["note"] = "";
                    DataRow drQt = dtPaytypeSumCheckOut.NewRow();
                    drQt["paytype"] = "其他";
                    drQt["totalmny"] = "0.00";
                    drQt["note"] = "";
                    // If the query left dtCheckOut null, this line throws and the method ends in
                    // the catch with -1.
                    if (dtCheckOut.Rows.Count > 0)
                    {
                        DataRow row = null;
                        string strPaytypeid = "";
                        for (int i = 0; i < dtCheckOut.Rows.Count; i++)
                        {
                            row = dtCheckOut.Rows[i];
                            strPaytypeid = dtCheckOut.Rows[i]["paytypeid_chr"].ToString().Trim();
                            // Every payment row adds its sbmoney to one payment-method row chosen
                            // by paytype_int. The values 0, 1, 2 and 4 each have their own row,
                            // and any other value, including 3, goes to 其他.
                            switch (row["paytype_int"].ToString().Trim())
                            {
                                case "0":
                                    drXj["totalmny"] = Convert.ToDouble(drXj["totalmny"].ToString().Trim()) + Convert.ToDouble(row["sbmoney"].ToString());
                                    break;
                                case "1":
                                    drYlPos["totalmny"] = Convert.ToDouble(drYlPos["totalmny"].ToString().Trim()) + Convert.ToDouble(row["sbmoney"].ToString());
                                    break;
                                case "2":
                                    drZp["totalmny"] = Convert.ToDouble(drZp["totalmny"].ToString().Trim()) + Convert.ToDouble(row["sbmoney"].ToString());
                                    break;
                                case "4":
                                    drHkck["totalmny"] = Convert.ToDouble(drHkck["totalmny"].ToString().Trim()) + Convert.ToDouble(row["sbmoney"].ToString());
                                    break;
                                default:
                                    drQt["totalmny"] = Convert.ToDouble(drQt["totalmny"].ToString().Trim()) + Convert.ToDouble(row["sbmoney"].ToString());
                                    break;
                            }

                            // Separately, acctsum_mny is added once per charge to one of three
                            // rows chosen by paytypeid_chr. strJcj_0038 is checked first, then
                            // strTcj_0040, and all other ids go to 记帐. For example, rows for
                            // charges A, A and B with acctsum_mny 10, 10 and 5 and an id in
                            // strJcj_0038 add 10 at i=0, skip i=1 and add 5 at i=2, for a total of
                            // 15.
                            if (strJcj_0038.IndexOf(strPaytypeid) >= 0)
                            {
                                // Row 0 has no previous row to compare with, so its amount is
                                // always counted.
                                if (i == 0)
                                {
                                    drTldz["totalmny"] = Convert.ToDouble(drTldz["totalmny"].ToString().Trim()) + Convert.ToDouble(row["acctsum_mny"].ToString());
                                }
                                else
                                {
                                    // A charge number equal to the previous row's means this
                                    // charge's acctsum_mny was already counted. The continue only
                                    // ends this pass, because nothing follows in the loop body.
                                    if (row["chargeno_chr"].ToString().Trim() == dtCheckOut.Rows[i - 1]["chargeno_chr"].ToString().Trim())
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        drTldz["totalmny"] = Convert.ToDouble(drTldz["totalmny"].ToString().Trim()) + Convert.ToDouble(row["acctsum_mny"].ToString());
                                    }
                                }
                            }
                            else if (strTcj_0040.IndexOf(strPaytypeid) >= 0)
                            {
                                if (i == 0)
                                {
                                    drTcj["totalmny"] = Convert.ToDouble(drTcj["totalmny"].ToString().Trim()) + Convert.ToDouble(row["acctsum_mny"].ToString());
                                }
                                else
                                {
                                    // The same once-per-charge rule applies here, for ids in
                                    // strTcj_0040.
                                    if (row["chargeno_chr"].ToString().Trim() == dtCheckOut.Rows[i - 1]["chargeno_chr"].ToString().Trim())
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        drTcj["totalmny"] = Convert.ToDouble(drTcj["totalmny"].ToString().Trim()) + Convert.ToDouble(row["acctsum_mny"].ToString());
                                    }
                                }
                            }
                            else
                            {
                                if (i == 0)
                                {
                                    drJz["totalmny"] = Convert.ToDouble(drJz["totalmny"].ToString().Trim()) + Convert.ToDouble(row["acctsum_mny"].ToString());
                                }
                                else
                                {
                                    // Ids found in neither list use the same once-per-charge
                                    // comparison, adding to 记帐.
                                    if (row["chargeno_chr"].ToString().Trim() == dtCheckOut.Rows[i - 1]["chargeno_chr"].ToString().Trim())
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        drJz["totalmny"] = Convert.ToDouble(drJz["totalmny"].ToString().Trim()) + Convert.ToDouble(row["acctsum_mny"].ToString());
                                    }
                                }
                            }
                        }
                    }
                    // Each total is rounded to two decimals as text, so 12.5 becomes "12.50".
                    drJz["totalmny"] = Convert.ToDouble(drJz["totalmny"]).ToString("F2");
                    drTldz["totalmny"] = Convert.ToDouble(drTldz["totalmny"]).ToString("F2");
                    drTcj["totalmny"] = Convert.ToDouble(drTcj["totalmny"]).ToString("F2");
                    drHkck["totalmny"] = Convert.ToDouble(drHkck["totalmny"]).ToString("F2");
                    drXj["totalmny"] = Convert.ToDouble(drXj["totalmny"]).ToString("F2");
                    drYlPos["totalmny"] = Convert.ToDouble(drYlPos["totalmny"]).ToString("F2");
                    drZp["totalmny"] = Convert.ToDouble(drZp["totalmny"]).ToString("F2");
                    drQt["totalmny"] = Convert.ToDouble(drQt["totalmny"]).ToString("F2");
                    dtPaytypeSumCheckOut.Rows.Add(drJz);
                    dtPaytypeSumCheckOut.Rows.Add(drTldz);
                    dtPaytypeSumCheckOut.Rows.Add(drTcj);
                    dtPaytypeSumCheckOut.Rows.Add(drHkck);
                    dtPaytypeSumCheckOut.Rows.Add(drXj);
                    dtPaytypeSumCheckOut.Rows.Add(drYlPos);
                    dtPaytypeSumCheckOut.Rows.Add(drZp);
                    // The 其他 row is added only when its formatted total is not "0.00", so the
                    // table has seven or eight rows.
                    if (drQt["totalmny"].ToString() != "0.00") dtPaytypeSumCheckOut.Rows.Add(drQt);
                    dtPaytypeSumCheckOut.AcceptChanges();
                    // dtCheckOut now returns this summary instead of the per-payment rows.
                    dtCheckOut = dtPaytypeSumCheckOut;
                    // Detail mode always hands back an empty invoice table rather than null.
                    dtRecipeinv = new DataTable();
                }
                // Disposal is skipped when an exception reaches the catch.
                dbTableService.Dispose();

            }
            catch (Exception ex)
            {
                clsLogText logInfo = new clsLogText();

                // The error is logged and swallowed. The out tables keep whatever was assigned
                // before the failure, and -1 is returned.
                logInfo.LogError(ex);
                lngRes = -1;
            }
            return lngRes;
        }
    }
}
