/*
 * Builds outpatient charge report data from the database: a per-operator day-end table, a
 * report-group and payment-method summary for charges flagged recflag_int = 1, a warning text
 * listing employees with open charges, and per-patient payment totals for one pay type. Each
 * method creates a clsHRPTableService, binds positional '?' parameters in the order the
 * placeholders appear in its SQL, runs one or more queries, and merges the results into DataTables
 * built in memory. The first two methods return -1 before any query when the privilege check
 * fails. Exceptions inside the query blocks are logged through clsLogText and swallowed, so
 * callers see only the returned long and whatever outputs were filled by then.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.Data.SqlClient;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Linq;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 账单报表查询类
    /// </summary>
    public partial class clsSvc_ChargeReport_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 按收费员查询收费日结报表
        /// </summary>
        /// <param name="p_objPricipal"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="strDatFrom"></param>
        /// <param name="strDatTo"></param>
        /// <param name="strRecEmpID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCheckOutDailyBYCPInvoDate(IPrincipal p_objPricipal, string p_strHjalririaId, string strDatFrom, string strDatTo, string strRecEmpID, out DataTable dtResult)
        {
            // Fills one row per operator by running four queries in sequence: money totals with
            // operator identity, payment-method splits, piece counts, then reprint counts. The
            // later steps only write into rows the first query created, so the first query decides
            // which operators appear. The return value is the result of the last query run; after
            // an exception it is whatever lngRes held at that point, and dtResult is left partly
            // filled.
            long lngRes = 0;
            dtResult = null;
            //权限检查
            lngRes = base.m_lngCheckCallPrivilege(p_objPricipal, "Inf_clsSvc_ChargeReport_Query", "m_lngGetCheckOutDailyBYCP");
            // A negative privilege result returns -1 here with dtResult still null, before any
            // database work.
            if (lngRes < 0) return -1;
            lngRes = 0;

            // The decimal columns start as DBNull and are set only by the merge steps that run, so
            // a caller can still see DBNull in possum, checksum, cashsum, acct2 and the piece
            // columns when a merge is skipped.
            dtResult = new DataTable();
            dtResult.Columns.Add("seal", System.Type.GetType("System.String"));
            dtResult.Columns.Add("lastname_vchr", System.Type.GetType("System.String"));
            dtResult.Columns.Add("totalpiece", System.Type.GetType("System.Decimal"));
            dtResult.Columns.Add("retpiece", System.Type.GetType("System.Decimal"));
            dtResult.Columns.Add("canpiece", System.Type.GetType("System.Decimal"));
            dtResult.Columns.Add("reppiece", System.Type.GetType("System.Decimal"));
            dtResult.Columns.Add("totalsum", System.Type.GetType("System.Decimal"));
            dtResult.Columns.Add("acctsum", System.Type.GetType("System.Decimal"));
            dtResult.Columns.Add("possum", System.Type.GetType("System.Decimal"));
            dtResult.Columns.Add("checksum", System.Type.GetType("System.Decimal"));
            dtResult.Columns.Add("cashsum", System.Type.GetType("System.Decimal"));//现金
            dtResult.Columns.Add("acct1", System.Type.GetType("System.Decimal"));//铁路垫支
            dtResult.Columns.Add("acct2", System.Type.GetType("System.Decimal"));//其他
            dtResult.Columns.Add("acct3", System.Type.GetType("System.Decimal"));//医保统筹

            clsHRPTableService objHRPSvc = null;
            try
            {
                //数据汇总
                objHRPSvc = new clsHRPTableService();
                // p_dtbResult is reused as the target of every query below; each call receives it
                // by ref.
                DataTable p_dtbResult = new DataTable();
                DataRow dr = null;  //汇总数据行
                DataRow dr1 = null; //明细数据行
                #region//取合计及项目信息
                //收费员数据库操作节点
                string strSql = "";
                int intEmployee = 0;
                // An empty strRecEmpID selects all operators. Otherwise the same operator filter
                // is appended to the first three queries, and intEmployee adds one to every
                // parameter count.
                if (strRecEmpID == string.Empty)
                {
                    strSql = "";
                }
                else
                {
                    strSql = " and a.operemp_chr = ? ";
                    intEmployee = 1;
                }
                // Per-operator money totals. The (+) outer join keeps charges whose operator has
                // no employee row, with seal and name null. acctsum_mny is split by paytypeid_chr:
                // '0011' goes to acct1, '0009' to acct3 and any other non-null value to acctsum.
                // Example: 100 under '0011', 40 under '0009' and 60 under other codes give acct1
                // 100, acct3 40 and acctsum 60.
                string strTmpFee = @"select a.operemp_chr as recemp_chr, b.empno_chr as seal, b.lastname_vchr,
                                         sum (a.totalsum_mny) as totalsum, 
                                        sum (case
                                                 when a.paytypeid_chr <> '0011' and a.paytypeid_chr <> '0009' then
                                                  a.acctsum_mny
                                                 else
                                                  0
                                               end) as acctsum, 
                                        sum(case
                                                 when a.paytypeid_chr = '0011' then
                                                  a.acctsum_mny
                                                 else
                                                  0
                                               end) as acct1,
                                         sum(case
                                                 when a.paytypeid_chr = '0009' then
                                                  a.acctsum_mny
                                                 else
                                                  0
                                               end) as acct3                                         
                                    from t_opr_charge a, t_bse_employee b
                                   where a.operemp_chr = b.empid_chr(+)
                                     and (a.operdate_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss')
                                                           and to_date (?,'yyyy-mm-dd hh24:mi:ss')) 
                                     and a.hjalririaid_chr = ? " + strSql + @"
                                group by a.operemp_chr, b.empno_chr, b.lastname_vchr
                                order by a.operemp_chr";

                IDataParameter[] objDbParmTotalFee = null;
                // Parameters must follow placeholder order: from date, to date, p_strHjalririaId,
                // then the operator id only when the filter was appended at the end of the WHERE
                // clause.
                objHRPSvc.CreateDatabaseParameter(3 + intEmployee, out objDbParmTotalFee);
                if (intEmployee > 0)
                {
                    objDbParmTotalFee[0].Value = strDatFrom;
                    objDbParmTotalFee[1].Value = strDatTo;
                    objDbParmTotalFee[2].Value = p_strHjalririaId;
                    objDbParmTotalFee[3].Value = strRecEmpID;
                }
                else
                {
                    objDbParmTotalFee[0].Value = strDatFrom;
                    objDbParmTotalFee[1].Value = strDatTo;
                    objDbParmTotalFee[2].Value = p_strHjalririaId;
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strTmpFee, ref p_dtbResult, objDbParmTotalFee);

                // Copies identity and money columns into new result rows in operemp_chr order. The
                // positional merges below depend on this order.
                for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                {
                    dr = p_dtbResult.Rows[i];
                    dr1 = dtResult.NewRow();
                    dr1["seal"] = dr["seal"];
                    dr1["lastname_vchr"] = dr["lastname_vchr"];
                    dr1["totalsum"] = dr["totalsum"];
                    dr1["acctsum"] = dr["acctsum"];
                    dr1["acct3"] = dr["acct3"];
                    dr1["acct1"] = dr["acct1"];
                    dtResult.Rows.Add(dr1);
                }
                dtResult.AcceptChanges();
                // Net payments per operator by paytype_int, each computed as paysum minus refusum.
                // Code 0 goes to cashsum, 1 to possum, 2 to checksum, 3 to acct2 and 4 to
                // remitsum. The outer join to t_opr_payment keeps operators whose charges have no
                // payment rows. The grouping over t_opr_charge therefore normally yields the same
                // operators, in the same operemp_chr order, as the first query.
                strTmpFee = @"  select  a.operemp_chr as recemp_chr, 
                                     sum (decode (b.paytype_int, 0, b.paysum_mny - b.refusum_mny, 0)) as cashsum,
                                     sum (decode (b.paytype_int, 1, b.paysum_mny - b.refusum_mny, 0)) as possum,
                                     sum (decode (b.paytype_int, 2, b.paysum_mny - b.refusum_mny, 0)) as checksum,
                                     sum (decode (b.paytype_int, 3, b.paysum_mny - b.refusum_mny, 0)) as acct2,
                                    sum (decode (b.paytype_int, 4, b.paysum_mny - b.refusum_mny, 0)) as remitsum
                                from t_opr_charge a, t_opr_payment b
                               where a.chargeno_chr = b.chargeno_vchr(+)
                                 and (a.operdate_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss')
                                                       and to_date (?,'yyyy-mm-dd hh24:mi:ss')) 
                                 and a.hjalririaid_chr = ? " + strSql + @"
                            group by a.operemp_chr
                            order by a.operemp_chr";

                objDbParmTotalFee = null;
                objHRPSvc.CreateDatabaseParameter(3 + intEmployee, out objDbParmTotalFee);
                if (intEmployee > 0)
                {
                    objDbParmTotalFee[0].Value = strDatFrom;
                    objDbParmTotalFee[1].Value = strDatTo;
                    objDbParmTotalFee[2].Value = p_strHjalririaId;
                    objDbParmTotalFee[3].Value = strRecEmpID;
                }
                else
                {
                    objDbParmTotalFee[0].Value = strDatFrom;
                    objDbParmTotalFee[1].Value = strDatTo;
                    objDbParmTotalFee[2].Value = p_strHjalririaId;
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strTmpFee, ref p_dtbResult, objDbParmTotalFee);
                // Rows are matched by position, not by operator id. The merge runs only when both
                // queries returned the same number of rows; otherwise these columns stay DBNull.
                if (p_dtbResult.Rows.Count == dtResult.Rows.Count)
                {
                    for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                    {
                        dr = p_dtbResult.Rows[i];
                        dr1 = dtResult.Rows[i];
                        // acct2 is the paytype 3 total plus the acct3 amount already copied from
                        // the first query. Example: 30 plus 40 gives 70.
                        dr1["acct2"] = Convert.ToDecimal(dr["acct2"]) + Convert.ToDecimal(dr1["acct3"]);
                        dr1["possum"] = dr["possum"];
                        // Check and remittance payments are combined into checksum, with empty
                        // text (how DBNull renders) counted as 0. Example: checksum 200 and
                        // remitsum 50 give 250.
                        dr1["checksum"] = Convert.ToDecimal(dr["checksum"].ToString().Trim() == "" ? 0 : dr["checksum"]) + Convert.ToDecimal(dr["remitsum"].ToString().Trim() == "" ? 0 : dr["remitsum"]);
                        dr1["cashsum"] = dr["cashsum"];//现金
                    }
                    dtResult.AcceptChanges();
                }

                // Counts charge rows per operator by type_int: 1 into totalpiece, 2 into retpiece
                // and 4 into canpiece; other type values are not counted. The query has no join,
                // so it groups the same charges the first query does.
                strTmpFee = @"select a.operemp_chr as recemp_chr, sum (decode (a.type_int, 1, 1, 0)) as totalpiece,
                                     sum (decode (a.type_int, 2, 1, 0)) as retpiece,
                                     sum (decode (a.type_int, 4, 1, 0)) as canpiece
                                from t_opr_charge a 
                               where a.operdate_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss')
                                                       and to_date (?,'yyyy-mm-dd hh24:mi:ss') 
                                 and a.hjalririaid_chr = ? " + strSql + @"
                            group by a.operemp_chr
                            order by a.operemp_chr";

                objDbParmTotalFee = null;
                objHRPSvc.CreateDatabaseParameter(3 + intEmployee, out objDbParmTotalFee);
                if (intEmployee > 0)
                {
                    objDbParmTotalFee[0].Value = strDatFrom;
                    objDbParmTotalFee[1].Value = strDatTo;
                    objDbParmTotalFee[2].Value = p_strHjalririaId;
                    objDbParmTotalFee[3].Value = strRecEmpID;
                }
                else
                {
                    objDbParmTotalFee[0].Value = strDatFrom;
                    objDbParmTotalFee[1].Value = strDatTo;
                    objDbParmTotalFee[2].Value = p_strHjalririaId;
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strTmpFee, ref p_dtbResult, objDbParmTotalFee);
                // Same positional merge rule as above. reppiece starts at 0 here and is
                // overwritten below only for operators who reprinted.
                if (p_dtbResult.Rows.Count == dtResult.Rows.Count)
                {
                    for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                    {
                        dr = p_dtbResult.Rows[i];
                        dr1 = dtResult.Rows[i];

                        dr1["totalpiece"] = dr["totalpiece"];
                        dr1["retpiece"] = dr["retpiece"];
                        dr1["canpiece"] = dr["canpiece"];
                        dr1["reppiece"] = 0;
                    }
                    dtResult.AcceptChanges();
                }

                // The reprint table filters on printemp_chr rather than operemp_chr, so it gets
                // its own fragment. The parameter count and order below follow that fragment in
                // the same way.
                string strWhere = string.Empty;
                if (strRecEmpID != string.Empty)
                {
                    strWhere = " and d.printemp_chr = ?";
                }
                // Counts reprinted invoices with type_chr '1' per printing employee in the range.
                // The outer join supplies empno_chr so the rows can be matched to the seal column.
                strTmpFee = @"select d.printemp_chr as recemp_chr,
                                  e.empno_chr,
                                  count(d.repprninvono_vchr) as cdps
                             from t_opr_invoicerepeatprint d, t_bse_employee e
                            where d.printemp_chr = e.empid_chr(+)      
                              and d.type_chr = '1'
                              and d.printdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                  to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                              and d.hjalririaid_chr = ?    " + strWhere + @"
                            group by d.printemp_chr, empno_chr";

                objHRPSvc.CreateDatabaseParameter(3 + (strWhere == "" ? 0 : 1), out objDbParmTotalFee);
                if (!string.IsNullOrEmpty(strWhere))
                {
                    objDbParmTotalFee[0].Value = strDatFrom;
                    objDbParmTotalFee[1].Value = strDatTo;
                    objDbParmTotalFee[2].Value = p_strHjalririaId;
                    objDbParmTotalFee[3].Value = strRecEmpID;
                }
                else
                {
                    objDbParmTotalFee[0].Value = strDatFrom;
                    objDbParmTotalFee[1].Value = strDatTo;
                    objDbParmTotalFee[2].Value = p_strHjalririaId;
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strTmpFee, ref p_dtbResult, objDbParmTotalFee);

                // Each reprint row is matched to a result row by comparing empno_chr with seal,
                // not by position. The first match gets the count added to totalpiece and stored
                // in reppiece. Example: totalpiece 40 with cdps 3 becomes 43, and reppiece becomes
                // 3. A printer with no result row is skipped.
                for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                {
                    dr = p_dtbResult.Rows[i];

                    for (int j = 0; j < dtResult.Rows.Count; j++)
                    {
                        dr1 = dtResult.Rows[j];
                        if (dr["empno_chr"].ToString() == dr1["seal"].ToString())
                        {
                            dr1["totalpiece"] = Convert.ToDecimal(dr1["totalpiece"].ToString()) + Convert.ToDecimal(dr["cdps"].ToString());
                            dr1["reppiece"] = dr["cdps"];
                            break;
                        }
                    }
                }

                #endregion

                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; the method then returns the lngRes
                // value set before the failure.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询医疗收费日结报表
        /// </summary>
        /// <param name="p_objPricipal"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="strDatFrom"></param>
        /// <param name="strDatTo"></param>
        /// <param name="arrRpt"></param>
        /// <param name="dtRecipeSum"></param>
        /// <param name="dtPayment"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDateOfSum(IPrincipal p_objPricipal, string p_strHjalririaId, string strDatFrom, string strDatTo, ArrayList arrRpt, out DataTable dtRecipeSum, out DataTable dtPayment)
        {
            // Builds two label/amount tables. dtRecipeSum holds report-group totals, with
            // registration fees folded in. dtPayment holds payment-method totals for charges
            // flagged recflag_int = 1 whose recdate_dat is in range. arrRpt must hold exactly
            // three entries: [0] is the report id used for both rptid_chr filters. [1] and [2]
            // label the two registration amounts and are also compared with group ids to decide
            // which groups receive them.
            long lngRes = 0;
            dtRecipeSum = null;
            dtPayment = null;
            //权限检查
            lngRes = base.m_lngCheckCallPrivilege(p_objPricipal, "Inf_clsSvc_ChargeReport_Query", "m_lngGetDateOfSum");
            // A negative privilege result returns -1 with both output tables still null.
            if (lngRes < 0) return -1;
            lngRes = 0;

            // Any other arrRpt size returns -1, also leaving both output tables null.
            if (arrRpt.Count != 3) return -1;
            dtRecipeSum = new DataTable();
            dtRecipeSum.Columns.Add("typename_vchr", System.Type.GetType("System.String"));
            dtRecipeSum.Columns.Add("tolfee", System.Type.GetType("System.Decimal"));
            // Clone copies only the schema, so dtPayment starts empty with the same two columns.
            dtPayment = dtRecipeSum.Clone();

            DataTable dtbResult = new DataTable();
            DataTable dtb = new DataTable();
            DataTable dtRegFee = new DataTable();
            DataRow dr = null;
            //医疗收费数据汇总
            //门诊挂号
            string strSql = @"select sum (decode (d.chargeid_chr, '001', d.payment_mny * d.discount_dec, 0) ) as totalghmny,
       sum (decode (d.chargeid_chr, '002', d.payment_mny * d.discount_dec, 0) ) as totalzcmny
  from t_opr_patientregdetail d, t_opr_patientregister a, t_bse_deptdesc e
 where d.registerid_chr = a.registerid_chr
   and a.diagdept_chr = e.deptid_chr
   and a.balanceemp_chr is not null
   and a.balance_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss' )
                         and to_date (?, 'yyyy-mm-dd hh24:mi:ss' )
   and a.hjalririaid_chr = ? ";

            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParmCostType = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParmCostType);
                objParmCostType[0].Value = strDatFrom;
                objParmCostType[1].Value = strDatTo;
                objParmCostType[2].Value = p_strHjalririaId;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParmCostType);
                // Fills dtRegFee with two rows in a fixed order: row 0 holds totalghmny labelled
                // arrRpt[1], and row 1 holds totalzcmny labelled arrRpt[2]. The group merge reads
                // them by these indexes. The single aggregate row makes the loop run once, and
                // null sums render as empty text and are stored as 0.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    dtRegFee = dtRecipeSum.Clone();
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        dr = dtRegFee.NewRow();
                        dr["typename_vchr"] = arrRpt[1].ToString();
                        dr["tolfee"] = dtbResult.Rows[0]["totalghmny"].ToString() == "" ? 0 : dtbResult.Rows[0]["totalghmny"];
                        dtRegFee.Rows.Add(dr);

                        dr = dtRegFee.NewRow();
                        dr["typename_vchr"] = arrRpt[2].ToString();
                        dr["tolfee"] = dtbResult.Rows[0]["totalzcmny"].ToString() == "" ? 0 : dtbResult.Rows[0]["totalzcmny"];
                        dtRegFee.Rows.Add(dr);
                    }
                    dtRegFee.AcceptChanges();
                }
                dtbResult = null;
                dtb = null;
                //开窗收费
                strSql = @"select a.groupid_chr, a.groupname_chr, sum (c.tolfee) as tolfee
  from t_aid_rpt_gop_def a,
       t_aid_rpt_gop_rla b,
       (select f.itemcatid_chr, sum (f.tolfee_mny) as tolfee
          from t_opr_charge d, t_opr_outpatientrecipesumde f
         where d.chargeno_chr = f.chargeno_chr
           and d.recflag_int = 1
           and d.recdate_dat between to_date (?, 'yyyy-mm-dd HH24:mi:ss') and to_date (?, 'yyyy-mm-dd HH24:mi:ss')
           and d.hjalririaid_chr = ?
        group by f.itemcatid_chr) c
   where a.groupid_chr = b.groupid_chr(+)
     and b.typeid_chr = c.itemcatid_chr(+)
     and a.rptid_chr = ?
     and b.rptid_chr = ?
group by a.groupid_chr, a.groupname_chr
order by a.groupid_chr";
                objParmCostType = null;
                // Five parameters in placeholder order: the dates and p_strHjalririaId for the
                // inner charge query, then arrRpt[0] twice, once for each rptid_chr filter.
                objHRPSvc.CreateDatabaseParameter(5, out objParmCostType);
                objParmCostType[0].Value = strDatFrom;
                objParmCostType[1].Value = strDatTo;
                objParmCostType[2].Value = p_strHjalririaId;
                objParmCostType[3].Value = arrRpt[0];
                objParmCostType[4].Value = arrRpt[0];
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtb, objParmCostType);
                if (lngRes > 0 && dtb.Rows.Count > 0)
                {
                    DataRow dr1 = null;
                    for (int i = 0; i < dtb.Rows.Count; i++)
                    {
                        dr1 = dtb.Rows[i];
                        dr = dtRecipeSum.NewRow();
                        dr["typename_vchr"] = dr1["groupname_chr"];
                        dr["tolfee"] = dr1["tolfee"].ToString() == "" ? 0 : dr1["tolfee"];

                        // When registration amounts exist, the group whose id equals arrRpt[1]
                        // also receives dtRegFee row 0, and the group matching arrRpt[2] receives
                        // row 1; both ids are compared trimmed. Example: a group total of 500 plus
                        // a registration total of 120 becomes 620.
                        if (dtRegFee.Rows.Count > 0)
                        {
                            if (dr1["groupid_chr"].ToString().Trim() == arrRpt[1].ToString().Trim())
                            {
                                dr["tolfee"] = Convert.ToDecimal(dr["tolfee"]) + Convert.ToDecimal(dtRegFee.Rows[0]["tolfee"]);
                            }
                            else if (dr1["groupid_chr"].ToString().Trim() == arrRpt[2].ToString().Trim())
                            {
                                dr["tolfee"] = Convert.ToDecimal(dr["tolfee"]) + Convert.ToDecimal(dtRegFee.Rows[1]["tolfee"]);
                            }
                            else
                            { }
                        }

                        dtRecipeSum.Rows.Add(dr);
                    }
                    dtRegFee = null;
                    dtRecipeSum.AcceptChanges();
                }

                //铁路垫支
                strSql = @"select parmvalue_vchr
  from t_bse_sysparm
 where status_int = 1 and parmcode_chr = ?";
                objParmCostType = null;
                dtbResult = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParmCostType);
                objParmCostType[0].Value = "0036";
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParmCostType);
                List<string> lstPayTypeIDs = new List<string>();
                string names = "";
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    names = dtbResult.Rows[0]["parmvalue_vchr"].ToString().Trim();//铁路垫支结算方式ID，英文分号分隔
                    char[] chr = { ';' };
                    string[] ss = names.Split(chr, StringSplitOptions.RemoveEmptyEntries);
                    if (ss != null && ss.Length > 0)
                    {
                        lstPayTypeIDs.AddRange(ss);
                    }
                }

                // Builds the argument list for a DECODE in the account query: one '?,
                // a.acctsum_mny' pair per pay-type id, then a default of 0. Example: a value of
                // 'X;Y;' gives two ids and 'a.paytypeid_chr, ?, a.acctsum_mny, ?, a.acctsum_mny,
                // 0'. With that list, only charges whose paytypeid_chr equals one of the ids add
                // their acctsum_mny.
                StringBuilder sb = new StringBuilder();
                sb.Append("a.paytypeid_chr");
                for (int i = 0; i < lstPayTypeIDs.Count; i++)
                {
                    sb.Append(", ?, a.acctsum_mny");
                }
                sb.Append(", 0");
                names = sb.ToString();
                //医疗收费汇总
                strSql = @"select sum (decode (b.paytype_int, 0, b.paysum_mny - b.refusum_mny, 0)) as cashsum,
       sum (decode (b.paytype_int, 1, b.paysum_mny - b.refusum_mny, 0)) as possum,
       sum (decode (b.paytype_int, 2, b.paysum_mny - b.refusum_mny, 0)) as checksum,
       sum (decode (b.paytype_int, 0 , 0, 1, 0, 2, 0, 4, 0, b.paysum_mny - b.refusum_mny)) as othsum,
       sum (decode (b.paytype_int, 4, b.paysum_mny - b.refusum_mny, 0)) as remitsum
  from t_opr_charge a, t_opr_payment b
 where a.chargeno_chr = b.chargeno_vchr
   and a.recflag_int = 1
   and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                         and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
   and a.hjalririaid_chr = ?";
                objParmCostType = null;
                dtbResult = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParmCostType);
                objParmCostType[0].Value = strDatFrom;
                objParmCostType[1].Value = strDatTo;
                objParmCostType[2].Value = p_strHjalririaId;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParmCostType);
                DataRow drPay = null;
                // Adds seven rows in a fixed order that later lines index into. Row 0 is cash, 1
                // check, 2 the 记帐 row (filled after the account query), 3 POS, 4 the 铁路垫支 row
                // (also filled later), 5 remittance and 6 other.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    dr = dtPayment.NewRow();
                    drPay = dtbResult.Rows[0];
                    dr["typename_vchr"] = "现金";
                    dr["tolfee"] = Convert.ToDouble(drPay["cashsum"].ToString() == "" ? 0 : drPay["cashsum"]);
                    dtPayment.Rows.Add(dr);

                    dr = dtPayment.NewRow();
                    dr["typename_vchr"] = "支票";
                    dr["tolfee"] = Convert.ToDouble(drPay["checksum"].ToString() == "" ? 0 : drPay["checksum"]);
                    dtPayment.Rows.Add(dr);

                    dr = dtPayment.NewRow();
                    dr["typename_vchr"] = "记帐";
                    dr["tolfee"] = 0;
                    dtPayment.Rows.Add(dr);

                    dr = dtPayment.NewRow();
                    dr["typename_vchr"] = "POS";
                    dr["tolfee"] = Convert.ToDouble(drPay["possum"].ToString() == "" ? 0 : drPay["possum"]);
                    dtPayment.Rows.Add(dr);

                    dr = dtPayment.NewRow();
                    dr["typename_vchr"] = "铁路垫支";
                    dr["tolfee"] = 0;
                    dtPayment.Rows.Add(dr);

                    dr = dtPayment.NewRow();
                    dr["typename_vchr"] = "银行存款";
                    dr["tolfee"] = Convert.ToDouble(drPay["remitsum"].ToString() == "" ? 0 : drPay["remitsum"]);
                    dtPayment.Rows.Add(dr);

                    dr = dtPayment.NewRow();
                    dr["typename_vchr"] = "其他";
                    dr["tolfee"] = Convert.ToDouble(drPay["othsum"].ToString() == "" ? 0 : drPay["othsum"]);
                    dtPayment.Rows.Add(dr);
                }

                //医保承担=医保账户金额
                strSql = @"select sum (a.acctsum_mny) as acctsum, sum(decode({0})) as ybsum
  from t_opr_charge a
 where a.recflag_int = 1
   and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                         and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
   and a.hjalririaid_chr = ?";

                objParmCostType = null;
                dtbResult = null;
                strSql = strSql.Replace("{0}", names);
                // Parameter slots follow that placeholder order: ids first, then from date, to
                // date and p_strHjalririaId. Example: two ids give five slots, with 0 and 1
                // holding the ids and 2 to 4 the WHERE values.
                objHRPSvc.CreateDatabaseParameter(lstPayTypeIDs.Count + 3, out objParmCostType);

                for (int i = 0; i < lstPayTypeIDs.Count; i++)
                {
                    objParmCostType[i].Value = lstPayTypeIDs[i].ToString().Trim();
                }
                objParmCostType[lstPayTypeIDs.Count].Value = strDatFrom;
                objParmCostType[lstPayTypeIDs.Count + 1].Value = strDatTo;
                objParmCostType[lstPayTypeIDs.Count + 2].Value = p_strHjalririaId;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParmCostType);
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // Row 4 takes the configured-id amount, and row 2 takes the remaining acctsum.
                    // Example: acctsum 500 with ybsum 120 leaves 380 in row 2. Both indexes rely
                    // on the seven rows added above.
                    dtPayment.Rows[4]["tolfee"] = dtbResult.Rows[0]["ybsum"].ToString() == "" ? 0 : dtbResult.Rows[0]["ybsum"];

                    dtPayment.Rows[2]["tolfee"] = Convert.ToDecimal(dtbResult.Rows[0]["acctsum"].ToString() == "" ? 0 : dtbResult.Rows[0]["acctsum"]) - Convert.ToDecimal(dtPayment.Rows[4]["tolfee"]);//医保账户金额
                }

                // The last row is removed when its amount renders as the text "0", so the other
                // line appears only when it has a non-zero amount.
                if (dtPayment.Rows[6]["tolfee"].ToString() == "0") dtPayment.Rows.Remove(dtPayment.Rows[6]);
                dtPayment.AcceptChanges();

                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; dtRecipeSum and dtPayment keep
                // whatever rows were added before the failure.
                clsLogText objLogText1 = new clsLogText();
                objLogText1.LogError(ex);
            }
            finally
            {
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询未日结的收费数据
        /// </summary>
        /// <param name="p_strHjalririaId">医疗机构ID</param>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_strInfo">返回信息</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChargeNoBalance(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate, out string p_strInfo)
        {
            // Totals, per employee last name, the charges with recflag_int = 0 and no recdate_dat
            // whose operdate_dat falls in the given days, and turns them into a message. p_strInfo
            // stays empty when no name has a positive total. The return value is the query result.
            long lngRes = 0;
            p_strInfo = string.Empty;

            string sql = @"select c.lastname_vchr as empname, sum(a.totalsum_mny) as total
                              from t_opr_charge a, t_bse_employee c
                             where a.operemp_chr = c.empid_chr(+)
                               and a.recflag_int = 0
                               and a.recdate_dat is null
                               and (a.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                                {0}
                             group by c.lastname_vchr";

            string strwhere = string.Empty;
            List<string> arrPara = new List<string>();
            // The caller passes bare days; they are widened here to whole days, the begin day from
            // 00:00:00 and the end day to 23:59:59, to fit the to_date format in the SQL.
            arrPara.Add(p_strBeginDate + " 00:00:00");
            arrPara.Add(p_strEndDate + " 23:59:59");

            // The institution filter is optional. When p_strHjalririaId is null or empty, {0}
            // becomes empty and only the two date parameters are bound, so charges from every
            // institution are counted.
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                strwhere += " and a.hjalririaid_chr = ? ";
                arrPara.Add(p_strHjalririaId);
            }

            // string.Format replaces only {0} here, since the SQL text holds no other braces.
            sql = string.Format(sql, strwhere);

            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParameters = null;
                objHRPSvc.CreateDatabaseParameter(arrPara.Count, out objParameters);
                for (int i = 0; i < arrPara.Count; i++)
                {
                    objParameters[i].Value = arrPara[i];
                }
                DataTable dtb = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, ref dtb, objParameters);
                objHRPSvc.Dispose();

                // The view filter hides names whose total is zero or negative, so only positive
                // totals are reported.
                if (lngRes > 0 && dtb != null && dtb.Rows.Count > 0)
                {
                    DataView dvw = dtb.DefaultView;
                    dvw.RowFilter = "total > 0";
                    if (dvw.Count > 0)
                    {
                        p_strInfo = "指定时间段内，下列人员存在未作日结：\r\n\r\n";
                        foreach (DataRowView drv in dvw)
                        {
                            // Each line shows the name and the amount with grouping separators and
                            // two decimals in the current culture. Example: 12345.6 prints as
                            // 12,345.60.
                            p_strInfo += drv["empname"].ToString() + "  ￥" + decimal.Parse(drv["total"].ToString()).ToString("###,##0.00") + "\r\n\r\n";
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPSvc = null;
            }

            return lngRes;
        }


        #region 318卫监察报表
        /// <summary>
        /// Returns the net paid amount per day, patient and payment type for charges of one
        /// paytypeid_chr whose operdate_dat falls in the given days. The subquery keeps only the
        /// smallest recipe id per charge, so each charge joins to one recipe row and its payments
        /// are not repeated per recipe. Grouping is on the day text from to_char, so one patient's
        /// charges on one day with the same paytype_int collapse into one row.
        /// </summary>
        [AutoComplete]
        public long m_lngGetSocialReportByDate(string p_strPatientPayType, string p_strStratDate, string p_strEndDate, out DataTable p_dtResult)
        {
            // lngRes starts at -1, so an exception before the query returns -1 after its message
            // is logged.
            long lngRes = -1;
            p_dtResult = new DataTable();
            string sql = @"select operdate_dat,
                                   patientid_chr,
                                   lastname_vchr,
                                   paytype_int,
                                   sum(total) total
                              from (select a.type_int,
                                           a.outpatrecipeid_chr,
                                           b.paytype_int,
                                           b.total,
                                           to_char(e.operdate_dat, 'yyyy-mm-dd') operdate_dat,
                                           d.lastname_vchr,
                                           d.patientid_chr
                                      from t_opr_outpatientrecipe a,
                                           (select chargeno_vchr,
                                                   paytype_int,
                                                   (paysum_mny - refusum_mny) total
                                              from t_opr_payment) b,
                                           (select chargeno_chr,
                                                   min(outpatrecipeid_chr) outpatrecipeid_chr
                                              from t_opr_reciperelation
                                             group by chargeno_chr) c,
                                           t_bse_patient d,
                                           t_opr_charge e
                                     where a.outpatrecipeid_chr = c.outpatrecipeid_chr
                                       and c.chargeno_chr = b.chargeno_vchr
                                       and c.chargeno_chr = e.chargeno_chr
                                       and d.patientid_chr = e.patientid_chr
                                       and e.paytypeid_chr = ?
                                       and e.operdate_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                             group by paytype_int, operdate_dat, lastname_vchr, patientid_chr
                             order by operdate_dat, lastname_vchr";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParameters = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParameters);
                objParameters[0].Value = p_strPatientPayType;
                // The start and end days are widened to 00:00:00 and 23:59:59 so the whole of both
                // days is included.
                objParameters[1].Value = p_strStratDate + " 00:00:00";
                objParameters[2].Value = p_strEndDate + " 23:59:59";
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, ref p_dtResult, objParameters);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex.Message);
            }
            return lngRes;
        }
        #endregion
    }
}
