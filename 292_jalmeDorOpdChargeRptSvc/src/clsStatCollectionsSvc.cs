/*
 * Runs outpatient charge statistics and lookups against an Oracle database and returns the results
 * as DataTables, lists or out strings, each with a long status. Each query method builds its SQL
 * text and puts values into it in one of two ways: quoted literals made safe by m_strEscapeSql or
 * m_strQuoteSqlList, or positional ? parameters bound in the order they appear. The query then
 * runs through a clsHRPTableService that is created for that call and disposed in finally. Most
 * methods log exceptions and swallow them, so the returned status is often the only sign of
 * failure. m_lngSaveHjalririaEmpConfirmRec marks charges confirmed, which drops them from the
 * nine-argument m_lngGetThisHjalririaMedFee, and stores records that the five-argument overload
 * reads back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 工作量统计
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsStatCollectionsSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 所有药品进销查询
        /// </summary>
        /// <param name="p_strItemID">药品ID</param>
        /// <param name="p_lstDeptid">0部门，其他代表不同报表传入的收费点</param>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_dtResult">返回记录</param>
        [AutoComplete]
        public long m_lngStatInOutReportAll(string p_strItemID, string p_lstDeptid,
            string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtResult, string p_strContainsDrug, int p_intHjalririaMode)
        {
            // Stays 0 unless the query runs. Once the query has run, this holds the query call's
            // status, and the method returns that value even if a later step throws.
            long lngRes = 0;
            // Gives callers a non-null, empty table if an exception is thrown before the query
            // call fills or replaces it.
            p_dtResult = new DataTable();
            // Item and hjalriria IDs are spliced into quoted literals below, so single quotes are
            // doubled first.
            p_strItemID = m_strEscapeSql(p_strItemID);
            p_strHjalririaID = m_strEscapeSql(p_strHjalririaID);

            // Created before the try block so that finally can dispose it. Each call uses its own
            // service instance, and the class keeps no state between calls.
            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                // Each SQL fragment starts empty, so an unused filter adds nothing to the
                // concatenated text.
                string strDeptid = string.Empty;
                string strBaz = string.Empty;
                string strDrug = string.Empty;
                // Only null skips the department filter; an empty string still adds it, as in
                // (''). m_strQuoteSqlList trims and quotes each comma-separated code, so "a, b"
                // becomes " and b.execdeptid_chr in ('a','b') ". The filter is on the recipe
                // line's executing department.
                if (p_lstDeptid != null)
                {
                    strDeptid = " and b.execdeptid_chr in (" + m_strQuoteSqlList(p_lstDeptid) + ") ";
                }
                // Only the exact text "0" limits recipe lines to the four listed recipe types; any
                // other value, null included, keeps every type. strDrug is spliced straight after
                // a where or an and, so it becomes the first condition of that group.
                if (p_strContainsDrug == "0")
                {
                    strDrug = " b.recipetype_int in ('0003', '0004', '0005', '0006') ";
                }
                // strBaz has to join cleanly with strDrug. It carries its own leading "and" only
                // when strDrug is set. When both the type filter and the item ID are absent, it
                // becomes "1 = 1" so the text after where still forms a condition. Trace: flag "0"
                // with item X gives the type list then " and b.itemid_chr = 'X' "; flag "1" with
                // no item gives " 1 = 1 "; flag "0" with no item leaves strBaz empty.
                if (!string.IsNullOrEmpty(p_strItemID))
                {
                    if (strDrug == "")
                        strBaz = " b.itemid_chr = '" + p_strItemID + "' ";
                    else
                        strBaz = " and b.itemid_chr = '" + p_strItemID + "' ";
                }
                else if (strDrug == "")
                    strBaz = " 1 = 1 ";

                string strSql;
                // Mode 0 gives one numbered row per executing department, with a total row added
                // afterwards. Any other mode gives detail rows per charge department, doctor and
                // unit price, joined to the employee, department and charge item tables.
                if (p_intHjalririaMode == 0)
                {
                    // A line counts as positive when its charge has type_int 1 and as negative for
                    // any other type, so those charges offset sales. ceil applies to each signed
                    // quantity before summing: 2.5 under type 1 gives 3, while 2.5 under another
                    // type gives ceil(-2.5) = -2. The outer join keeps lines whose department has
                    // no match, and nvl labels them with a fixed text. Only charges with
                    // status_int 1 count. rownum numbers rows after the inner order by. The two ?
                    // marks are the operdate_dat range.
                    strSql = "select rownum, t.execdeptname_vchr, t.totalqty, t.totalmny, ' ' as remark\r\n                                  from (select sum(ceil(decode(t1.type_int, 1, b.qty_dec, -b.qty_dec))) as totalqty,\r\n                                               sum(decode(t1.type_int, 1, b.tolprice_mny, -b.tolprice_mny)) as totalmny,\r\n                                               nvl(c.deptname_vchr, '未注明') as execdeptname_vchr\r\n                                          from  (select * from t_opr_oprecipeitemde where hjalririaid_chr = '" + p_strHjalririaID + "') b,\r\n                                                (select * from t_bse_deptdesc where hjalririaid_chr = '" + p_strHjalririaID + "')     c,\r\n                                                (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + "')    t1,\r\n                                                (select * from t_opr_reciperelation where hjalririaid_chr = '" + p_strHjalririaID + "') t2\r\n                                         where b.execdeptid_chr = c.deptid_chr(+) and\r\n                                           " + strDrug + strBaz + @"
                                           and t1.chargeno_chr = t2.chargeno_chr
                                           and t2.outpatrecipeid_chr = b.outpatrecipeid_chr
                                           and t1.status_int = 1
                                            " + strDeptid + "  \r\n" +
                                           @"                                           and (t1.operdate_dat between ? and ?)                                          
                                         group by c.deptname_vchr
                                         order by c.deptname_vchr) t";
                }
                else
                {
                    // Uses the same signed sums as mode 0 but groups by the charge's own
                    // department t1.deptid_chr, the doctor and the line's unit price, while the
                    // department filter still applies to the executing department. Inner joins
                    // drop groups whose doctor or department has no row. dd is matched only by
                    // itemid_chr against p_strItemID, so every row shows that one item's unit.
                    // That unit is the outpatient or inpatient unit, picked by opchargeflg_int 0
                    // or not, when itemsrctype_int is 1, and itemunit_chr otherwise.
                    strSql = @"select cc.deptname_vchr,
                                       bb.empno_chr,
                                       bb.lastname_vchr,
                                       aa.price_mny itemprice_mny,
                                       decode(dd.itemsrctype_int,
                                              1,
                                              (decode(dd.opchargeflg_int,
                                                      0,
                                                      dd.itemopunit_chr,
                                                      dd.itemipunit_chr)),
                                              dd.itemunit_chr) itemopunit_chr,
                                       aa.totalqty,
                                       aa.totalmny
                                  from (select sum(ceil(decode(t1.type_int, 1, b.qty_dec, -b.qty_dec))) as totalqty,
                                               sum(decode(t1.type_int, 1, b.tolprice_mny, -b.tolprice_mny)) as totalmny,
                                               t1.doctorid_chr,
                                               t1.deptid_chr,
                                               b.price_mny
                                          from  (select * from t_opr_oprecipeitemde where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                                (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"')   t1,
                                                (select * from t_opr_reciperelation where hjalririaid_chr = '" + p_strHjalririaID + @"') t2
                                         where " + strDrug + strBaz + @" 
                                           and t2.outpatrecipeid_chr = b.outpatrecipeid_chr
                                           and t1.chargeno_chr = t2.chargeno_chr" + strDeptid + @"
                                           and t1.status_int = 1
                                           and (t1.operdate_dat between ? and ?)
                                         group by t1.deptid_chr, t1.doctorid_chr, b.price_mny) aa,
                                         (select * from t_bse_employee where hjalririaid_chr = '" + p_strHjalririaID + @"') bb,
                                        (select * from t_bse_deptdesc where hjalririaid_chr = '" + p_strHjalririaID + @"') cc,
                                        (select * from t_bse_chargeitem where hjalririaid_chr = '" + p_strHjalririaID + @"') dd
                                 where aa.doctorid_chr = bb.empid_chr
                                   and aa.deptid_chr = cc.deptid_chr
                                   and dd.itemid_chr = '" + p_strItemID + @"'";
                }
                // Two parameters fill the two ? marks in order, begin then end. Convert.ToDateTime
                // throws on text it cannot parse, which lands in the catch below with lngRes still
                // 0. A null string converts to DateTime.MinValue.
                p_objHRPSvc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = Convert.ToDateTime(p_strBeginDate);
                objParam[1].Value = Convert.ToDateTime(p_strEndDate);
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParam);

                // Only the mode 0 layout has the rownum, execdeptname_vchr and remark columns, so
                // the total row is added only there.
                if (p_intHjalririaMode == 0)
                {
                    // Both sums are taken before the total row is added, so the total does not
                    // count itself. On an empty result Compute returns DBNull, and the total row
                    // then carries that.
                    object strSumNumAll = p_dtResult.Compute("Sum(totalqty)", "");
                    object strSumMnyAll = p_dtResult.Compute("Sum(totalmny)", "");

                    DataRow dataRow = p_dtResult.NewRow();
                    // The total row has no row number and carries a fixed label in the department
                    // column, so it shows as the last line after the numbered departments.
                    dataRow["rownum"] = DBNull.Value;
                    dataRow["execdeptname_vchr"] = "合  计";
                    dataRow["totalqty"] = strSumNumAll;
                    dataRow["totalmny"] = strSumMnyAll;
                    dataRow["remark"] = "";
                    p_dtResult.Rows.Add(dataRow);
                    // AcceptChanges marks the added row as unchanged, so the returned table
                    // reports no pending edits.
                    p_dtResult.AcceptChanges();
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged and not rethrown. The caller sees lngRes, which is 0 if the
                // failure came before the query ran and the query's status if it came after.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Runs on every path, so the service is disposed once per call. Setting the local
                // to null has no effect outside this method.
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 药品进销存
        /// </summary>
        /// <param name="p_strItemID">药品ID</param>
        /// <param name="p_lstDeptid">0部门，其他代表不同报表传入的收费点</param>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_dtResult">返回记录</param>
        [AutoComplete]
        public long m_lngStatInOutReport(string p_strItemID, string p_lstDeptid,
            string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtResult, int p_intHjalririaMode)
        {
            // Same flow as m_lngStatInOutReportAll, minus the recipe type filter. It escapes the
            // literals, builds the optional department and item filters, runs one of two queries
            // by mode, and adds a total row in mode 0.
            long lngRes = 0;
            p_dtResult = new DataTable();
            p_strItemID = m_strEscapeSql(p_strItemID);
            p_strHjalririaID = m_strEscapeSql(p_strHjalririaID);

            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                string strDeptid = string.Empty;
                string strBaz = string.Empty;
                // Here only an empty string skips the department filter. Null still adds it,
                // because m_strQuoteSqlList treats null as empty and yields in (''). Unlike the
                // sibling method, this filter is on the charge's department t1.deptid_chr, so
                // "a,b" gives " and t1.deptid_chr in ('a','b') ".
                if (p_lstDeptid != "")
                {
                    strDeptid = " and t1.deptid_chr in (" + m_strQuoteSqlList(p_lstDeptid) + ") ";
                }
                // strBaz always starts with "and" here, because in both queries it follows fixed
                // conditions.
                if (!string.IsNullOrEmpty(p_strItemID))
                {
                    strBaz = " and b.itemid_chr = '" + p_strItemID + "' ";
                }
                    string strSql;
                    if (p_intHjalririaMode == 0)
                    {
                        // Same signed, ceil-rounded sums per executing department as the sibling
                        // method. The department and item filters are appended after the date
                        // range.
                        strSql = @"select rownum, t.execdeptname_vchr, t.totalqty, t.totalmny, ' ' as remark
                                  from (select sum(ceil(decode(t1.type_int, 1, b.qty_dec, -b.qty_dec))) as totalqty,
                                               sum(decode(t1.type_int, 1, b.tolprice_mny, -b.tolprice_mny)) as totalmny,
                                               nvl(c.deptname_vchr, '未注明') as execdeptname_vchr
                                          from  (select * from t_opr_oprecipeitemde where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                                (select * from t_bse_deptdesc where hjalririaid_chr = '" + p_strHjalririaID + @"')     c,
                                                (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"')     t1,
                                                (select * from t_opr_reciperelation where hjalririaid_chr = '" + p_strHjalririaID + @"') t2
                                         where b.execdeptid_chr = c.deptid_chr(+)
                                           and t1.chargeno_chr = t2.chargeno_chr
                                           and t2.outpatrecipeid_chr = b.outpatrecipeid_chr
                                           and t1.status_int = 1
                                           and (t1.operdate_dat between ? and ?)
                                            " + strDeptid + strBaz + @"  
                                                                                    
                                         group by c.deptname_vchr
                                         order by c.deptname_vchr) t";
                    }
                    else
                    {
                        // Groups by charge department and doctor only, not by price, and the unit
                        // price comes from the charge item table dd rather than from the recipe
                        // lines. As in the sibling method, dd is matched only to p_strItemID, and
                        // inner joins drop groups whose doctor or department has no row.
                        strSql = @"select cc.deptname_vchr,
                                       bb.empno_chr,
                                       bb.lastname_vchr,
                                       dd.itemprice_mny,
                                       decode(dd.itemsrctype_int,
                                              1,
                                              (decode(dd.opchargeflg_int,
                                                      0,
                                                      dd.itemopunit_chr,
                                                      dd.itemipunit_chr)),
                                              dd.itemunit_chr) itemopunit_chr,
                                       aa.totalqty,
                                       aa.totalmny
                                  from (select sum(ceil(decode(t1.type_int, 1, b.qty_dec, -b.qty_dec))) as totalqty,
                                               sum(decode(t1.type_int, 1, b.tolprice_mny, -b.tolprice_mny)) as totalmny,
                                               t1.doctorid_chr,
                                               t1.deptid_chr
                                          from  (select * from t_opr_oprecipeitemde where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                                (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"')   t1,
                                                (select * from t_opr_reciperelation where hjalririaid_chr = '" + p_strHjalririaID + @"') t2
                                         where t2.outpatrecipeid_chr = b.outpatrecipeid_chr" + strBaz + @"
                                           and t1.chargeno_chr = t2.chargeno_chr" + strDeptid + @"
                                           and t1.status_int = 1
                                           and (t1.operdate_dat between ? and ?)
                                         group by t1.deptid_chr, t1.doctorid_chr) aa,
                                         (select * from t_bse_employee where hjalririaid_chr = '" + p_strHjalririaID + @"') bb,
                                         (select * from t_bse_deptdesc where hjalririaid_chr = '" + p_strHjalririaID + @"') cc,
                                         (select * from t_bse_chargeitem where hjalririaid_chr = '" + p_strHjalririaID + @"') dd
                                 where aa.doctorid_chr = bb.empid_chr
                                   and aa.deptid_chr = cc.deptid_chr
                                   and dd.itemid_chr = '" + p_strItemID + @"'";
                    }

                // Begin and end fill the two date ? marks in that order. A parse failure goes to
                // the catch with lngRes still 0.
                p_objHRPSvc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = Convert.ToDateTime(p_strBeginDate);
                objParam[1].Value = Convert.ToDateTime(p_strEndDate);
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParam);

                // Same total row as the sibling method, with both sums computed before the row is
                // added.
                if (p_intHjalririaMode == 0)
                {
                    object strSumNumAll = p_dtResult.Compute("Sum(totalqty)", "");
                    object strSumMnyAll = p_dtResult.Compute("Sum(totalmny)", "");

                    DataRow dataRow = p_dtResult.NewRow();
                    dataRow["rownum"] = DBNull.Value;
                    dataRow["execdeptname_vchr"] = "合  计";
                    dataRow["totalqty"] = strSumNumAll;
                    dataRow["totalmny"] = strSumMnyAll;
                    dataRow["remark"] = "";
                    p_dtResult.Rows.Add(dataRow);
                    p_dtResult.AcceptChanges();
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed. The table and status returned are whatever
                // stood when the exception occurred.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }

            return lngRes;
        }

        [AutoComplete]
        public long m_lngFindModeName(string p_strFullClassName, string p_strOpeWay, string p_strHjalririaID, out string p_strFormName)
        {
            long lngRes = 0;
            // Stays empty when no row matches or the lookup fails.
            p_strFormName = string.Empty;

            // Looks up a module's display name by class name and operation name, both bound as
            // parameters, while the hjalriria ID is spliced in as an escaped literal.
            string strSql = "select t.name_vchr from t_sys_module t where t.classname_vchr=? and t.oprname_vchr=? and t.hjalririaid_chr = '" + m_strEscapeSql(p_strHjalririaID) + "'";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                
                objHRPSvc.CreateDatabaseParameter(2, out objParam);
                // Both parameters are typed as strings, and they fill the ? marks in order: class
                // name, then operation name.
                objParam[0].DbType = DbType.String;
                objParam[0].Value = p_strFullClassName;
                objParam[1].DbType = DbType.String;
                objParam[1].Value = p_strOpeWay;

                DataTable dtbModeName = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbModeName, objParam);

                // Only the first row's first column is used; if several modules match, the others
                // are ignored.
                if (lngRes > 0 || dtbModeName != null)
                {
                    int iCount = dtbModeName.Rows.Count;
                    if (iCount > 0)
                    {
                        p_strFormName = dtbModeName.Rows[0][0].ToString();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 根据时间查询门诊员工收入统计表
        /// </summary>
        /// <param name="p_dtBegin"></param>
        /// <param name="p_dtEnd"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngFindOutPatintSortDetail(string p_strHjalririaId, string strBeginDate, string strEndDate, bool p_blnIsInvoDate, out DataTable dtResult)
        {
            // Reports income per pay type and item category, split into xj, yhk, sbick and jz. The
            // union's second branch works per charge: it takes what was actually paid of each
            // kind, subtracts the sum of the rounded line shares, and books the remainder under
            // the charge's highest item category, so rounding losses are kept. Example: three
            // lines of 1.00 on a 3.00 charge paid 1.00 with paytype_int 0 give 0.33 each, 0.99 in
            // all, so the second branch adds 0.01 to xj.
            long lngRes = 0;
            dtResult = null;
            // Keeps the raw ID for binding as a parameter; the escaped copy is only for the quoted
            // literals in the SQL text.
            string strHjalririaIdValue = p_strHjalririaId;
            p_strHjalririaId = m_strEscapeSql(p_strHjalririaId);

            #region SQL
            // In the first branch, each summary line's b.tolfee_mny is multiplied by a share of
            // the charge total and rounded to 2 places. The share is paid minus refunded with
            // paytype_int 0 for xj, 1 or 2 for yhk and 3 for sbick, and acctsum_mny over the total
            // for jz. Charges with a zero total are skipped, which keeps the divisions defined. A
            // subquery that finds no payment of a kind yields null, which sum ignores. The outer
            // query keeps only categories with flag_int 1.
            string strSql = @"
select t.paytypeid_chr,
       t.itemcatid_chr,
       h.typename_vchr,
       h.sortcode_int,
       sum(round(xj, 2)) as xj,
       sum(round(yhk, 2)) as yhk,
       sum(round(sbick, 2)) as sbick,
       sum(round(jz, 2)) as jz
  from (select a.chargeno_chr,
               a.paytypeid_chr,
               b.itemcatid_chr,
               round( b.tolfee_mny *
               (select (c.paysum_mny - c.refusum_mny) / a.totalsum_mny
                  from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                 where c.chargeno_vchr = a.chargeno_chr
                   and c.paytype_int = 0),2) as xj,
               round(b.tolfee_mny *
               (select (c.paysum_mny - c.refusum_mny) / a.totalsum_mny
                  from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                 where c.chargeno_vchr = a.chargeno_chr
                   and (c.paytype_int = 2 or c.paytype_int = 1)),2) as yhk,
               round(b.tolfee_mny *
               (select (c.paysum_mny - c.refusum_mny) / a.totalsum_mny
                  from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                 where c.chargeno_vchr = a.chargeno_chr
                   and (c.paytype_int = 3)),2) as sbick,
              round( b.tolfee_mny * (a.acctsum_mny / a.totalsum_mny),2) as jz
          from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaId + @"') a,
                (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaId + @"') b
         where a.chargeno_chr = b.chargeno_chr
           and a.totalsum_mny <> 0
             {0}
             {1}
        union all
       select m.chargeno_chr,
       m.paytypeid_chr,
       m.itemcatid_chr,
       (select sum(c.paysum_mny - c.refusum_mny)
          from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
         where c.chargeno_vchr = m.chargeno_chr
           and c.paytype_int = 0) - m.xj as xj,
       (select sum(c.paysum_mny - c.refusum_mny)
          from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
         where c.chargeno_vchr = m.chargeno_chr
           and (c.paytype_int = 2 or c.paytype_int = 1)) - m.yhk as yhk,
       (select sum(c.paysum_mny - c.refusum_mny)
          from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
         where c.chargeno_vchr = m.chargeno_chr
           and c.paytype_int = 3) - m.sbick as sbick,
       (select c.acctsum_mny
          from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaId + @"') c
         where c.chargeno_chr = m.chargeno_chr) - m.jz as jz
  from (select a.chargeno_chr,
               a.paytypeid_chr,

               (select max(c.itemcatid_chr)
                  from  (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                 where c.chargeno_chr = a.chargeno_chr) as itemcatid_chr,

               sum(round(b.tolfee_mny *
                         (select (c.paysum_mny - c.refusum_mny) /
                                 a.totalsum_mny
                            from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                           where c.chargeno_vchr = a.chargeno_chr
                             and c.paytype_int = 0),
                     2)) as xj,
               sum(round(b.tolfee_mny *
                         (select (c.paysum_mny - c.refusum_mny) /
                                 a.totalsum_mny
                            from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                           where c.chargeno_vchr = a.chargeno_chr
                             and (c.paytype_int = 2 or c.paytype_int = 1)),
                     2)) as yhk,
               sum( round(b.tolfee_mny *
                         (select (c.paysum_mny - c.refusum_mny) /
                                 a.totalsum_mny
                            from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                           where c.chargeno_vchr = a.chargeno_chr
                             and (c.paytype_int = 3)),
                     2)) as sbick,
              sum(round(b.tolfee_mny * (a.acctsum_mny / a.totalsum_mny), 2)) as jz
          from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaId + @"') a, 
                (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaId + @"') b
         where a.chargeno_chr = b.chargeno_chr
           and a.totalsum_mny <> 0
             {2}
             {3}
         group by a.chargeno_chr, a.paytypeid_chr) m) t,
        (select * from t_bse_chargeitemextype where hjalririaid_chr = '" + p_strHjalririaId + @"') h
 where t.itemcatid_chr = h.typeid_chr
   and h.flag_int = 1
 group by t.paytypeid_chr, t.itemcatid_chr, h.typename_vchr, h.sortcode_int";
            #endregion

            #region 参数
            // lstPam must list values in the order the ? marks appear after formatting: the {0}
            // date pair, the {1} hjalriria, the {2} date pair, then the {3} hjalriria. Each union
            // branch needs its own copy of the same filters.
            List<string> lstPam = new List<string>();
            // The same date filter appears in both union branches. p_blnIsInvoDate picks
            // operdate_dat when true and recdate_dat when false. The input's time part is dropped:
            // begin becomes 00:00:00 and end 23:59:59 of its day, so the whole end day is
            // included. DateTime.Parse runs before the try block, so unparsable text throws to the
            // caller instead of being logged.
            string strWhere1 = string.Empty;
            if (p_blnIsInvoDate)
            {
                strWhere1 = " and a.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                lstPam.Add(DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00"));
                lstPam.Add(DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59"));
            }
            else
            {
                strWhere1 = " and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                lstPam.Add(DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00"));
                lstPam.Add(DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59"));
            }
            string strWhere2 = string.Empty;
            // Only a non-empty hjalriria ID adds this bound filter and its parameter. The escaped
            // copy is tested, but the unescaped value is bound, since bound values need no
            // quoting.
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                strWhere2 += " and a.hjalririaid_chr = ? ";
                lstPam.Add(strHjalririaIdValue);
            }

            // Second copy of the date filter, for the {2} slot in the second union branch. Its two
            // values must follow the {1} value in lstPam.
            string strWhere3 = string.Empty;
            if (p_blnIsInvoDate)
            {
                strWhere3 = " and a.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                lstPam.Add(DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00"));
                lstPam.Add(DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59"));
            }
            else
            {
                strWhere3 = " and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                lstPam.Add(DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00"));
                lstPam.Add(DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59"));
            }
            string strWhere4 = string.Empty;
            // Fills {3} the same way as {1}. With an ID the query takes six parameters, without
            // one it takes four.
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                strWhere4 += " and a.hjalririaid_chr = ? ";
                lstPam.Add(strHjalririaIdValue);
            }
            // Format replaces {0} to {3}. The SQL text holds no other braces; any added there
            // would have to be doubled to survive Format.
            strSql = string.Format(strSql, strWhere1, strWhere2, strWhere3, strWhere4);
            #endregion

            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                #region 执行
                IDataParameter[] objParam = null;
                int len = lstPam.Count;
                // One parameter per list entry, set in list order, which matches the order of the
                // ? marks after formatting.
                p_objHRPSvc.CreateDatabaseParameter(len, out objParam);
                for (int index = 0; index < len; index++)
                {
                    objParam[index].Value = lstPam[index];
                }
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParam);
                // A negative status votes to abort the surrounding COM+ transaction; the status is
                // still returned.
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
                #endregion
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 社区费用统计
        /// </summary>
        [AutoComplete]
        public long m_lngFindCommunityMBalanceDetail(string p_strHjalririaId, int intType, string p_strTypeID,
            string strBeginDate, string strEndDate, out DataTable dtResult)
        {
            // Starts at -1, so an intType of -1 returns -1 at once with dtResult null. Types 0 to
            // 3 each pick one report query.
            long lngRes = -1;
            string[] sNormalTypeName = null;
            string sTypeIDs = "";
            dtResult = null;
            string strHjalririaIdValue = p_strHjalririaId;
            p_strHjalririaId = m_strEscapeSql(p_strHjalririaId);

            #region SQL
            string strSql = string.Empty;
            if (intType == -1) return lngRes;

            // Only types 2 and 3 use sTypeIDs. It is built from the comma list in p_strTypeID, or
            // from one fixed code when that is empty. Each item is escaped and quoted but not
            // trimmed one by one, so "x,y" gives 'x','y'. Types 0 and 1 quote p_strTypeID through
            // m_strQuoteSqlList instead.
            if (intType == 2 || intType == 3)
            {
                if (!string.IsNullOrEmpty(p_strTypeID))
                {
                    sNormalTypeName = p_strTypeID.Trim().Split(',');
                }
                else
                {
                    sNormalTypeName = new string[] { "0010" };
                }
                // The first item starts the list and later ones are appended with a leading comma,
                // so there is no trailing separator to strip.
                for (int i = 0; i < sNormalTypeName.Length; i++)
                {
                    if (i == 0)
                    {
                        sTypeIDs = "'" + m_strEscapeSql(sNormalTypeName[0]) + "'";
                    }
                    else
                        sTypeIDs = sTypeIDs + ",'" + m_strEscapeSql(sNormalTypeName[i]) + "'";
                }
            }

            // lstPam collects the bound values in ? order for the chosen query. strWhere holds the
            // optional bound hjalriria filter for the queries with one slot.
            List<string> lstPam = new List<string>();
            string strWhere = string.Empty;
            switch (intType)
            {
                // Daily summary. Charges of the listed pay types in a recdate_dat range are
                // grouped by the day text of operdate_dat. The columns are distinct patients per
                // day as csrc, total fees, sbsum_mny as grxj and acctsum_mny as ybzf. Parameters:
                // begin, end, then the optional hjalriria ID.
                case 0://按病种
                    {
                        strSql = @"select operdate_dat,
       count(distinct patientid_chr) csrc,
       sum(totalsum_mny) mzfy,
       sum(grxj) grxj,
       sum(ybzf) ybzf
  from (select to_char(a.operdate_dat, 'yyyy/mm/dd') as operdate_dat,
               a.patientid_chr,
               a.totalsum_mny,
               a.sbsum_mny as grxj,
               a.acctsum_mny as ybzf
          from t_opr_charge a
         where a.paytypeid_chr in (" + m_strQuoteSqlList(p_strTypeID) + @")
and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
           and a.recdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
             {0})
 group by operdate_dat ";

                        lstPam.Add(DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00"));
                        lstPam.Add(DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59"));
                        strWhere = string.Empty;
                        if (!string.IsNullOrEmpty(p_strHjalririaId))
                        {
                            strWhere += " and a.hjalririaid_chr = ? ";
                            lstPam.Add(strHjalririaIdValue);
                        }
                        strSql = string.Format(strSql, strWhere);
                    }
                    break;
                // Detail rows: one per charge, joined to its patient, the patient's cards and the
                // operating employee, with the same range and pay type list as type 0. A patient
                // with several card rows yields one row per card.
                case 1://按人群
                    {
                        strSql = @"select k.empno_chr,
       f.patientcardid_chr,
       t.lastname_vchr,
       to_char(a.operdate_dat, 'yyyy-mm-dd') as operdate_dat,
       a.patientid_chr,
       a.totalsum_mny,
       a.sbsum_mny as grxj,
       a.acctsum_mny as ybzf
  from t_opr_charge      a,
       t_bse_patient     t,
       t_bse_patientcard f,
       t_bse_employee    k
 where a.patientid_chr = t.patientid_chr
   and t.patientid_chr = f.patientid_chr
   and a.operemp_chr = k.empid_chr(+)
   and t.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and f.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and k.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and a.paytypeid_chr in (" + m_strQuoteSqlList(p_strTypeID) + @")
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
    {0} ";
                        lstPam.Add(DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00"));
                        lstPam.Add(DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59"));
                        strWhere = string.Empty;
                        if (!string.IsNullOrEmpty(p_strHjalririaId))
                        {
                            strWhere += " and a.hjalririaid_chr = ? ";
                            lstPam.Add(strHjalririaIdValue);
                        }
                        strSql = string.Format(strSql, strWhere);
                    }
                    break;
                // Daily summary like type 0, but grxj and grzh depend on the charge's pay type.
                // For the first listed code they come from the charge's own sbsum_mny and
                // acctsum_mny. For the second they come from payments: paid minus refunded where
                // paytype_int is not 3 for grxj, and paid where it is 3 for grzh. Charges of any
                // other pay type get null in both columns, which sum ignores.
                case 2://个人账户使用情况
                    {
                        strSql = @"select operdate_dat,
                               count(distinct patientid_chr) csrc,
                               sum(totalsum_mny) mzfy,
                               sum(grxj) grxj,
                               sum(grzh) grzh
                          from (select to_char(a.operdate_dat, 'yyyy/mm/dd') as operdate_dat,
                                       a.patientid_chr,
                                       a.totalsum_mny,
                                       case a.paytypeid_chr
                                         when '0009' then
                                          (select sum(b.sbsum_mny)
                                             from t_opr_charge b
                                            where b.chargeno_chr = a.chargeno_chr
and b.hjalririaid_chr = '" + p_strHjalririaId + @"')
                                         when '0010' then
                                          (select sum(b.paysum_mny - b.refusum_mny)
                                             from t_opr_payment b
                                            where b.chargeno_vchr = a.chargeno_chr
                                              and b.paytype_int <> 3
and b.hjalririaid_chr = '" + p_strHjalririaId + @"')
                                       end as grxj,
                                       case a.paytypeid_chr
                                         when '0009' then
                                          (select sum(b.acctsum_mny)
                                             from t_opr_charge b
                                            where b.chargeno_chr = a.chargeno_chr
and b.hjalririaid_chr = '" + p_strHjalririaId + @"')
                                         when '0010' then
                                          (select sum(b.paysum_mny)
                                             from t_opr_payment b
                                            where b.chargeno_vchr = a.chargeno_chr
                                              and b.paytype_int = 3
and b.hjalririaid_chr = '" + p_strHjalririaId + @"')
                                       end as grzh
                                  from t_opr_charge a
                                         where a.paytypeid_chr in (" + sTypeIDs + @")
and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
                                           and a.recdate_dat between
                                               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                         {0})
                                 group by operdate_dat";
                        lstPam.Add(DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00"));
                        lstPam.Add(DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59"));
                        strWhere = string.Empty;
                        if (!string.IsNullOrEmpty(p_strHjalririaId))
                        {
                            strWhere += " and a.hjalririaid_chr = ? ";
                            lstPam.Add(strHjalririaIdValue);
                        }
                        strSql = string.Format(strSql, strWhere);
                    }
                    break;
                // Detail rows per charge, limited through subquery g to charges with an invoice in
                // a matching state: type_int 1 with invoice status 1, type_int 2 or 4 with status
                // 2, and type_int 3 with status 3. g also supplies the patient name from the
                // invoice. grxj and grzh follow the same pay type rules as type 2. Employee and
                // identity rows are outer-joined, so a charge without them still appears.
                case 3://报销费用统计表
                    {
                        strSql = @"select t.employer_vchr,
       g.patientname_chr,
       f.idno_vchr,
       to_char(a.operdate_dat, 'yyyy-mm-dd') as operdate_dat,
       a.patientid_chr,
       a.totalsum_mny,
       case a.paytypeid_chr
         when '0009' then
          (select sum(b.sbsum_mny)
             from t_opr_charge b
            where b.chargeno_chr = a.chargeno_chr
and b.hjalririaid_chr = '" + p_strHjalririaId + @"')
         when '0010' then
          (select sum(b.paysum_mny - b.refusum_mny)
             from t_opr_payment b
            where b.chargeno_vchr = a.chargeno_chr
              and b.paytype_int <> 3
and b.hjalririaid_chr = '" + p_strHjalririaId + @"')
       end as grxj,
       case a.paytypeid_chr
         when '0009' then
          (select sum(b.acctsum_mny)
             from t_opr_charge b
            where b.chargeno_chr = a.chargeno_chr
and b.hjalririaid_chr = '" + p_strHjalririaId + @"')
         when '0010' then
          (select sum(b.paysum_mny)
             from t_opr_payment b
            where b.chargeno_vchr = a.chargeno_chr
              and b.paytype_int = 3
and b.hjalririaid_chr = '" + p_strHjalririaId + @"')
       end as grzh,
       k.empno_chr,
       k.lastname_vchr
  from t_opr_charge            a,
       t_bse_patient           t,
       (select * from t_bse_employee where hjalririaid_chr = '" + p_strHjalririaId + @"') k,
       (select * from t_bse_patientidentityno where hjalririaid_chr = '" + p_strHjalririaId + @"') f,
       (select a.chargeno_chr, b.invoiceno_vchr, b.patientname_chr
  from t_opr_charge a, t_opr_outpatientrecipeinv b, t_opr_chargedefinv c
 where c.chargeno_chr = a.chargeno_chr
   and b.invoiceno_vchr = c.invoiceno_vchr
   and a.status_int = 1
   and a.type_int = 1
   and b.status_int = 1
and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
and b.hjalririaid_chr = '" + p_strHjalririaId + @"'
and c.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and a.paytypeid_chr in (" + sTypeIDs + @")
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, ' yyyy - mm - dd hh24 :mi :ss ')
    {0}
union all
select a.chargeno_chr, b.invoiceno_vchr, b.patientname_chr
  from t_opr_charge a, t_opr_outpatientrecipeinv b, t_opr_chargedefinv c
 where c.chargeno_chr = a.chargeno_chr
   and b.invoiceno_vchr = c.invoiceno_vchr
   and a.status_int = 1
   and (a.type_int = 2 or a.type_int=4)
   and b.status_int = 2
and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
and b.hjalririaid_chr = '" + p_strHjalririaId + @"'
and c.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and a.paytypeid_chr in (" + sTypeIDs + @")
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, ' yyyy-mm-dd hh24:mi:ss')
    {1}
union all
select a.chargeno_chr, b.invoiceno_vchr, b.patientname_chr
  from t_opr_charge a, t_opr_outpatientrecipeinv b, t_opr_chargedefinv c
 where c.chargeno_chr = a.chargeno_chr
   and b.invoiceno_vchr = c.invoiceno_vchr
   and a.status_int = 1
   and a.type_int = 3
   and b.status_int = 3
and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
and b.hjalririaid_chr = '" + p_strHjalririaId + @"'
and c.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and a.paytypeid_chr in (" + sTypeIDs + @")
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, ' yyyy - mm - dd hh24 :mi :ss ')
     {2}  ) g
 where a.patientid_chr = t.patientid_chr
   and a.doctorid_chr = k.empid_chr(+)
   and a.patientid_chr = f.patientid_chr(+)
   and a.paytypeid_chr = f.paytypeid_chr(+)
   and t.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and a.paytypeid_chr in (" + sTypeIDs + @")
   and a.chargeno_chr=g.chargeno_chr
   and a.recdate_dat between
        to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, ' yyyy-mm-dd hh24:mi:ss ')
     {3} ";
                        // Four groups of begin, end and optional hjalriria, one for each of {0} to
                        // {3}, in the order the ? marks appear: the three union branches of g,
                        // then the outer query.
                        lstPam.Add(DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00"));
                        lstPam.Add(DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59"));
                        string strWhere1 = string.Empty;
                        if (!string.IsNullOrEmpty(p_strHjalririaId))
                        {
                            strWhere1 += " and a.hjalririaid_chr = ? ";
                            lstPam.Add(strHjalririaIdValue);
                        }
                        lstPam.Add(DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00"));
                        lstPam.Add(DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59"));
                        string strWhere2 = string.Empty;
                        if (!string.IsNullOrEmpty(p_strHjalririaId))
                        {
                            strWhere2 += " and a.hjalririaid_chr = ? ";
                            lstPam.Add(strHjalririaIdValue);
                        }
                        lstPam.Add(DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00"));
                        lstPam.Add(DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59"));
                        string strWhere3 = string.Empty;
                        if (!string.IsNullOrEmpty(p_strHjalririaId))
                        {
                            strWhere3 += " and a.hjalririaid_chr = ? ";
                            lstPam.Add(strHjalririaIdValue);
                        }
                        lstPam.Add(DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00"));
                        lstPam.Add(DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59"));
                        string strWhere4 = string.Empty;
                        if (!string.IsNullOrEmpty(p_strHjalririaId))
                        {
                            strWhere4 += " and a.hjalririaid_chr = ? ";
                            lstPam.Add(strHjalririaIdValue);
                        }
                        // All four slots are filled at once; lstPam already holds the values in ?
                        // order.
                        strSql = string.Format(strSql, strWhere1, strWhere2, strWhere3, strWhere4);
                    }
                    break;
            }
            #endregion

            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                #region 执行
                IDataParameter[] objParam = null;
                int len = lstPam.Count;
                p_objHRPSvc.CreateDatabaseParameter(len, out objParam);
                for (int index = 0; index < len; index++)
                {
                    objParam[index].Value = lstPam[index];
                }
                // One call runs whichever query the switch built. A negative status votes to abort
                // the COM+ transaction.
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParam);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
                #endregion
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获得退费门诊员工收入统计表
        /// </summary>
        /// <param name="p_dtBegin"></param>
        /// <param name="p_dtEnd"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOutPatientRefundmentSort(DateTime p_dtBegin, DateTime p_dtEnd, string p_strHjalririaId, out DataTable dtResult)
        {
            // Same xj, yhk, sbick and jz split, with the same rounding remainder, as
            // m_lngFindOutPatintSortDetail. It is limited to charges with type_int 2 or 4 and
            // recflag_int 1 within a recdate_dat range. The dates arrive as DateTime values and
            // are bound as DbType.DateTime, so no parsing happens here.
            dtResult = null;
            long lngRes = -1;
            string strHjalririaIdValue = p_strHjalririaId;
            p_strHjalririaId = m_strEscapeSql(p_strHjalririaId);

            #region SQL
            // Zero-total charges are not excluded here; decode(a.totalsum_mny, 0, 0, ...) turns
            // their share into 0 instead. In the second branch the last column is aliased
            // p_strHjalririaId, but union all takes its column names from the first branch, so the
            // outer query still reads it as jz. [strHjalririaType] marks two slots, one per
            // branch, each ahead of that branch's date range.
            string strSql = @"select t.paytypeid_chr,
                           t.itemcatid_chr,
                           h.typename_vchr,
                           h.sortcode_int,
                           sum(round(xj, 2)) as xj,
                           sum(round(yhk, 2)) as yhk,
                           sum(round(sbick, 2)) as sbick,
                           sum(round(jz, 2)) as jz

                      from (select a.chargeno_chr,
                                   a.paytypeid_chr,
                                   b.itemcatid_chr,
                                   round(b.tolfee_mny *
                                         (select decode(a.totalsum_mny, 0, 0, (c.paysum_mny - c.refusum_mny) / a.totalsum_mny)
                                            from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                                           where c.chargeno_vchr = a.chargeno_chr
                                             and c.paytype_int = 0),
                                         2) as xj,
                                   round(b.tolfee_mny *
                                         (select decode(a.totalsum_mny, 0, 0, (c.paysum_mny - c.refusum_mny) / a.totalsum_mny)
                                            from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                                           where c.chargeno_vchr = a.chargeno_chr
                                             and (c.paytype_int = 2 or c.paytype_int = 1)),
                                         2) as yhk,
                                   round(b.tolfee_mny *
                                         (select decode(a.totalsum_mny, 0, 0, (c.paysum_mny - c.refusum_mny) / a.totalsum_mny)
                                            from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                                           where c.chargeno_vchr = a.chargeno_chr
                                             and (c.paytype_int = 3)),
                                         2) as sbick,
                                   round(b.tolfee_mny * (decode(a.totalsum_mny, 0, 0, a.acctsum_mny / a.totalsum_mny)), 2) as jz
                              from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaId + @"') a,
                                    (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaId + @"') b
                             where a.chargeno_chr = b.chargeno_chr
                               and (a.type_int = 2 or a.type_int = 4)
                               [strHjalririaType]
                               and a.recdate_dat between ? and ?
                               and a.recflag_int=1
                            union all
                            select m.chargeno_chr,
                                   m.paytypeid_chr,
                                   m.itemcatid_chr,
                                   (select sum(c.paysum_mny - c.refusum_mny)
                                      from t_opr_payment c
                                     where c.chargeno_vchr = m.chargeno_chr
                                       and c.paytype_int = 0) - m.xj as xj,
                                   (select sum(c.paysum_mny - c.refusum_mny)
                                      from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                                     where c.chargeno_vchr = m.chargeno_chr
                                       and (c.paytype_int = 2 or c.paytype_int = 1)) - m.yhk as yhk,
                                   (select sum(c.paysum_mny - c.refusum_mny)
                                      from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                                     where c.chargeno_vchr = m.chargeno_chr
                                       and c.paytype_int = 3) - m.sbick as sbick,
                                   (select c.acctsum_mny
                                      from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                                     where c.chargeno_chr = m.chargeno_chr) - m.jz as p_strHjalririaId
                              from (select a.chargeno_chr,
                                           a.paytypeid_chr,
                                           (select max(c.itemcatid_chr)
                                              from  (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                                             where c.chargeno_chr = a.chargeno_chr) as itemcatid_chr,
                                           
                                           sum(round(b.tolfee_mny *
                                                     (select decode(a.totalsum_mny, 0, 0, (c.paysum_mny - c.refusum_mny) / a.totalsum_mny)
                                                        from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                                                       where c.chargeno_vchr = a.chargeno_chr
                                                         and c.paytype_int = 0),
                                                     2)) as xj,
                                           sum(round(b.tolfee_mny *
                                                     (select decode(a.totalsum_mny, 0, 0, (c.paysum_mny - c.refusum_mny) / a.totalsum_mny)
                                                        from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                                                       where c.chargeno_vchr = a.chargeno_chr
                                                         and (c.paytype_int = 2 or
                                                             c.paytype_int = 1)),
                                                     2)) as yhk,
                                           
                                           sum(round(b.tolfee_mny *
                                                     (select decode(a.totalsum_mny, 0, 0, (c.paysum_mny - c.refusum_mny) / a.totalsum_mny)
                                                        from  (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaId + @"') c
                                                       where c.chargeno_vchr = a.chargeno_chr
                                                         and (c.paytype_int = 3)),
                                                     2)) as sbick,
                                           
                                           sum(round(b.tolfee_mny *
                                                     (decode(a.totalsum_mny, 0, 0, a.acctsum_mny / a.totalsum_mny)),
                                                     2)) as jz
                                      from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaId + @"') a,
                                            (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaId + @"') b
                                     where a.chargeno_chr = b.chargeno_chr
                                       and (a.type_int = 2 or a.type_int = 4)
                                       [strHjalririaType]
                                       and a.recdate_dat between ? and ?
                                       and a.recflag_int=1
                                     group by a.chargeno_chr, a.paytypeid_chr) m) t,
                            (select * from t_bse_chargeitemextype where hjalririaid_chr = '" + p_strHjalririaId + @"') h
                     where t.itemcatid_chr = h.typeid_chr
                       and h.flag_int = 1
                     group by t.paytypeid_chr, t.itemcatid_chr, h.typename_vchr, h.sortcode_int
                    ";
            #endregion

            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                // The escaped copy is tested only for emptiness; the raw copy is the value that
                // gets bound.
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    // Replace swaps both [strHjalririaType] marks, so the parameters run hjalriria,
                    // begin, end once for each union branch.
                    strSql = strSql.Replace("[strHjalririaType]", " and a.hjalririaid_chr=? ");
                    // Six values in ? order: ID, begin and end for the first branch, then ID,
                    // begin and end for the second. The ID parameters are given no DbType here.
                    p_objHRPSvc.CreateDatabaseParameter(6, out objParam);
                    objParam[0].Value = strHjalririaIdValue;

                    objParam[1].DbType = DbType.DateTime;
                    objParam[1].Value = p_dtBegin;

                    objParam[2].DbType = DbType.DateTime;
                    objParam[2].Value = p_dtEnd;

                    objParam[3].Value = strHjalririaIdValue;

                    objParam[4].DbType = DbType.DateTime;
                    objParam[4].Value = p_dtBegin;

                    objParam[5].DbType = DbType.DateTime;
                    objParam[5].Value = p_dtEnd;
                }
                else
                {
                    // Without a hjalriria ID, only the two date pairs are bound.
                    strSql = strSql.Replace("[strHjalririaType]", " ");
                    // Four values: begin and end for each branch.
                    p_objHRPSvc.CreateDatabaseParameter(4, out objParam);
                    objParam[0].DbType = DbType.DateTime;
                    objParam[0].Value = p_dtBegin;

                    objParam[1].DbType = DbType.DateTime;
                    objParam[1].Value = p_dtEnd;

                    objParam[2].DbType = DbType.DateTime;
                    objParam[2].Value = p_dtBegin;

                    objParam[3].DbType = DbType.DateTime;
                    objParam[3].Value = p_dtEnd;
                }

                // The status is returned without any SetAbort call.
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 退费查询员工
        /// </summary>
        /// <param name="p_dtBegin"></param>
        /// <param name="p_dtEnd"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOutPatientRefundmentde(DateTime p_dtBegin, DateTime p_dtEnd, string p_strHjalririaId, out DataTable dtResult)
        {
            // Lists refunded invoices with the receiving employee's number, the patient name, the
            // invoice number and the total. It covers charges with type_int 2 or 4 and recflag_int
            // 1, with invoice status 2, within a recdate_dat range.
            dtResult = null;
            long lngRes = -1;
            string strHjalririaIdValue = p_strHjalririaId;
            p_strHjalririaId = m_strEscapeSql(p_strHjalririaId);

            #region SQL
            // t_opr_reciperelation links charges to invoices through recipes, and recemp_chr joins
            // the employee, so one charge can yield one row per linked invoice. Each table is also
            // limited by the escaped hjalriria literal.
            string strSql = @"select d.empno_chr, b.patientname_chr, b.invoiceno_vchr, b.totalsum_mny
                          from t_opr_charge              a,
                               t_opr_outpatientrecipeinv b,
                               t_opr_reciperelation      c,
                               t_bse_employee            d
                         where a.chargeno_chr = c.chargeno_chr
                           and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                           and a.recemp_chr = d.empid_chr
                          and b.status_int=2
                           and (a.type_int = 2 or a.type_int = 4)
                           and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
                           and b.hjalririaid_chr = '" + p_strHjalririaId + @"'
                           and c.hjalririaid_chr = '" + p_strHjalririaId + @"'
                           and d.hjalririaid_chr = '" + p_strHjalririaId + @"'
                           [strHjalririaType]
                           and a.recdate_dat between ? and ?
                           and a.recflag_int=1";
            #endregion

            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    // The placeholder sits before the date range, so the hjalriria ID binds first.
                    strSql = strSql.Replace("[strHjalririaType]", " and a.hjalririaid_chr=? ");
                    // Three values: the raw ID, then begin and end.
                    p_objHRPSvc.CreateDatabaseParameter(3, out objParam);
                    objParam[0].Value = strHjalririaIdValue;

                    objParam[1].DbType = DbType.DateTime;
                    objParam[1].Value = p_dtBegin;

                    objParam[2].DbType = DbType.DateTime;
                    objParam[2].Value = p_dtEnd;
                }
                else
                {
                    // Only begin and end are bound.
                    strSql = strSql.Replace("[strHjalririaType]", "  ");
                    p_objHRPSvc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].DbType = DbType.DateTime;
                    objParam[0].Value = p_dtBegin;

                    objParam[1].DbType = DbType.DateTime;
                    objParam[1].Value = p_dtEnd;
                }

                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 得到药剂,得病药剂等信息
        /// </summary>
        /// <param name="p_strkey"></param>
        /// <param name="p_strType"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBacterins(string p_strkey, string p_strType, string p_strHjalririaID, out DataTable dtbResult)
        {
            // Searches medicines of one type whose name contains the key or whose two code columns
            // start with it. Returns the ID, the name and both codes under short aliases.
            dtbResult = null;
            long lngRes = -1;

            #region SQL
            string strSql = @"select t.medicineid_chr itemid,t.medicinename_vchr itemname,
                                   t.pycode_chr pycode,
                                   t.wbcode_chr wbcode
                                   
                              from t_bse_medicine t
                             where (t.medicinename_vchr like ? or t.pycode_chr like ? or t.wbcode_chr like ?)
                               and t.medicinetypeid_chr = ? and t.hjalririaid_chr = '" + m_strEscapeSql(p_strHjalririaID) + "'";
            #endregion

            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                p_objHRPSvc.CreateDatabaseParameter(4, out objParam);
                // The key is upper-cased for all three patterns: "ab" gives "%AB%" for the name
                // and "AB%" for each code column. A null key throws here, which is logged and
                // leaves lngRes at -1.
                objParam[0].Value = "%" + p_strkey.ToUpper() + "%";
                objParam[1].Value = p_strkey.ToUpper() + "%";
                objParam[2].Value = p_strkey.ToUpper() + "%";
                // The type ID is compared exactly.
                objParam[3].Value = p_strType;
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 细菌类药物统计查询
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="strBeginDate"></param>
        /// <param name="strEndDate"></param>
        /// <param name="p_strTypeID"></param>
        /// <param name="p_blnDateType"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngFindBacStatDetail(string p_strHjalririaId, string strBeginDate, string strEndDate, string p_strTypeID, bool p_blnDateType, out DataTable dtResult)
        {
            // Totals quantities and amounts per charge item code, name, price and unit for recipe
            // lines in a charge date range. It can be limited to item calculation types.
            long lngRes = 0;
            dtResult = null;
            string strHjalririaIdValue = p_strHjalririaId;
            p_strHjalririaId = m_strEscapeSql(p_strHjalririaId);

            #region SQL
            // The hjalriria filter is built first because its slot {0} comes before the date ?
            // marks, so its value must lead the parameter list.
            string strWhere1 = string.Empty;
            List<string> lstPam = new List<string>();
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                strWhere1 += " and a.hjalririaid_chr = ? ";
                lstPam.Add(strHjalririaIdValue);
            }
            // Each line is signed by its charge type: type_int 2 or 4 gives -1 and anything else
            // gives 1, so a sale of 3 and a refund of 3 sum to 0. The inner select is left open
            // here; its closing parenthesis is appended with the date range below.
            string strSql = @"select itemcode_vchr,
       itemname_vchr,
       price_mny,
       sum(qty_dec) qty_dec,
       unitid_chr,
       sum(tolprice_mny) tolprice_mny from (select a.outpatrecipeid_chr,c.itemcode_vchr,
       c.itemname_vchr,
       b.price_mny,
       decode(e.type_int, 2, -1,4,-1, 1) * b.qty_dec as qty_dec,
       b.unitid_chr,
       decode(e.type_int, 2, -1,4,-1, 1) * b.tolprice_mny as tolprice_mny
  from t_opr_outpatientrecipe a, t_opr_oprecipeitemde b, t_bse_chargeitem c,
               t_opr_reciperelation   d,
               t_opr_charge           e
 where a.outpatrecipeid_chr = b.outpatrecipeid_chr 
   and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and b.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and c.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and d.hjalririaid_chr = '" + p_strHjalririaId + @"'
   and e.hjalririaid_chr = '" + p_strHjalririaId + @"'
     {0}
   and b.itemid_chr = c.itemid_chr and a.outpatrecipeid_chr = d.outpatrecipeid_chr
           and d.chargeno_chr = e.chargeno_chr  ";
            // Type IDs go in as quoted literals, so they add no parameters.
            if (!string.IsNullOrEmpty(p_strTypeID))
            {
                strSql += " and c.itemopcalctype_chr in (" + m_strQuoteSqlList(p_strTypeID) + ")";
            }

            // p_blnDateType picks operdate_dat when true and recdate_dat when false for the range.
            if (p_blnDateType)
                strSql += " and e.operdate_dat ";
            else
                strSql += " and e.recdate_dat ";
            // The ")" after the second to_date closes the inner select, so the date condition must
            // stay the last one appended before it.
            strSql += @" between to_date(?, 'yyyy-mm-dd HH24:mi:ss') and
                          to_date(?, 'yyyy-mm-dd HH24:mi:ss'))
                    group by itemcode_vchr,itemname_vchr,price_mny,unitid_chr";
            #endregion

            // Format runs after all the appends and fills {0} with the optional hjalriria filter
            // or with nothing.
            strSql = string.Format(strSql, strWhere1);
            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                int len = lstPam.Count;
                // Parameters run hjalriria (when present), begin, end, matching {0} before the date
                // range.
                p_objHRPSvc.CreateDatabaseParameter(len + 2, out objParam);
                for (int index = 0; index < len; index++)
                {
                    objParam[index].Value = lstPam[index];
                }
                // The dates follow the optional ID at positions len and len + 1. Begin becomes
                // 00:00:00 and end 23:59:59 of its day. Parse errors are caught and logged, with
                // lngRes still 0.
                objParam[len].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objParam[len + 1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");

                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParam);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 药剂科药剂统计查询
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="strBeginDate"></param>
        /// <param name="strEndDate"></param>
        /// <param name="p_strTypeID"></param>
        /// <param name="p_strMedstoreID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngFindBacStatDetail(string p_strHjalririaId, string strBeginDate, string strEndDate, string p_strTypeID, string p_strMedstoreID, string p_strMedID, out DataTable dtResult)
        {
            // Overload for one medicine store. It lists item lines of recipes that have a send
            // record for that store with pstatus_int 2 and a treatdate_dat in range, one row per
            // line, without grouping. Quantity and amount are negated when the recipe's
            // pstauts_int is -2, and those two columns have no alias.
            long lngRes = 0;
            dtResult = null;
            string strHjalririaIdValue = p_strHjalririaId;
            p_strHjalririaId = m_strEscapeSql(p_strHjalririaId);
            string strSql = @"select c.itemcode_vchr,
                                   c.itemname_vchr,
                                   b.price_mny,
                                   decode(a.pstauts_int, -2, -1, 1) * b.qty_dec,
                                   b.unitid_chr,
                                   decode(a.pstauts_int, -2, -1, 1) * b.tolprice_mny
                              from t_opr_outpatientrecipe a,
                                   t_opr_oprecipeitemde   b,
                                   t_bse_chargeitem       c,
                                   t_opr_recipesend       d,
                                   t_opr_recipesendentry  e
                             where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                               and b.itemid_chr = c.itemid_chr
                               and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
                               and b.hjalririaid_chr = '" + p_strHjalririaId + @"'
                               and c.hjalririaid_chr = '" + p_strHjalririaId + @"'
                               and d.hjalririaid_chr = '" + p_strHjalririaId + @"'
                               and e.hjalririaid_chr = '" + p_strHjalririaId + @"'
                               {0}
                               and e.outpatrecipeid_chr = a.outpatrecipeid_chr
                               and d.sid_int = e.sid_int
                               and d.pstatus_int=2
                               and d.medstoreid_chr = ?
                               and d.treatdate_dat between
                                   to_date(?, 'yyyy-mm-dd HH24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd HH24:mi:ss')
                                 {1}";
            string strWhere1 = string.Empty;
            List<string> lstPam = new List<string>();
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                strWhere1 += " and a.hjalririaid_chr = ? ";
                lstPam.Add(strHjalririaIdValue);
            }

            // The first Format fills {0} with the hjalriria filter and writes "{0}" back in place
            // of {1}. That keeps a slot for the medicine filter, which the second Format below
            // fills. The type filter is appended after that slot as quoted literals, so the bound
            // parameters run in this order: hjalriria (when present), medicine store, begin, end,
            // then medicine ID.
            strSql = string.Format(strSql, strWhere1, "{0}");
            if (!string.IsNullOrEmpty(p_strTypeID))
            {
                strSql = strSql + " and c.itemopcalctype_Chr in (" + m_strQuoteSqlList(p_strTypeID) + ")";
            }
            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                int len = lstPam.Count;
                // An empty medicine ID fills the remaining {0} with nothing and binds three values
                // after the optional ID. Any other value adds the itemsrcid_vchr filter and binds
                // four; that filter's ? comes last.
                if (p_strMedID == "")
                {
                    strSql = string.Format(strSql, "");
                    p_objHRPSvc.CreateDatabaseParameter(len + 3, out objParam);
                    for (int index = 0; index < len; index++)
                    {
                        objParam[index].Value = lstPam[index];
                    }
                    // Store, begin and end fill the ? marks in the fixed part of the query, in
                    // that order.
                    objParam[len].Value = p_strMedstoreID;
                    objParam[len + 1].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objParam[len + 2].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                }
                else
                {
                    string strMedID = "and c.itemsrcid_vchr=?";
                    strSql = string.Format(strSql, strMedID);
                    p_objHRPSvc.CreateDatabaseParameter(len + 4, out objParam);
                    for (int index = 0; index < len; index++)
                    {
                        objParam[index].Value = lstPam[index];
                    }
                    objParam[len].Value = p_strMedstoreID;
                    objParam[len + 1].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objParam[len + 2].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    // The medicine ID is bound last because its slot sits after the date range.
                    // The appended type list adds no parameters.
                    objParam[len + 3].Value = p_strMedID;
                }
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParam);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获得历史数据的有效时间区最早点-最晚点
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="strRange"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetHistortyRange(string p_strHjalririaId, int flag, out string strRange)
        {
            long lngRes = 0;
            strRange = string.Empty;

            #region SQL
            string strSql = string.Empty;
            // flag 0, 1 or 2 picks one of three history report tables. Each query returns a single
            // row with the earliest and latest recdate_dat joined by " ~ ".
            switch (flag)
            {
                case 0:
                    strSql = @"select to_char(min(recdate_dat), 'yyyy-mm-dd') || ' ~ ' ||
       to_char(max(recdate_dat), 'yyyy-mm-dd') as rectimerange
  from his_rpt_deptgroup where hjalririaid_chr = ? ";
                    break;
                case 1:
                    strSql = @"select to_char(min(recdate_dat), 'yyyy-mm-dd') || ' ~ ' ||
       to_char(max(recdate_dat), 'yyyy-mm-dd') as rectimerange
  from his_rpt_groupincome where hjalririaid_chr = ? ";
                    break;
                case 2:
                    strSql = @"select to_char(min(recdate_dat), 'yyyy-mm-dd') || ' ~ ' ||
       to_char(max(recdate_dat), 'yyyy-mm-dd') as rectimerange
  from his_rpt_docincome where hjalririaid_chr = ? ";
                    break;
            }
            #endregion

            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                #region 执行
                DataTable dt = null;
                IDataParameter[] objParam = null;
                p_objHRPSvc.CreateDatabaseParameter(1, out objParam);
                // The ID is bound as a parameter, so no escaping is needed.
                objParam[0].Value = p_strHjalririaId;
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objParam);
                // An aggregate without group by returns one row even when nothing matches. Both
                // to_char results are then null, and Oracle's || treats null as empty, so the
                // result is " ~ ".
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    strRange = dt.Rows[0]["rectimerange"].ToString();
                }
                #endregion
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 得到门诊的页数
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_lstpageCount"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPageCount(string p_strHjalririaID, ref List<int> p_lstpageCount)
        {
            long lngRes = 0;
            // The caller's list is replaced with a new one, so anything it held before is dropped.
            p_lstpageCount = new List<int>();

            // Returns distinct page counts in ascending order. The ID is escaped and spliced in,
            // so no parameters are bound.
            string strSQL = "select distinct pagecount_int from t_aid_deptgroup where hjalririaid_chr = '" + m_strEscapeSql(p_strHjalririaID) + "' order by pagecount_int";
            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                DataTable dt = null;
                lngRes = p_objHRPSvc.DoGetDataTable(strSQL, ref dt);
                if (lngRes > 0 && dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Blank values are skipped. A value int.Parse cannot read throws; the
                        // exception is logged and the list keeps the values added so far.
                        if (!string.IsNullOrEmpty(dr["pagecount_int"].ToString()))
                        {
                            p_lstpageCount.Add(int.Parse(dr["pagecount_int"].ToString()));
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按本院员工自理的费用进行统计
        /// </summary>
        /// <param name="strDateBegin"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngFindEmployeeTreatFeeData(string strBeginDate, string strEndDate, string p_strHjalririaID, out DataTable dtResult)
        {
            // Runs up to three queries in order. The first reads a system parameter that lists pay
            // type IDs; the second totals fees of charges with those pay types in a recdate_dat
            // range; the third counts visits. Each later query runs only if the one before
            // returned a positive status. dtResult stays null when the parameter is missing or
            // empty.
            long lngRes = 0;
            dtResult = null;
            p_strHjalririaID = m_strEscapeSql(p_strHjalririaID);

            //参数表
            string strSql = @"select parmvalue_vchr
                              from t_bse_sysparm
                             where status_int = 1 
                               and parmcode_chr = ? and hjalririaid_chr = '" + p_strHjalririaID + @"'";
            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParam = null;
            DataTable dtbSource = null;
            try
            {
                // One bound value, the parameter code. Only rows with status_int 1 are read.
                p_objHRPSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = "0040";//编码0040,，0040的值为1段，多个1
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbSource, objParam);
                if (lngRes > 0 && dtbSource != null)
                {
                    ArrayList p_arrParmValue = new ArrayList();
                    if (dtbSource.Rows.Count > 0)
                    {
                        // Only the first matching row's value is used, split on ";" by
                        // m_ArrGettoken, so "a;b" gives two pay type IDs.
                        p_arrParmValue = m_ArrGettoken(dtbSource.Rows[0]["parmvalue_vchr"].ToString(), ";");
                    }
                    // An empty parameter value gives an empty list. The method then ends with a
                    // positive status and dtResult still null.
                    if (p_arrParmValue.Count > 0)
                    {
                        String tm = string.Empty;
                        for (int i = 0; i < p_arrParmValue.Count; i++)
                        {
                            tm = tm + "'" + m_strEscapeSql(p_arrParmValue[i].ToString()) + "', ";
                        }
                        // Removes the trailing ", " left by the loop: tokens a and b give "'a',
                        // 'b', ", which becomes "'a', 'b'". An empty token from a doubled or
                        // trailing ";" becomes ''.
                        tm = tm.Substring(0, tm.Length - 2);

                        // Returns one aggregate row with the sums of totalsum_mny, sbsum_mny and
                        // acctsum_mny for charges with status_int 1 and recflag_int 1. The left
                        // join to employees does not filter charges.
                        strSql = @"select sum(a.totalsum_mny) as totalsum,
                                          sum(a.sbsum_mny) as sbsum,
                                          sum(a.acctsum_mny) as acct2
                                     from t_opr_charge a left join t_bse_employee b on a.recemp_chr = b.empid_chr and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                    where a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                      and a.status_int = 1
                                      and a.recflag_int = 1
                                      and a.paytypeid_chr in (" + tm + @")
                                      and a.recdate_dat between
                                          to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                          to_date(?, 'yyyy-mm-dd hh24:mi:ss')";

                        // The service is disposed and replaced before each further query, and
                        // finally disposes whichever instance is current.
                        p_objHRPSvc.Dispose();
                        p_objHRPSvc = new clsHRPTableService();
                        objParam = null;
                        dtbSource = null;
                        p_objHRPSvc.CreateDatabaseParameter(2, out objParam);
                        // The date strings get a time appended and are passed as text, so they
                        // must be in yyyy-mm-dd form to match the to_date mask.
                        objParam[0].Value = strBeginDate + " 00:00:00";
                        objParam[1].Value = strEndDate + " 23:59:59";
                        lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbSource, objParam);
                        // Only a positive status copies the totals and adds the zfs column;
                        // otherwise dtResult stays null.
                        if (lngRes > 0)
                        {
                            dtResult = new DataTable();
                            dtResult = dtbSource.Copy();
                            dtResult.Columns.Add("zfs");
                            // zfs counts one visit per patient, doctor and calendar day. A patient
                            // charged twice by the same doctor on one day counts once, but counts
                            // twice if two doctors charged.
                            strSql = @"select count(bb.patientid_chr) as zfs
                                         from (select a.patientid_chr
                                                 from t_opr_charge a
                                                where a.status_int = 1
                                                  and a.recflag_int = 1
                                                  and a.paytypeid_chr in (" + tm + @")
                                                  and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                                  and a.recdate_dat between
                                                      to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                      to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                group by a.patientid_chr, a.doctorid_chr, trunc(a.recdate_dat)) bb";


                            p_objHRPSvc.Dispose();
                            p_objHRPSvc = new clsHRPTableService();
                            objParam = null;
                            dtbSource = null;
                            p_objHRPSvc.CreateDatabaseParameter(2, out objParam);
                            objParam[0].Value = strBeginDate + " 00:00:00";
                            objParam[1].Value = strEndDate + " 23:59:59";
                            lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbSource, objParam);
                            if (lngRes > 0)
                            {
                                // The count goes into the first row, which exists because the
                                // totals query is an aggregate without group by.
                                dtResult.Rows[0]["zfs"] = dtbSource.Rows[0]["zfs"];
                            }
                            // AcceptChanges runs whether or not the count query succeeded, so zfs
                            // stays empty when it fails.
                            dtResult.AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }

        //str：0040中的字符;sign:0040中字符的分隔符
        public ArrayList m_ArrGettoken(string str, string sign)
        {
            // Splits str on sign. One character is skipped after each split, so sign is taken as a
            // single character. Examples with ";": "a;b;c" gives a, b and c; "a;" gives a and an
            // empty token; ";a" gives an empty token and a; "a;;b" gives a, an empty token and b. Blank or
            // whitespace-only input gives an empty list, and null throws.
            ArrayList arrayList = new ArrayList();
            if (str.Trim() == "")
            {
                return arrayList;
            }
            // num keeps the last search result. The loop ends after a pass that finds no separator
            // and adds the remaining text, so the last token is always added.
            int num = 0;
            do
            {
                num = str.IndexOf(sign);
                if (num >= 0)
                {
                    arrayList.Add(str.Substring(0, num));
                    str = str.Substring(num + 1);
                }
                else
                {
                    arrayList.Add(str);
                }
            }
            while (num >= 0);
            return arrayList;
        }

        /// <summary>
        /// 公费统计类型list
        /// </summary>
        /// <param name="p_strPatientTypeList"></param>
        /// <param name="strDataFilter"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetGovPayTypelist(string[] p_strPatientTypeList, string p_strHjalririaID, out DataTable dtbTypeList)
        {
            long lngRes = 0;
            dtbTypeList = null;

            // The pay type list is spliced in through {0} as escaped literals, and the ID filter
            // is quoted the same way.
            string strSQL = @"select a.paytypeid_chr, a.paytypename_vchr
  from t_bse_patientpaytype a
 where a.paytypeid_chr in ({0}) and a.hjalririaid_chr = '" + m_strEscapeSql(p_strHjalririaID) + "'";
            // A null or empty list returns -1 with an empty table and runs no query.
            if (p_strPatientTypeList == null || p_strPatientTypeList.Length == 0)
            {
                dtbTypeList = new DataTable();
                return -1;
            }
            //执行sql
            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                string strTypeList = string.Empty;
                for (int i = 0; i < p_strPatientTypeList.Length; i++)
                {
                    strTypeList += "'" + m_strEscapeSql(p_strPatientTypeList[i]) + "', ";
                }
                // Removes the trailing ", ", so the items a and b end up as "'a', 'b'".
                strTypeList = strTypeList.Substring(0, strTypeList.Length - 2);
                strSQL = string.Format(strSQL, strTypeList);
                lngRes = p_objHRPSvc.DoGetDataTable(strSQL, ref dtbTypeList);

                if (lngRes > 0 && dtbTypeList != null)
                {
                    // A fixed entry, a code with a label, is inserted at the top; its two values
                    // match the two selected columns. The sort that follows places it by its code
                    // among the others in ascending text order.
                    DataRow dr = dtbTypeList.NewRow();
                    dr.ItemArray = new object[] { "0000", "全部" };
                    dtbTypeList.Rows.InsertAt(dr, 0);
                    dtbTypeList.AcceptChanges();

                    DataView dv = dtbTypeList.DefaultView;
                    dv.Sort = "paytypeid_chr asc";
                    // ToTable builds a new table in the view's sorted order, and that table
                    // replaces the out table.
                    dtbTypeList = dv.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 公费日统计表
        /// </summary>
        [AutoComplete]
        public long m_lngSelectGovStatData(string strDateBegin, string strDateEnd, string[] strTypeid, string strChargeEmpid, string p_strHjalririaID, out DataTable dtbSource)
        {
            // Lists one row per recipe linked to a charge in an operdate_dat range, with the
            // charge's category totals. It can be limited to chosen pay types and to one operating
            // employee. Category sums are per charge, so a charge with two recipes repeats them on
            // both rows.
            long lngRes = 0;
            dtbSource = null;
            p_strHjalririaID = m_strEscapeSql(p_strHjalririaID);

            List<string> lstPam = new List<string>();
            #region sql
            // Each v_ column sums t_opr_chargecat_plus amounts of the charge over a fixed list of
            // category codes; v_zlf takes every code outside its list and v_jz takes all codes.
            // v_gfzf is the total minus acctsum_mny, v_gfjz is acctsum_mny, and sbsum_mny is the
            // charge's own sbsum_mny minus v_gfzf. gfmedfee adds the recipe's lines for medicines
            // with ispublicexpense 1. The last column is the amount by which gfmedfee exceeds
            // paylimit_mny: 120 against 100 gives 20, and 80 gives 0.
            string strSQL = @"select operdate_dat, lastname_vchr_1, lastname_vchr, govcard_chr, v_jzlx,
       nvl(v_zyf, 0), nvl(v_xyf, 0), nvl(v_zlf, 0), nvl(v_jcf, 0),
       nvl(v_cwf, 0), nvl(v_hlf, 0), nvl(v_ssf, 0), nvl(v_sxf, 0),
       nvl(v_gjf, 0), nvl(v_jyf, 0), nvl(v_zjf, 0), diag_vchr, nvl(v_jz, 0),
       chargepercent_dec, nvl(v_gfzf, 0), nvl(v_gfjz, 0), nvl(sbsum_mny, 0),
       nvl(totalsum_mny, 0),decode(sign(nvl(gfmedfee, 0) - paylimit_mny),
              1,
              (nvl(gfmedfee, 0) - paylimit_mny),
              0) as paylimit_mny
  from (select to_char (c.operdate_dat, 'yyyy-mm-dd') as operdate_dat,c.operdate_dat as datetime,
                 w.lastname_vchr as lastname_vchr_1, e.lastname_vchr,
                 e.govcard_chr, decode (a.type_int, 2, 3, 0) as v_jzlx,
                 (select sum (m.totalsum_mny)
                    from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                   where m.chargeno_chr = c.chargeno_chr
                     and m.itemcatid_chr in ('1005', '1006')) as v_zyf,
                 (select sum (m.totalsum_mny)
                    from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                   where m.chargeno_chr = c.chargeno_chr
                     and m.itemcatid_chr in ('1001')) as v_xyf,
                 (select sum (m.totalsum_mny)
                    from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                   where m.chargeno_chr = c.chargeno_chr
                     and m.itemcatid_chr not in

                       ('1005', '1006', '1001', '1023', '1025', '1008', '1009',
                        '1010', '1011', '1012', '1019', '1021', '1014', '1007',
                        '1017')) as v_zlf,
               (select sum(m.totalsum_mny)
                  from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in
                       ('1008', '1009', '1010')
                   ) as v_jcf,               
               (select sum(m.totalsum_mny)
                  from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ('1023')) as v_cwf,
               (select sum(m.totalsum_mny)
                  from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ('1025')) as v_hlf,
               (select sum(m.totalsum_mny)
                  from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ('1019', '1021')) as v_ssf,
               (select sum(m.totalsum_mny)
                  from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ('1014')) as v_sxf,
               (select sum(m.totalsum_mny)
                  from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in
                       ( '1011', '1012')
                   ) as v_gjf,
               (select sum(m.totalsum_mny)
                  from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ('1007')) as v_jyf,
               (select sum(m.totalsum_mny)
                  from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ('1017')) as v_zjf,
               f.diag_vchr,
               (select sum(m.totalsum_mny)
                  from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr) as v_jz,
               d.chargepercent_dec,
               (select sum(m.totalsum_mny - m.acctsum_mny)
                  from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr) as v_gfzf,
               (select sum(m.acctsum_mny)
                  from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr) as v_gfjz,
               c.sbsum_mny -
               (select sum(m.totalsum_mny - m.acctsum_mny)
                  from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr) as sbsum_mny,
               c.totalsum_mny,
               d.paylimit_mny,
               (nvl(g.tolprice_mny,0) + nvl(h.tolprice_mny,0)) as gfmedfee
          from  (select * from t_opr_outpatientrecipe where hjalririaid_chr = '" + p_strHjalririaID + @"')  a,
                 (select * from t_opr_reciperelation where hjalririaid_chr = '" + p_strHjalririaID + @"')   b,
                        (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"')   c,
                (select * from t_bse_patientpaytype where hjalririaid_chr = '" + p_strHjalririaID + @"')   d,
                        (select * from t_bse_patient where hjalririaid_chr = '" + p_strHjalririaID + @"')  e,
               (select t.casehisid_chr, t.diag_vchr
                  from  (select * from t_opr_outpatientcasehis where hjalririaid_chr = '" + p_strHjalririaID + @"') t
                 where t.status_int = 1) f,
                      (select * from t_bse_employee where hjalririaid_chr = '" + p_strHjalririaID + @"')     w,
               (select a.outpatrecipeid_chr,sum(a.tolprice_mny) as tolprice_mny 
from t_opr_outpatientpwmrecipede a , 
     t_bse_medicine b,
     t_bse_chargeitem c
where a.itemid_chr = c.itemid_chr
and c.itemsrcid_vchr = b.medicineid_chr
and b.ispublicexpense = 1 group by a.outpatrecipeid_chr) g,
                (select a.outpatrecipeid_chr, sum(a.tolprice_mny) as tolprice_mny
                  from t_opr_outpatientcmrecipede  a,
                       t_bse_medicine              b,
                       t_bse_chargeitem            c
                 where a.itemid_chr = c.itemid_chr
                   and c.itemsrcid_vchr = b.medicineid_chr
   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and b.ispublicexpense = 1  group by a.outpatrecipeid_chr) h
         where a.outpatrecipeid_chr = b.outpatrecipeid_chr
           and a.outpatrecipeid_chr = g.outpatrecipeid_chr(+)
           and a.outpatrecipeid_chr = h.outpatrecipeid_chr(+)
           and b.chargeno_chr = c.chargeno_chr
           and c.paytypeid_chr = d.paytypeid_chr
           and a.patientid_chr = e.patientid_chr
           and a.casehisid_chr = f.casehisid_chr(+)
           and c.operdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
           {0}
             and c.OPEREMP_CHR = w.empid_chr 
                {1} 
order by operdate_dat,lastname_vchr_1 asc,datetime asc)";
            #endregion

            #region 参数
            IDataParameter[] objParam = null;

            // Begin and end are bound as given, so they must already carry a time matching
            // yyyy-mm-dd hh24:mi:ss. They come first because their ? marks come before {0}.
            lstPam.Add(strDateBegin);
            lstPam.Add(strDateEnd);

            string strWhere1 = string.Empty;
            //是否按指定的病人类型进行统计
            if (strTypeid == null || strTypeid.Length == 0)
            {
            }
            else
            {
                // Each pay type gets its own ?, bound in order after the dates. Two types give "in
                // (?, ?)" once the trailing ", " is cut below.
                strWhere1 = @"and c.paytypeid_chr in
                 (";
                for (int i = 0; i < strTypeid.Length; i++)
                {
                    strWhere1 += "?, ";
                    lstPam.Add(strTypeid[i]);
                }
                strWhere1 = strWhere1.Substring(0, strWhere1.Length - 2) + ")";
            }

            string strWhere2 = string.Empty;
            // The employee filter fills {1} and is bound last. The join on OPEREMP_CHR is already
            // in the query, so this only narrows it.
            if (!string.IsNullOrEmpty(strChargeEmpid))
            {
                strWhere2 = "and c.OPEREMP_CHR = ?";
                lstPam.Add(strChargeEmpid);
            }
            // Format fills both slots; the query text contains no other braces.
            strSQL = string.Format(strSQL, strWhere1, strWhere2);
            #endregion

            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                #region 执行
                p_objHRPSvc.CreateDatabaseParameter(lstPam.Count, out objParam);
                for (int i = 0; i < lstPam.Count; i++)
                {
                    objParam[i].Value = lstPam[i];
                }

                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbSource, objParam);

                if (lngRes > 0 && dtbSource != null)
                {
                    // No sort or filter is set on the default view, so ToTable gives a copy in the
                    // query's order.
                    DataView dv = dtbSource.DefaultView;
                    dtbSource = dv.ToTable();
                }
                #endregion
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 本院员工确认付款信息
        /// </summary>
        /// <param name="p_objConfrimVO"></param>
        /// <param name="p_lstChargeNo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSaveHjalririaEmpConfirmRec(clsOPConfirmHjalririaEmp_VO[] p_objConfrimVO, List<string> p_lstChargeNo, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = string.Empty;
            // Nothing to save returns 1 at once, without creating a service.
            if (p_objConfrimVO == null || p_objConfrimVO.Length == 0) return 1;
            //更新charge表
            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                string strchargeNoList = string.Empty;
                // Charge numbers are escaped and quoted into a comma list. The trailing comma is
                // cut only when at least one was added, so a and b give "'a','b'".
                foreach (string szchargeno in p_lstChargeNo)
                {
                    strchargeNoList = strchargeNoList + "'" + m_strEscapeSql(szchargeno) + "',";
                }
                if (strchargeNoList.Length > 0)
                    strchargeNoList = strchargeNoList.Substring(0, strchargeNoList.Length - 1);

                // Marks the charges as confirmed. m_lngGetThisHjalririaMedFee skips charges with
                // confirmtype_int 1, so these drop out of its list. The update's result is
                // overwritten by the insert's result below.
                strSql = @"update t_opr_charge t
                           set t.confirmtype_int = 1
                         where t.chargeno_chr in (" + strchargeNoList + ") and hjalririaid_chr = '" + m_strEscapeSql(p_strHjalririaID) + "'";

                // The update runs only for a non-empty charge list, since an empty in () is not
                // valid SQL.
                if (p_lstChargeNo.Count > 0)
                    lngRes = p_objHRPSvc.DoExcute(strSql);
                //新增记录
                strSql = @"insert into t_opr_hjalririaempconfirmrec
                              (seqid_chr,
                               empno_vchr,
                               empname_vchr,
                               age_vchr,
                               deptname_vchr,
                               medsum_dec,
                               othsum_dec,
                               confirmempid_chr,
                               confirmempname_vchr,
                               invoiceno_vchr,
                               confirmdate_dat,operdate_dat, hjalririaid_chr)
                            values
                              (seq_hosempconfirmrec.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate, ?, ?)";

                // Eleven types, one per ? in the insert, in column order. seqid_chr and
                // confirmdate_dat come from the sequence and sysdate and take no parameter.
                DbType[] dbTypes = new DbType[] { DbType.String, DbType.String, DbType.String, DbType.String, DbType.Decimal, 
                                DbType.Decimal, DbType.String, DbType.String, DbType.String, DbType.DateTime, DbType.String };
                // Values is indexed by parameter first and record second: Values[k][i] is the k-th
                // column of record i, so each of the 11 arrays holds one entry per record.
                object[][] Values = new object[11][];
                for (int i = 0; i < Values.Length; i++)
                {
                    Values[i] = new object[p_objConfrimVO.Length];
                }

                int index = 0;
                for (int i = 0; i < p_objConfrimVO.Length; i++)
                {
                    // index restarts at -1, so the pre-increments run from 0 to 10 for each
                    // record, matching dbTypes and the column list. Moving any line here shifts
                    // every later column.
                    index = -1;
                    Values[++index][i] = p_objConfrimVO[i].m_strEmpNO;
                    Values[++index][i] = p_objConfrimVO[i].m_strEmpName;
                    Values[++index][i] = p_objConfrimVO[i].m_strAge;
                    Values[++index][i] = p_objConfrimVO[i].m_strDeptName;
                    Values[++index][i] = p_objConfrimVO[i].m_decMedSum;
                    Values[++index][i] = p_objConfrimVO[i].m_decOthSum;
                    Values[++index][i] = p_objConfrimVO[i].m_strConfirmEmpID;
                    Values[++index][i] = p_objConfrimVO[i].m_strConfirmEmpName;
                    Values[++index][i] = p_objConfrimVO[i].m_strInvoiceno;
                    Values[++index][i] = p_objConfrimVO[i].m_dtInvDate;
                    Values[++index][i] = p_strHjalririaID;
                }
                // lngRes now holds the insert's status, which replaces the update's and is what
                // the method returns.
                lngRes = p_objHRPSvc.m_lngSaveArrayWithParameters(strSql, Values, dbTypes);
            }
            catch (Exception objEx)
            {
                // A failure returns 0 and votes to abort the COM+ transaction the calls run in, if
                // there is one.
                lngRes = 0;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                ContextUtil.SetAbort();
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// 修改本院员工确认表的ispay_int字段
        /// </summary>
        /// <param name="lstSeqid"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateIsPayFlag(List<string> lstSeqid, string p_strHjalririaID)
        {
            long lngRes = 0;
            // An empty list returns 1 without running anything.
            if (lstSeqid.Count == 0) return 1;
            // One statement with a single ? for the seq ID; the hjalriria ID is spliced in as an
            // escaped literal.
            string sql = "update t_opr_hjalririaempconfirmrec set ispay_int = 1 where seqid_chr = ? and hjalririaid_chr = '" + m_strEscapeSql(p_strHjalririaID) + "'";
            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                DbType[] dbTypes = new DbType[] { DbType.String };
                // A single parameter column holding every seq ID, in the same parameter-first
                // layout as m_lngSaveHjalririaEmpConfirmRec.
                object[][] Values = new object[1][];
                for (int i = 0; i < Values.Length; i++)
                {
                    Values[i] = new object[lstSeqid.Count];
                }
                for (int i = 0; i < lstSeqid.Count; i++)
                {
                    Values[0][i] = lstSeqid[i];
                }
                // Returns the batch status. Errors are logged and leave lngRes at 0.
                lngRes = p_objHRPSvc.m_lngSaveArrayWithParameters(sql, Values, dbTypes);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据日期，报表ID，公费类型，收费员进行统计
        /// </summary>
        /// <param name="strDateBegin"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="strReportID"></param>
        /// <param name="strPaytypeID"></param>
        /// <param name="dtbResult"></param>
        /// <param name="strEmployeeName"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetThisHjalririaMedFee(string strDateBegin, string strDateEnd,
           string strReportID, string strPaytypeID, string p_strHjalririaID, out DataTable dtbResult, string strEmployeeName, string p_strEmpNO, ref List<string> p_lstChargeNO)
        {

            // Builds the confirm grid for staff fees. It finds the given employee's patient
            // record, reads that patient's unconfirmed charge lines in the report's item groups,
            // and folds them into one display row per charge. Each charge number shown is appended
            // to p_lstChargeNO.
            long lngRes = 0;
            dtbResult = null;
            strReportID = m_strEscapeSql(strReportID);
            p_strHjalririaID = m_strEscapeSql(p_strHjalririaID);
            // strPaytypeID becomes a quoted literal list, used in both queries.
            strPaytypeID = m_strQuoteSqlList(strPaytypeID);

            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                #region SQL
                // Reads charge lines of type_int 1 or 3 with status_int 1 and recflag_int 1 that
                // are not confirmed (confirmtype_int not 1), whose item category belongs to a
                // group of the given report. Patient name, birth date, card and invoice come along
                // for the display row.
                string strSQL = @"select a.chargeno_chr, a.patientid_chr, d.tolfee_mny, b.lastname_vchr,
               b.birth_dat, c.patientcardid_chr,d.invoiceno_vchr,a.operdate_dat, h.groupid_chr,
               h.groupname_chr
          from t_opr_charge a,
               t_opr_outpatientrecipesumde d,
               t_bse_patient b,
               t_bse_patientcard c,
               t_aid_rpt_gop_rla g,
               t_aid_rpt_gop_def h
         where a.patientid_chr = c.patientid_chr
           and a.patientid_chr = b.patientid_chr
           and g.typeid_chr = d.itemcatid_chr
           and g.groupid_chr = h.groupid_chr
           and g.rptid_chr = h.rptid_chr
           and h.rptid_chr = '" + strReportID + @"'
           and a.chargeno_chr = d.chargeno_chr
           and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and a.status_int = 1 
           and a.confirmtype_int <> 1 
           and (a.type_int = 1 or a.type_int = 3)
           and b.paytypeid_chr in (" + strPaytypeID + @")
           and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                 and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
           and a.recflag_int = 1";
                // Links employees to patient records: a patient card ID must equal the employee
                // number left-padded with zeros to 10 characters, so "123" matches card
                // "0000000123". Only current department memberships (end_dat null) count. The
                // department name is outer-joined, so it may be empty.
                string strSql = @"select t1.patientid_chr, t3.empno_chr, t4.deptname_vchr, t5.default_dept_int
          from t_bse_patient t1,
               t_bse_patientcard t2,
               t_bse_employee t3,
               (select * from t_bse_deptdesc where hjalririaid_chr = '" + p_strHjalririaID + @"') t4,
               t_bse_deptemp t5
         where t4.deptid_chr(+) = t5.deptid_chr
           and t3.empid_chr = t5.empid_chr
           and t5.end_dat is null
           and t1.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and t2.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and t3.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and t5.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and t2.patientcardid_chr = lpad(t3.empno_chr, 10, '0')
           and t1.patientid_chr = t2.patientid_chr
           and t1.paytypeid_chr in (" + strPaytypeID + ")";

                List<string> lstParam = new List<string>();
                // Only a specific employee number adds the filter; "" and "%" both mean all
                // employees.
                if (p_strEmpNO != "" && p_strEmpNO != "%")
                {
                    strSql += " and t3.empno_chr = ?";
                    lstParam.Add(p_strEmpNO);
                }
                IDataParameter[] objParam = null;
                DataTable dtbSource = null;
                if (lstParam.Count > 0)
                {
                    p_objHRPSvc.CreateDatabaseParameter(lstParam.Count, out objParam);
                    for (int i = 0; i < lstParam.Count; i++)
                    {
                        objParam[i].Value = lstParam[i];
                    }
                    lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbSource, objParam);
                }
                else
                    lngRes = p_objHRPSvc.DoGetDataTable(strSql, ref dtbSource);
                string strPatientID = string.Empty;
                string strDeptName = string.Empty;
                if (lngRes > 0 && dtbSource != null)
                {
                    // Prefers the employee's default department row and falls back to any row for
                    // that number. The "%" is stripped, so an input of "%" becomes an empty
                    // number.
                    DataRow[] itemArrayRows = dtbSource.Select("empno_chr = '" + p_strEmpNO.Replace("%", "") + "' and default_dept_int = 1");
                    if (itemArrayRows.Length > 0)
                    {
                        strPatientID = itemArrayRows[0]["patientid_chr"].ToString();
                        strDeptName = itemArrayRows[0]["deptname_vchr"].ToString();
                    }
                    else
                    {
                        itemArrayRows = dtbSource.Select("empno_chr = '" + p_strEmpNO.Replace("%", "") + "'");
                        if (itemArrayRows.Length > 0)
                        {
                            strPatientID = itemArrayRows[0]["patientid_chr"].ToString();
                            strDeptName = itemArrayRows[0]["deptname_vchr"].ToString();
                        }
                    }
                }
                lstParam = new List<string>();
                lstParam.Add(strDateBegin + " 00:00:00");
                lstParam.Add(strDateEnd + " 23:59:59");
                // A specific employee with no matching patient record ends the method with -2
                // before the charge query, and finally still disposes the service. With "" or "%"
                // no patient filter is added, so all patients of the pay types are read.
                if (strPatientID == "")
                {
                    if (p_strEmpNO == "" || p_strEmpNO == "%") { }
                    else
                    {
                        return -2;
                    }
                }
                else
                {
                    // The patient filter's ? comes after the date range, so its value is bound
                    // third.
                    strSQL += " and b.patientid_chr = ?";
                    lstParam.Add(strPatientID);
                }
                #endregion

                objParam = null;
                p_objHRPSvc.CreateDatabaseParameter(lstParam.Count, out objParam);
                for (int i = 0; i < lstParam.Count; i++)
                {
                    objParam[i].Value = lstParam[i];
                }

                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParam);
                p_objHRPSvc.Dispose();
                if (lngRes > 0 && dtbResult != null)
                {
                    // Sorting by card ID puts the lines of the same patient together before they
                    // are folded.
                    DataView dv = new DataView(dtbResult);
                    dv.Sort = "patientcardid_chr asc";
                    dtbResult = dv.ToTable();
                    Hashtable hash = new Hashtable();
                    DataTable dtTemp = new DataTable();
                    dtTemp.Columns.Add("colck");
                    dtTemp.Columns.Add("colxm");
                    dtTemp.Columns.Add("colnl");
                    dtTemp.Columns.Add("colks");
                    dtTemp.Columns.Add("colgh");
                    dtTemp.Columns.Add("colyf", typeof(decimal));
                    dtTemp.Columns.Add("coljc", typeof(decimal));
                    dtTemp.Columns.Add("colzs", typeof(decimal));
                    dtTemp.Columns.Add("colsh");
                    dtTemp.Columns.Add("seqid_chr");
                    dtTemp.Columns.Add("colfp");
                    dtTemp.Columns.Add("colfprq");
                    if (dtbResult.Rows.Count > 0)
                    {
                        DataRow dr = null;
                        DataRow drNew = null;
                        DataRow[] drTarget = null;
                        // hashTable records the charge numbers already turned into rows, so each
                        // charge gives one display row, built from its first line in sort order.
                        Hashtable hashTable = new Hashtable();
                        decimal sumRow = 0;
                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            dr = dtbResult.Rows[i];
                            if (!hashTable.ContainsKey(dr["chargeno_chr"].ToString()))
                            {
                                drNew = dtTemp.NewRow();
                                hashTable.Add(dr["chargeno_chr"].ToString(), dr["chargeno_chr"].ToString());
                                drNew["colck"] = "F";
                                drNew["colxm"] = dr["lastname_vchr"].ToString().Trim();
                                int age = 0;
                                // Age is worked out from the birth date against the current time,
                                // not against the charge date.
                                drNew["colnl"] = clsCalculateAge.s_strCalAge(dr["birth_dat"].ToString(), DateTime.Now, enmHjalriria.Default, out age);
                                // With a known employee, every row uses that employee's
                                // department. Otherwise each patient's department is looked up in
                                // dtbSource, default department first.
                                if (string.IsNullOrEmpty(strDeptName) == true)
                                {
                                    drTarget = dtbSource.Select("patientid_chr = '" + dr["patientid_chr"].ToString() + "' and default_dept_int = 1");
                                    if (drTarget.Length > 0)
                                    {
                                        drNew["colks"] = drTarget[0]["deptname_vchr"].ToString().Trim();
                                    }
                                    else
                                    {
                                        drTarget = dtbSource.Select("patientid_chr = '" + dr["patientid_chr"].ToString() + "'");
                                        if (drTarget.Length > 0)
                                        {
                                            drNew["colks"] = drTarget[0]["deptname_vchr"].ToString().Trim();
                                        }
                                    }
                                }
                                else
                                {
                                    drNew["colks"] = strDeptName;
                                }
                                drNew["colgh"] = dr["patientcardid_chr"].ToString().Trim();
                                // colyf sums the charge's lines in group '0001' and coljc sums
                                // those in group '0002', and colzs adds the two. Lines of 10 and 5
                                // in the first group and 3 in the second give 15, 3 and 18. A
                                // group with no lines gives DBNull from Compute, which
                                // ConvertObjToDecimal turns into 0.
                                sumRow = ConvertObjToDecimal(dtbResult.Compute("sum(tolfee_mny)",
                                    "chargeno_chr = '" + dr["chargeno_chr"].ToString() + "' and groupid_chr = '0001'"));
                                drNew["colyf"] = sumRow;
                                drNew["coljc"] = ConvertObjToDecimal(dtbResult.Compute("sum(tolfee_mny)",
                                    "chargeno_chr = '" + dr["chargeno_chr"].ToString() + "' and groupid_chr = '0002'"));
                                drNew["colzs"] = ConvertObjToDecimal(drNew["colyf"]) + ConvertObjToDecimal(drNew["coljc"]);
                                // colck starts as "F" and seqid_chr is empty because the row is
                                // not saved yet; colsh is the name passed in.
                                drNew["colsh"] = strEmployeeName;
                                drNew["seqid_chr"] = "";
                                drNew["colfp"] = dr["invoiceno_vchr"].ToString().Trim();
                                drNew["colfprq"] = dr["operdate_dat"].ToString().Trim();
                                dtTemp.Rows.Add(drNew);

                                // The caller's list is appended to, not cleared, so repeated calls
                                // add up their charge numbers.
                                p_lstChargeNO.Add(dr["chargeno_chr"].ToString());
                            }
                        }
                    }
                    dtTemp.AcceptChanges();
                    // The caller receives the display table, which is empty when the query found
                    // no rows.
                    dtbResult = dtTemp;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 本院自理费用统计
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strEmpNO"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetThisHjalririaMedFee(string p_strBeginDate, string p_strEndDate,
                string p_strEmpNO, string p_strHjalririaID, out DataTable p_dtResult)
        {
            // Reads back saved confirmation records in a confirmdate_dat range. Its column aliases
            // match the display table of the nine-argument overload, so both fill the same layout.
            long lngRes = 0;
            p_dtResult = null;

            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                // colck comes from ispay_int, which m_lngUpdateIsPayFlag sets to 1, and colzs is
                // medsum_dec plus othsum_dec. empno_vchr is matched with like, so "%" returns
                // every employee and "12%" returns those whose number starts with 12.
                string strSql = @"select t.ispay_int as colck, t.empname_vchr as colxm,
                                   t.age_vchr as colnl,
                                   t.deptname_vchr as colks,
                                   t.empno_vchr as colgh,
                                   t.medsum_dec as colyf,
                                   t.othsum_dec as coljc,
                                   t.medsum_dec + t.othsum_dec as colzs,
                                   t.confirmempname_vchr as colsh,
                                   t.seqid_chr,
                                   t.invoiceno_vchr as colfp,
                                   to_char(t.operdate_dat,'yyyy-mm-dd hh24:mi:ss') as colfprq
                              from t_opr_hjalririaempconfirmrec t
                             where (t.confirmdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                               and t.hjalririaid_chr = '" + m_strEscapeSql(p_strHjalririaID) + @"'
                               and t.empno_vchr like ?";

                #region 执行
                IDataParameter[] objParam = null;
                p_objHRPSvc.CreateDatabaseParameter(3, out objParam);
                // The dates must be yyyy-mm-dd text; a time is appended so that both whole days
                // are covered.
                objParam[0].Value = p_strBeginDate + " 00:00:00";
                objParam[1].Value = p_strEndDate + " 23:59:59";
                objParam[2].Value = p_strEmpNO;
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParam);
                if (lngRes > 0 && p_dtResult != null)
                {
                    DataView dv = new DataView(p_dtResult);
                    // Rows are sorted by the employee number as text before they are returned.
                    dv.Sort = "colgh asc";
                    p_dtResult = dv.ToTable();
                }
                #endregion
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }

        public decimal ConvertObjToDecimal(Object obj)
        {
            try
            {
                // Returns 0 for null, for values whose text is empty (DBNull included) and for
                // text Convert.ToDecimal cannot read. Otherwise it converts the text, so "12.50"
                // gives 12.50 under a culture that uses "." as its decimal mark.
                if (obj != null && obj.ToString() != "")
                {
                    return Convert.ToDecimal(obj.ToString());
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string m_strEscapeSql(string p_strValue)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal: "a'b"
            // becomes "a''b". Null stays null, and concatenating it into SQL adds nothing.
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// 将逗号分隔的编码列表转换为带引号的SQL字符串常量列表
        /// </summary>
        private static string m_strQuoteSqlList(string p_strList)
        {
            // Null is treated as empty, which yields one empty item and so "''". Each item is
            // trimmed, stripped of surrounding single quotes, then escaped and requoted, so "a,
            // 'b'" gives "'a','b'". "a,,b" keeps the empty middle item as ''.
            string[] arrItems = (p_strList ?? string.Empty).Split(',');
            for (int i = 0; i < arrItems.Length; i++)
            {
                arrItems[i] = "'" + m_strEscapeSql(arrItems[i].Trim().Trim('\'')) + "'";
            }
            return string.Join(",", arrItems);
        }
    }
}
