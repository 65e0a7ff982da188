/*
 * Runs outpatient charge statistics and the lookups a report screen needs to choose its filters.
 * The two report methods sum the quantities and amounts of charged prescription items over a date
 * range. In mode 0 they group by executing department and append a total row; in other modes they
 * group by ordering department and doctor for one charge item. The other methods read the
 * hjalriria name, department groups, group members, page counts, active departments and active
 * employees. Each public method except the name lookup first passes the principal to the inherited
 * privilege check and returns -1 on a negative result. Exceptions are logged and not rethrown, so
 * callers see only the long result and whatever output was filled before the failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    /// <summary>
    /// 门诊统计.
    /// </summary>
    public partial class clsStatCollectionsSvc : clsMiddleTierBase
    {       
        /// <summary>
        /// 门诊统计.
        /// </summary>
        [AutoComplete]
        public long m_lngStatInOutReport(IPrincipal p_objPrincipal, string p_strItemID, List<clsDepartmentVO> p_lstDeptid,
            string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult, int p_intHjalririaMode, string p_strHjalririaID)
        {
            // lngRes carries the privilege-check result into the try block. If anything throws
            // before the query runs, that value is what the caller receives.
            long lngRes = 0;
            // p_dtResult starts as an empty table, so the caller gets a non-null table even when
            // the privilege check fails or the query throws.
            p_dtResult = new DataTable();

            // The class and method names passed here identify this call to the inherited privilege
            // check. A negative result ends the method with -1 before any SQL is built.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                    "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngStatInOutReport");
            if (lngRes < 0) return -1;

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objSQLParams = null;

                string strDeptId = string.Empty;
                string strItemId = string.Empty;

                // Each single quote is doubled, e.g. A'B becomes A''B, so the value stays inside
                // the quoted literal it is spliced into below.
                p_strItemID = m_strEscapeSqlLiteral(p_strItemID);
                p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);

                // Builds a comma-separated list of quoted ids, e.g. D1 and D2 give 'D1','D2', and
                // Substring cuts the trailing comma. A null or empty list leaves strDeptId empty
                // and adds no department filter.
                if (p_lstDeptid != null) {
                    foreach (clsDepartmentVO objDeptVO in p_lstDeptid) {
                        strDeptId += "'" + m_strEscapeSqlLiteral(objDeptVO.strDeptID) + "',";
                    }
                    if (strDeptId != string.Empty) {
                        // Mode 0 filters on the executing department of the prescription item, and
                        // other modes on the department on the charge record. In each mode this is
                        // the column the query groups by.
                        if (p_intHjalririaMode == 0)
                        {
                            strDeptId = " and b.execdeptid_chr in (" + strDeptId.Substring(0, strDeptId.Length - 1) + ") ";
                        }
                        else
                        {
                            strDeptId = " and t1.deptid_chr in (" + strDeptId.Substring(0, strDeptId.Length - 1) + ") ";
                        }
                    }
                }
                // A null or empty item id adds no item condition to the inner query. The
                // per-doctor query still compares dd.itemid_chr to p_strItemID further down.
                if (!string.IsNullOrEmpty(p_strItemID)) {
                    strItemId = " and b.itemid_chr = '" + p_strItemID + "' ";
                }

                string strSQL;
                // Sums per executing department. type_int 1 counts a charge line positively and
                // any other type subtracts it, so a charge of 3 and a refund of 1 give 2. ceil
                // rounds each line's quantity up before summing, e.g. 0.5 becomes 1. Only recipe
                // types 0003 to 0006 and charges with status 1 are included. Items whose
                // department has no description row are grouped under the fixed label in nvl.
                if (p_intHjalririaMode == 0)
                {
                    strSQL = @"select rownum, t.execdeptname_vchr, t.totalqty, t.totalmny, ' ' as remark
                                  from (select sum(ceil(decode(t1.type_int, 1, b.qty_dec, -b.qty_dec))) as totalqty,
                                               sum(decode(t1.type_int, 1, b.tolprice_mny, -b.tolprice_mny)) as totalmny,
                                               nvl(c.deptname_vchr, '未注明') as execdeptname_vchr
                                          from t_opr_oprecipeitemde b,
                                               t_bse_deptdesc       c,
                                               t_opr_charge         t1,
                                               t_opr_reciperelation t2
                                         where b.execdeptid_chr = c.deptid_chr(+)
                                           and (b.recipetype_int in ('0003', '0004', '0005', '0006'))
                                           and t1.chargeno_chr = t2.chargeno_chr
                                           and t2.outpatrecipeid_chr = b.outpatrecipeid_chr
                                           and t1.status_int = 1
                                            " + strDeptId + strItemId + @"  
                                           and (t1.operdate_dat between ? and ?)  
 and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr(+)='" + p_strHjalririaID + @"'    
 and t1.hjalririaid_chr='" + p_strHjalririaID + @"' and t2.hjalririaid_chr='" + p_strHjalririaID + @"'                                    
                                         group by c.deptname_vchr
                                         order by c.deptname_vchr) t";
                }
                else
                {
                    // The inner query sums per charge department and doctor with the same sign and
                    // rounding rules. The outer query adds employee number and name, department
                    // name, and the price and unit of the charge item p_strItemID. If
                    // itemsrctype_int is 1, the unit is itemopunit_chr when opchargeflg_int is 0
                    // and otherwise itemipunit_chr; for any other source type it is itemunit_chr.
                    strSQL = @"select cc.deptname_vchr,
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
                                          from t_opr_oprecipeitemde b,
                                               t_opr_charge         t1,
                                               t_opr_reciperelation t2
                                         where b.recipetype_int in ('0003', '0004', '0005', '0006')" + strItemId + @"
                                           and t2.outpatrecipeid_chr = b.outpatrecipeid_chr
                                           and t1.chargeno_chr = t2.chargeno_chr" + strDeptId + @"
                                           and t1.status_int = 1
                                           and (t1.operdate_dat between ? and ?)
 and b.hjalririaid_chr='" + p_strHjalririaID + @"' and t1.hjalririaid_chr='" + p_strHjalririaID + @"' and t2.hjalririaid_chr='" + p_strHjalririaID + @"'
                                         group by t1.deptid_chr, t1.doctorid_chr) aa,
                                        t_bse_employee bb,
                                       t_bse_deptdesc cc,
                                       t_bse_chargeitem dd
                                 where aa.doctorid_chr = bb.empid_chr
                                   and aa.deptid_chr = cc.deptid_chr  and dd.deleted_int = 0
 and bb.hjalririaid_chr='" + p_strHjalririaID + @"' and cc.hjalririaid_chr='" + p_strHjalririaID + @"' and dd.hjalririaid_chr='" + p_strHjalririaID + @"'
                                   and dd.itemid_chr = '" + p_strItemID + "'";
                }
                // The two parameters fill the two ? markers of the between clause in order, begin
                // date then end date. Convert.ToDateTime throws on an unparseable string, which
                // reaches the catch before any query runs.
                objHRPSvc.CreateDatabaseParameter(2, ref objSQLParams);
                objSQLParams[0].Value = Convert.ToDateTime(p_strBeginDate);
                objSQLParams[1].Value = Convert.ToDateTime(p_strEndDate);

                // The returned code replaces the privilege result and becomes the method's return
                // value unless a later step throws.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref p_dtResult, objSQLParams);

                // Mode 0 only: appends a total row. Compute sums each column over the returned
                // rows. On a table with no rows it yields DBNull, so the total row then carries
                // DBNull. rownum is left null so the total row is unnumbered.
                if (p_intHjalririaMode == 0)
                {
                    object objTotalQty = p_dtResult.Compute("Sum(totalqty)", "");
                    object objTotalMny = p_dtResult.Compute("Sum(totalmny)", "");
                    DataRow objNewRow = p_dtResult.NewRow();
                    objNewRow["rownum"] = DBNull.Value;
                    objNewRow["execdeptname_vchr"] = "合  计";
                    objNewRow["totalqty"] = objTotalQty;
                    objNewRow["totalmny"] = objTotalMny;
                    objNewRow["remark"] = "";

                    p_dtResult.Rows.Add(objNewRow);
                    // AcceptChanges marks the added total row as unchanged, so the table reaches
                    // the caller with no pending row states.
                    p_dtResult.AcceptChanges();
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed. lngRes keeps its last value, and
                // p_dtResult may be empty or lack the total row.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
           

            return lngRes;
        }

        /// <summary>
        /// 门诊统计.
        /// </summary>
        [AutoComplete]
        public long m_lngStatInOutReportAll(IPrincipal p_objPrincipal, string p_strItemID, List<clsDepartmentVO> p_lstDeptid,
            string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult, string p_strContainsDrug, int p_intHjalririaMode, string p_strHjalririaID)
        {
            // Follows the same flow as m_lngStatInOutReport. The difference is that
            // p_strContainsDrug decides whether the recipe-type filter applies, and the per-doctor
            // query also splits rows by price.
            long lngRes = 0;
            p_dtResult = new DataTable();

            // The check uses this method's own name, so its privilege entry is separate from the
            // one for m_lngStatInOutReport.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                     "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngStatInOutReportAll");
            if (lngRes < 0) return -1;

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objSQLParams = null;

                string strDeptId = string.Empty;
                string strItemId = "";
                string strDrugId = "";

                p_strItemID = m_strEscapeSqlLiteral(p_strItemID);
                p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);

                // Same department list as in m_lngStatInOutReport: quoted, escaped ids joined by
                // commas, with the column chosen by mode.
                if (p_lstDeptid != null) {
                    foreach (clsDepartmentVO objDeptVO in p_lstDeptid) {
                        strDeptId += "'" + m_strEscapeSqlLiteral(objDeptVO.strDeptID) + "',";
                    }
                    if (strDeptId != string.Empty) {
                        if (p_intHjalririaMode == 0)
                        {
                            strDeptId = " and b.execdeptid_chr in (" + strDeptId.Substring(0, strDeptId.Length - 1) + ") ";
                        }
                        else
                        {
                            strDeptId = " and t1.deptid_chr in (" + strDeptId.Substring(0, strDeptId.Length - 1) + ") ";
                        }
                    }
                }

                // Only the exact string "0" restricts rows to recipe types 0003 to 0006. Any other
                // value, null included, leaves the recipe type unfiltered.
                if (p_strContainsDrug == "0")//no contains drug
                {
                    strDrugId = " b.recipetype_int in ('0003', '0004', '0005', '0006') ";
                }

                // strDrugId followed by strItemId forms the whole condition placed after "and" in
                // mode 0 and after "where" in other modes. So at least one must be non-empty, and
                // the item condition needs a leading "and" only when the type filter precedes it.
                // "0" with item X gives the type filter and b.itemid_chr = 'X'. Another value with
                // X gives only the item condition. "0" with no item gives only the type filter.
                if (!string.IsNullOrEmpty(p_strItemID))
                {
                    if (strDrugId == "")
                    {
                        strItemId = " b.itemid_chr = '" + p_strItemID + "' ";
                    }
                    else
                    {
                        strItemId = " and b.itemid_chr = '" + p_strItemID + "' ";
                    }
                }
                else if (strDrugId == "")
                {
                    // Neither filter applies, so an always-true condition keeps the where clause
                    // well formed after the preceding "and" or "where".
                    strItemId = " 1 = 1 ";
                }

                //SQL
                string strSQL;
                if (p_intHjalririaMode == 0)
                {
                    // The drug and item condition comes right after the outer join to the
                    // department table. The department filter, if any, follows the status
                    // condition.
                    strSQL = @"select rownum, t.execdeptname_vchr, t.totalqty, t.totalmny, ' ' as remark
                                  from (select sum(ceil(decode(t1.type_int, 1, b.qty_dec, -b.qty_dec))) as totalqty,
                                               sum(decode(t1.type_int, 1, b.tolprice_mny, -b.tolprice_mny)) as totalmny,
                                               nvl(c.deptname_vchr, '未注明') as execdeptname_vchr
                                          from t_opr_oprecipeitemde b,
                                               t_bse_deptdesc       c,
                                               t_opr_charge         t1,
                                               t_opr_reciperelation t2
                                         where b.execdeptid_chr = c.deptid_chr(+) and
                                           " + strDrugId + strItemId + @"
                                           and t1.chargeno_chr = t2.chargeno_chr
                                           and t2.outpatrecipeid_chr = b.outpatrecipeid_chr
                                           and t1.status_int = 1
                                            " + strDeptId + @"  
                                           and (t1.operdate_dat between ? and ?)   
 and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr(+)='" + p_strHjalririaID + @"'    
 and t1.hjalririaid_chr='" + p_strHjalririaID + @"' and t2.hjalririaid_chr='" + p_strHjalririaID + @"'                                   
                                         group by c.deptname_vchr
                                         order by c.deptname_vchr) t";
                }
                else
                {
                    // Also groups on b.price_mny and takes itemprice_mny from that grouped price,
                    // not from the charge item table. One department and doctor can therefore
                    // yield one row per distinct unit price.
                    strSQL = @"select cc.deptname_vchr,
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
                                          from t_opr_oprecipeitemde b,
                                               t_opr_charge         t1,
                                               t_opr_reciperelation t2
                                         where " + strDrugId + strItemId + @" 
                                           and t2.outpatrecipeid_chr = b.outpatrecipeid_chr
                                           and t1.chargeno_chr = t2.chargeno_chr" + strDeptId + @"
                                           and t1.status_int = 1
                                           and (t1.operdate_dat between ? and ?)
 and b.hjalririaid_chr='" + p_strHjalririaID + @"' and t1.hjalririaid_chr='" + p_strHjalririaID + @"' and t2.hjalririaid_chr='" + p_strHjalririaID + @"'
                                         group by t1.deptid_chr, t1.doctorid_chr, b.price_mny) aa,
                                        t_bse_employee bb,
                                       t_bse_deptdesc cc,
                                       t_bse_chargeitem dd
                                 where aa.doctorid_chr = bb.empid_chr
                                   and aa.deptid_chr = cc.deptid_chr  and dd.deleted_int = 0
 and bb.hjalririaid_chr='" + p_strHjalririaID + @"' and cc.hjalririaid_chr='" + p_strHjalririaID + @"' and dd.hjalririaid_chr='" + p_strHjalririaID + @"'
                                   and dd.itemid_chr = '" + p_strItemID + "'";
                }
                // Begin and end dates fill the two ? markers in that order; an unparseable string
                // throws here.
                objHRPSvc.CreateDatabaseParameter(2, ref objSQLParams);
                objSQLParams[0].Value = Convert.ToDateTime(p_strBeginDate);
                objSQLParams[1].Value = Convert.ToDateTime(p_strEndDate);

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref p_dtResult, objSQLParams);

                // Adds the same total row as m_lngStatInOutReport, with the same DBNull result
                // when no rows came back.
                if (p_intHjalririaMode == 0)
                {
                    object objTotalQty = p_dtResult.Compute("Sum(totalqty)", "");
                    object objTotalMny = p_dtResult.Compute("Sum(totalmny)", "");
                    DataRow objNewRow = p_dtResult.NewRow();
                    objNewRow["rownum"] = DBNull.Value;
                    objNewRow["execdeptname_vchr"] = "合  计";
                    objNewRow["totalqty"] = objTotalQty;
                    objNewRow["totalmny"] = objTotalMny;
                    objNewRow["remark"] = "";

                    p_dtResult.Rows.Add(objNewRow);
                    p_dtResult.AcceptChanges();
                }
            }
            catch (Exception objEx)
            {
                // Logged and swallowed; the caller gets the last lngRes and a possibly partial
                // table.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            
            return lngRes;
        }
 

        /// <summary>
        /// 获取医院名.
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaName(ref string s, string p_strHjalririaID)
        {
            // This method runs no privilege check.
            long lngRes = 0;
            // dtbResult is filled by the data service through the ref argument.
            DataTable dtbResult = null;
            // The id is escaped because it is spliced into the SQL literal below.
            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            string strSQL = "select hjalriria_name_chr from t_bse_hjalririainfo where hjalririaid_chr='" + p_strHjalririaID + "'";

            try
            {
                clsHRPTableService svc = new clsHRPTableService();
                lngRes = svc.DoGetDataTable(strSQL, ref dtbResult);
                // s is overwritten only when the query succeeds and returns a row, so a caller's
                // prior value survives a miss or a failure.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // Only the first row is read, and the name is trimmed.
                    s = dtbResult.Rows[0]["hjalriria_name_chr"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        
        /// <summary>
        /// 获得科室分组.
        /// </summary>        
        [AutoComplete]
        public long m_lngGetDeptGroup(
            IPrincipal p_objPrincipal, out List<clsDeptGroupVO> p_lstDeptGroup, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The list is created before the privilege check, so a denied call still returns an
            // empty, non-null list.
            p_lstDeptGroup = new List<clsDeptGroupVO>();

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetDeptGroup");
            if (lngRes < 0) return -1;

            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            // Lists every group of the hjalriria in group-id order, with the id spliced in as an
            // escaped literal.
            string strSQL = "select groupid_chr, groupname_chr, pagecount_int, grouptype_int\r\n" +
                "  from t_aid_deptgroup where hjalririaid_chr='" + p_strHjalririaID + "'\r\n order by groupid_chr";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                DataTable dtbResult = null;
                lngRes = objHRPSvc.DoGetDataTable(strSQL, ref dtbResult);
                if (lngRes > 0 && dtbResult != null)
                {
                    clsDeptGroupVO objVo = null;
                    foreach (DataRow objrow in dtbResult.Rows)
                    {
                        objVo = new clsDeptGroupVO();
                        objVo.m_strDeptGroupCode = objrow["groupid_chr"].ToString();
                        objVo.m_strDeptGroupName = objrow["groupname_chr"].ToString();
                        // The page count is kept as its string form, so an empty value stays an
                        // empty string.
                        objVo.m_strPageCount = objrow["pagecount_int"].ToString();
                        // A null grouptype_int reads as an empty string and maps to 0. A
                        // non-numeric value makes int.Parse throw, which is logged and leaves the
                        // list holding the groups read so far.
                        objVo.m_intGroupType = objrow["grouptype_int"].ToString() == "" ? 0 : int.Parse(objrow["grouptype_int"].ToString());

                        p_lstDeptGroup.Add(objVo);
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 分组查询.
        /// </summary>        
        [AutoComplete]
        public long m_lngGetDeptGroup(
            IPrincipal p_objPrincipal, string p_strType, out List<clsDeptGroupVO> p_lstDeptGroup, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_lstDeptGroup = new List<clsDeptGroupVO>();

            // This overload checks under the same method name as the parameterless overload, so
            // both share one privilege entry.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetDeptGroup");
            if (lngRes < 0) return -1;

            // Group type and hjalriria id are bound as positional parameters in that order, so no
            // escaping is applied to them.
            string strSQL = @"select groupid_chr, groupname_chr, pagecount_int, grouptype_int
                                  from t_aid_deptgroup
                                 where grouptype_int = ? and hjalririaid_chr=? 
                                 order by groupid_chr";

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objSQLParams = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objSQLParams);
                objSQLParams[0].Value = p_strType;
                objSQLParams[1].Value = p_strHjalririaID;

                DataTable dtbResult = null;
              
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objSQLParams);
                // The service is disposed right after the read; the rows are already in dtbResult.
                objHRPSvc.Dispose();

                if (lngRes > 0 && dtbResult != null)
                {
                    clsDeptGroupVO objVo = null;
                    foreach (DataRow objrow in dtbResult.Rows)
                    {
                        objVo = new clsDeptGroupVO();
                        objVo.m_strDeptGroupCode = objrow["groupid_chr"].ToString();
                        objVo.m_strDeptGroupName = objrow["groupname_chr"].ToString();
                        objVo.m_strPageCount = objrow["pagecount_int"].ToString();
                        // Same group-type mapping as the other overload: empty becomes 0, and a
                        // non-numeric value throws into the catch.
                        objVo.m_intGroupType = objrow["grouptype_int"].ToString() == "" ? 0 : int.Parse(objrow["grouptype_int"].ToString());

                        p_lstDeptGroup.Add(objVo);
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// 获得科室分组明细.        
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptGroupEntry(IPrincipal p_objPrincipal, string p_strGroupID, out List<clsDepartmentVO> p_lstDept, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The list is non-null even when the call is denied or the group id is blank.
            p_lstDept = new List<clsDepartmentVO>();

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetDeptGroupEntry");
            if (lngRes < 0) return -1;

            // A blank group id skips the query. lngRes then still holds the privilege-check result
            // and the list stays empty.
            if (p_strGroupID.Trim() != string.Empty)
            {
                // The outer join keeps mapped department ids that have no description row. For
                // those, name and code come back as empty strings. The (+) on b.hjalririaid_chr
                // keeps that join outer.
                string strSQL = @"select a.groupid_chr, a.deptid_chr, b.deptname_vchr, b.code_vchr
  from t_aid_deptmapping a, t_bse_deptdesc b
 where a.deptid_chr = b.deptid_chr(+)
   and a.groupid_chr = ? and a.hjalririaid_chr=?  and b.hjalririaid_chr(+)=? ";
                try
                {
                    clsHRPTableService objHRPSvc = new clsHRPTableService();
                    IDataParameter[] objSQLParams = null;
                    objHRPSvc.CreateDatabaseParameter(3, ref objSQLParams);

                    // Parameters follow the ? order: group id, then the hjalriria id for the
                    // mapping table, then the same id again for the outer-joined description
                    // table.
                    objSQLParams[0].Value = p_strGroupID;
                    objSQLParams[1].Value = p_strHjalririaID;
                    objSQLParams[2].Value = p_strHjalririaID;
                    DataTable dtbResult = null;
                   
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objSQLParams);

                    if (lngRes > 0 && dtbResult != null)
                    {
                        clsDepartmentVO objVo = null;
                        foreach (DataRow objrow in dtbResult.Rows)
                        {
                            objVo = new clsDepartmentVO();
                            
                            // Code and name are trimmed. The department id is taken as stored, so
                            // its padding is kept.
                            objVo.strShortNo = objrow["code_vchr"].ToString().Trim();
                            objVo.strDeptName = objrow["deptname_vchr"].ToString().Trim();
                            objVo.strDeptID = objrow["deptid_chr"].ToString();

                            p_lstDept.Add(objVo);
                        }
                    }
                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取分页数.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPageCount(
            IPrincipal p_objPrincipal, ref List<int> p_lstpageCount, string p_strHjalririaID)
        {
            // The list is replaced before the privilege check, so the caller's ref list is emptied
            // even on denial.
            long lngRes = 0;
            p_lstpageCount = new List<int>();
            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            // Returns each distinct page count once, in ascending order.
            string strSQL = "select distinct pagecount_int from t_aid_deptgroup where hjalririaid_chr='" + p_strHjalririaID + "' order by pagecount_int";

            // The SQL is built before the check but runs only after it passes.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetPageCount");
            if (lngRes < 0) return -1;

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                DataTable dtbResult = null;
                
                lngRes = objHRPSvc.DoGetDataTable(strSQL, ref dtbResult);

                if (lngRes > 0 && dtbResult != null)
                {
                    foreach (DataRow objrow in dtbResult.Rows)
                    {
                        // A null pagecount_int gives an empty string and int.Parse throws. The
                        // exception is logged, and the list keeps the values parsed before that
                        // row.
                        p_lstpageCount.Add(int.Parse(objrow["pagecount_int"].ToString()));
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Returns active departments of the hjalriria (status_int 1), ordered by code_vchr. If the
        /// call is denied, the table is left null.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptList(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The output stays null on denial and is set only by the data call.
            p_dtbResult = null;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetDeptList");
            if (lngRes < 0) return -1;

            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            string strSQL = @"select a.deptid_chr,
       a.modify_dat,
       a.deptname_vchr,
       a.category_int,
       a.inpatientoroutpatient_int,
       a.operatorid_chr,
       a.address_vchr,
       a.pycode_chr,
       a.attributeid,
       a.parentid,
       a.createdate_dat,
       a.status_int,
       a.deactivate_dat,
       a.wbcode_chr,
       a.extendid_vchr,
       a.shortno_chr,
       a.stdbed_count_int,
       a.putmed_int
  from t_bse_deptdesc a
 where a.status_int = 1 and a.hjalririaid_chr='" + p_strHjalririaID + @"'
 order by a.code_vchr";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // The result table comes back through the ref argument and is returned to the
                // caller as is, with no post-processing.
                lngRes = objHRPSvc.DoGetDataTable(strSQL, ref p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 得到所有的人员信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmpInfo(IPrincipal p_objPrincipal, out DataTable p_dtbEmp, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The output stays null until the data call fills it, so a denied or failed call can
            // leave it null.
            p_dtbEmp = null;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetAllEmpInfo");
            if (lngRes < 0) return -1;

            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            // Keeps active employees of the hjalriria who have at least one department assignment
            // in the same hjalriria with no end date. Because exists tests rather than joins, an
            // employee with several open assignments appears once.
            string strSQL = @"select a.empno_chr, a.lastname_vchr, a.pycode_chr, a.empid_chr
  from t_bse_employee a
 where a.status_int = 1 and a.hjalririaid_chr='" + p_strHjalririaID + @"'
   and exists (select b.empid_chr
          from t_bse_deptemp b
         where a.empid_chr = b.empid_chr and b.hjalririaid_chr='" + p_strHjalririaID + @"'
           /*and b.default_dept_int = 1*/
           and b.end_dat is null)
 order by a.empno_chr";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // The employee table comes back through the ref argument, ordered by employee
                // number.
                lngRes = objHRPSvc.DoGetDataTable(strSQL, ref p_dtbEmp);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号.
        /// </summary>
        private static string m_strEscapeSqlLiteral(string p_strValue)
        {
            // Null passes through unchanged, and every single quote is doubled, which is how a
            // quote is written inside a SQL string literal.
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }
    }
}
