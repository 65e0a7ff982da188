/*
 * Serves lookups and report queries for charge statistics. These include department lists expanded
 * to their sub-departments, searches of charge items, order-dictionary entries and pharma types by
 * typed text, order-item statistics, and recipe lists filtered by medicine category and diagnosis.
 * Every public method first passes the caller's principal and its own name to
 * m_lngCheckCallPrivilege and returns -1 when that is negative. Otherwise it returns the code of
 * its last data call, and exceptions are logged through clsLogText rather than thrown. Queries run
 * through clsHRPTableService, most with '?' placeholders bound by position. The hjalriria id and
 * department id lists are escaped with m_strEscapeSqlValue and written into the SQL text. Both
 * department methods share the parentid walk in m_mthGetAllDeptRetrieve.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.EnterpriseServices;
using System.Data;
using System.Collections;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public partial class clsStatCollectionsSvc : clsMiddleTierBase
    {

        /// <summary>
        /// Holds no state. Each method creates its own service objects, so a pooled instance
        /// carries nothing from one call to the next.
        /// </summary>
        public clsStatCollectionsSvc()
        {
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. A null value is returned as null.
        /// </summary>
        private static string m_strEscapeSqlValue(string p_strValue)
        {
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Turns one item of a comma-separated list back into a plain value for a bound parameter.
        /// It always trims spaces. Only when the text is at least two characters long and wrapped
        /// in single quotes does it drop those quotes and turn each doubled quote into one: ' A '
        /// padded with spaces gives A, 'x''y' gives x'y, and B stays B. A lone quote is kept as it
        /// is. The argument must not be null, since Trim is called on it directly.
        /// </summary>
        private static string m_strUnquoteSqlValue(string p_strValue)
        {
            string strValue = p_strValue.Trim();
            if (strValue.Length >= 2 && strValue.StartsWith("'") && strValue.EndsWith("'"))
            {
                strValue = strValue.Substring(1, strValue.Length - 2).Replace("''", "'");
            }
            return strValue;
        }

        /// <summary>
        /// 查询登录工号可以查询的科室
        /// </summary>
        /// <param name="arrDept">特殊科室</param>
        [AutoComplete]
        public long m_lngGetAllDeptByEmpid(IPrincipal p_objPrincipal, string strEmpid, string[] arrDept, out List<clsDepartmentVO> p_lstAllDept, string p_strHjalririaID)
        {
            // Builds p_lstAllDept from starting departments plus all their descendants. With
            // arrDept null, the starting points are the departments that employee strEmpid is
            // assigned to with no end_dat. Otherwise the single start is given by arrDept, with
            // item 0 as the id and item 1 as the name. The list is set before the privilege check,
            // so callers get a non-null list even when -1 is returned.
            long lngRes = 0;
            p_lstAllDept = new List<clsDepartmentVO>();
            if ((lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetAllDeptByEmpid")) < 0)
                return -1;
            // dtDept holds every active department of the hjalriria. It is the source for the
            // descendant walk, and its code order sets the order of siblings.
            string strSql = @"select a.deptid_chr, a.deptname_vchr, a.parentid, attributeid, a.inpatientoroutpatient_int
                                  from t_bse_deptdesc a
                                 where a.status_int = 1 and a.hjalririaid_chr='" + m_strEscapeSqlValue(p_strHjalririaID) + @"'
                                 order by a.code_vchr";

            try
            {
                DataTable dtDept = null;
                clsHRPTableService svc = new clsHRPTableService();
                lngRes = svc.DoGetDataTable(strSql, ref dtDept);
                svc.Dispose();
                if (arrDept == null)
                {
                    DataTable dtRow = null;
                    // Unlike dtDept, this query has no status_int filter, so an inactive assigned
                    // department still starts a walk. Its descendants, though, come only from the
                    // active departments in dtDept. The same hjalriria id is bound twice, once for
                    // the assignment table and once for the department table.
                    strSql = @"select b.deptid_chr, b.deptname_vchr, b.code_vchr, b.parentid, b.attributeid, 
                                    b.inpatientoroutpatient_int
                                  from t_bse_deptemp a, t_bse_deptdesc b
                                 where a.deptid_chr = b.deptid_chr
                                   and a.end_dat is null
                                   and a.empid_chr = ? 
 and a.hjalririaid_chr=? and b.hjalririaid_chr=?
                                 order by code_vchr";

                    IDataParameter[] parm = null;
                    svc.CreateDatabaseParameter(3, ref parm);
                    parm[0].Value = strEmpid;
                    parm[1].Value = p_strHjalririaID;
                    parm[2].Value = p_strHjalririaID;
                    lngRes = svc.lngGetDataTableWithParameters(strSql, ref dtRow, parm);

                    // The walk runs only when the assignment query gave a positive code and both
                    // tables exist, so a zero code leaves the list empty.
                    if (lngRes > 0 && dtDept != null && dtRow != null)
                    {
                        DataRow dr = null;
                        // One hashtable is shared by all starting departments. A department
                        // reachable from two assignments, or assigned and also under another
                        // assigned one, is listed once, at its first position.
                        Hashtable ht = new Hashtable();
                        for (int i = 0; i < dtRow.Rows.Count; i++)
                        {
                            dr = dtRow.Rows[i];
                            m_mthGetAllDeptRetrieve(dr, dtDept, ref ht, ref p_lstAllDept);
                        }
                    }
                }
                else
                {
                    if (dtDept != null)
                    {
                        Hashtable ht = new Hashtable();
                        // The start row uses dtDept's schema but is never added to it, so it does
                        // not turn up in later Select calls. Its id and name come from arrDept, so
                        // arrDept needs at least two items; a shorter array throws inside the try
                        // and is logged. Parent, attribute and flag are copied from the matching
                        // active department. When no active department matches, they stay DBNull,
                        // which the walk turns into empty strings and 0.
                        DataRow dr = dtDept.NewRow();
                        dr["deptid_chr"] = arrDept[0];
                        dr["deptname_vchr"] = arrDept[1];
                        DataRow[] rows = dtDept.Select("deptid_chr = '" + arrDept[0] + "'");
                        if (rows.Length > 0)
                        {
                            dr["parentid"] = rows[0]["parentid"].ToString().Trim();
                            dr["attributeid"] = rows[0]["attributeid"].ToString().Trim();
                            dr["inpatientoroutpatient_int"] = rows[0]["inpatientoroutpatient_int"];
                        }
                        m_mthGetAllDeptRetrieve(dr, dtDept, ref ht, ref p_lstAllDept);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objError = new clsLogText();
                objError.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询所有科室
        /// </summary>
        /// <param name="arrDept">特殊科室</param>
        [AutoComplete]
        public long m_lngGetAllDeptByEmpid(IPrincipal p_objPrincipal, string[] arrDept, out List<clsDepartmentVO> p_lstAllDept, string p_strHjalririaID)
        {
            // Same expansion as the overload above, but every id in arrDept is a starting point
            // and each name is looked up in dtDept instead of being passed in. No employee
            // assignment is consulted.
            long lngRes = 0;
            p_lstAllDept = new List<clsDepartmentVO>();
            if ((lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetAllDeptByEmpid")) < 0)
                return -1;
            string strSql = @"select a.deptid_chr, a.deptname_vchr, a.parentid, a.attributeid, a.inpatientoroutpatient_int
                                  from t_bse_deptdesc a
                                 where a.status_int = 1 and a.hjalririaid_chr='" + m_strEscapeSqlValue(p_strHjalririaID) + @"'
                                 order by a.code_vchr";
            try
            {
                DataTable dtDept = null;
                clsHRPTableService svc = new clsHRPTableService();
                lngRes = svc.DoGetDataTable(strSql, ref dtDept);
                // The walk runs only when the department query produced a table, and that query's
                // code is what the method returns.
                if (dtDept != null)
                {
                    DataRow dr = null;
                    Hashtable ht = new Hashtable();
                    DataRow[] rows = null;
                    // arrDept must not be null, because its Length is read here; a null array
                    // throws, the error is logged, and the list stays empty. Ids are walked in
                    // arrDept order, and the shared hashtable keeps a department under two given
                    // ids from being listed twice.
                    for (int i = 0; i < arrDept.Length; i++)
                    {
                        dr = dtDept.NewRow();
                        dr["deptid_chr"] = arrDept[i];
                        rows = dtDept.Select("deptid_chr = '" + arrDept[i] + "'");
                        // An id not found among active departments is still listed, with empty
                        // name, parent and attribute and a 0 flag. Its walk still finds any active
                        // department whose parentid equals that id.
                        if (rows.Length > 0)
                        {
                            dr["deptname_vchr"] = rows[0]["deptname_vchr"].ToString().Trim();
                            dr["parentid"] = rows[0]["parentid"].ToString().Trim();
                            dr["attributeid"] = rows[0]["attributeid"].ToString().Trim();
                            dr["inpatientoroutpatient_int"] = rows[0]["inpatientoroutpatient_int"];
                        }
                        m_mthGetAllDeptRetrieve(dr, dtDept, ref ht, ref p_lstAllDept);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objError = new clsLogText();
                objError.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Depth-first walk. It adds drRow's department to lstDept unless its id is already a key
        /// in has, then recurses into every row of dtSource whose parentid equals that id. A parent
        /// is listed before its descendants, and siblings follow dtSource's row order. For A with
        /// children B and C, where B has child D, the list is A, B, D, C. The hashtable only stops
        /// an id from being listed twice; a subtree is still walked again each time its parent is
        /// reached.
        /// </summary>
        private void m_mthGetAllDeptRetrieve(DataRow drRow, DataTable dtSource, ref Hashtable has, ref List<clsDepartmentVO> lstDept)
        {
            clsDepartmentVO objDept = new clsDepartmentVO();
            objDept.strDeptID = drRow["deptid_chr"].ToString();
            objDept.strDeptName = drRow["deptname_vchr"].ToString();
            objDept.strPARENTID = drRow["parentid"].ToString();
            objDept.strATTRIBUTEID = drRow["attributeid"].ToString();
            // DBNull turns into "" here, and "" or non-numeric text makes TryParse leave the field
            // at 0.
            int.TryParse(drRow["inpatientoroutpatient_int"].ToString().Trim(), out objDept.intInPatientOrOutPatient);
            // The hashtable value, the name, is not read here; only the key records which ids are
            // already listed.
            if (!has.ContainsKey(objDept.strDeptID))
            {
                lstDept.Add(objDept);
                has.Add(objDept.strDeptID, objDept.strDeptName);
            }
            // The id is written into a DataTable.Select filter, so children are found by exact
            // text equality with their parentid.
            foreach (DataRow dr in dtSource.Select("parentid = '" + drRow["deptid_chr"].ToString() + "'"))
            {
                m_mthGetAllDeptRetrieve(dr, dtSource, ref has, ref lstDept);
            }
        }

        /// <summary>
        /// 查询项目
        /// </summary>
        /// <param name="strText">查询条件</param>
        /// <param name="dtbResult">返回的结果集</param>
        [AutoComplete]
        public long m_lngGetItemsByInitChar(IPrincipal p_objPrincipal, string strText, out DataTable dtbResult, string p_strHjalririaID)
        {
            // Searches charge items by typed text, leaving out categories A, B and C. The item
            // name may hold the text anywhere, while itemcode, wbcode and pycode must start with
            // it. Both sides are lowercased, so the match ignores case: for AB the patterns are
            // %ab% for the name and ab% for the three codes.
            long lngRes = 0;
            dtbResult = null;
            if ((lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetItemsByInitChar")) < 0)
            {
                return -1;
            }
            // itemunit takes itemopunit_chr when opchargeflg_int is 0 and itemipunit_chr for any
            // other value, null included, since decode falls through to its last argument.
            string strSql = @"select t.itemcode_vchr as itemcode,
                                   t.itemname_vchr as itemname,
                                   t.itempycode_chr as pycode,
                                   t.itemwbcode_chr as wbcode,
                                   t.itemprice_mny as itemprice,
                                   decode(t.opchargeflg_int, 0, itemopunit_chr, itemipunit_chr) as itemunit,
                                   t.itemcommname_vchr as commname,
                                   t.itemid_chr as itemid
                              from t_bse_chargeitem t, t_bse_chargeitemcat b
                             where t.itemcatid_chr = b.itemcatid_chr
                               and b.itemcatid_chr not in ('A', 'B', 'C')
                               and (lower(t.itemname_vchr) like ? or
                                   lower(t.itemcode_vchr) like ? or    
                                   lower(t.itemwbcode_chr) like ? or
                                   lower(t.itempycode_chr) like ?)
 and t.hjalririaid_chr=? and b.hjalririaid_chr=?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] paraIDb = null;
                objHRPSvc.CreateDatabaseParameter(6, ref paraIDb);
                // Values follow the order of the '?' marks: name, code, wbcode and pycode
                // patterns, then the hjalriria id for the item table and for the category table. A
                // null strText throws at ToLower. The error is logged and the method returns the
                // privilege-check code still held in lngRes.
                paraIDb[0].Value = "%" + strText.ToLower() + "%";
                paraIDb[1].Value = strText.ToLower() + "%";
                paraIDb[2].Value = strText.ToLower() + "%";
                paraIDb[3].Value = strText.ToLower() + "%";
                paraIDb[4].Value = p_strHjalririaID;
                paraIDb[5].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, paraIDb);
            }
            catch (Exception ex)
            {
                clsLogText objError = new clsLogText();
                objError.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 不查询类别
        /// </summary>
        /// <param name="strText">查询条件</param>
        /// <param name="dtbResult">返回的结果集</param>
        [AutoComplete]
        public long m_lngGetItemsByInitChar(IPrincipal p_objPrincipal, string strText, string strNotIn, out DataTable dtbResult, string p_strHjalririaID)
        {
            // Same search as the overload above, but the excluded categories come from strNotIn, a
            // comma-separated list, and each item is bound as its own placeholder. A null strNotIn
            // is read as empty, which still yields one placeholder bound to an empty string.
            long lngRes = 0;
            dtbResult = null;
            if ((lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetItemsByInitChar")) < 0)
            {
                return -1;
            }
            // Split keeps empty items: A,,B gives three items with an empty middle one, and a
            // trailing comma adds an empty last item.
            string[] arrNotIn = (strNotIn == null ? "" : strNotIn).Split(',');
            StringBuilder sbNotIn = new StringBuilder();
            // Writes one '?' per item, comma-separated; three items give ?, ?, ?.
            for (int i = 0; i < arrNotIn.Length; i++)
            {
                sbNotIn.Append(i > 0 ? ", ?" : "?");
            }
            string strSql = @"select t.itemcode_vchr as itemcode,
                                   t.itemname_vchr as itemname,
                                   t.itempycode_chr as pycode,
                                   t.itemwbcode_chr as wbcode,
                                   t.itemprice_mny as itemprice,
                                   decode(t.opchargeflg_int, 0, itemopunit_chr, itemipunit_chr) as itemunit,
                                   t.itemcommname_vchr as commname,
                                   t.itemid_chr as itemid
                              from t_bse_chargeitem t, t_bse_chargeitemcat b
                             where t.itemcatid_chr = b.itemcatid_chr
                               and b.itemcatid_chr not in (" + sbNotIn.ToString() + @")
                               and (lower(t.itemname_vchr) like ? or
                                   lower(t.itemcode_vchr) like ? or    
                                   lower(t.itemwbcode_chr) like ? or
                                   lower(t.itempycode_chr) like ?)
 and t.hjalririaid_chr=? and b.hjalririaid_chr=?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] paraIDb = null;
                int n = arrNotIn.Length;
                // The n values from strNotIn come first in the SQL text, so they take indexes 0 to
                // n-1 and every search and hjalriria parameter shifts by n. Placeholders bind by
                // position, so this order must follow the order of the '?' marks in strSql. With
                // "A,B,C", n is 3 and 9 parameters are made: the search patterns go to 3..6 and
                // the hjalriria id to 7 and 8.
                objHRPSvc.CreateDatabaseParameter(n + 6, ref paraIDb);
                for (int i = 0; i < n; i++)
                {
                    // Items may come quoted or not. Unquoting and trimming make A,B and 'A', 'B'
                    // both bind the values A and B.
                    paraIDb[i].Value = m_strUnquoteSqlValue(arrNotIn[i]);
                }
                paraIDb[n].Value = "%" + strText.ToLower() + "%";
                paraIDb[n + 1].Value = strText.ToLower() + "%";
                paraIDb[n + 2].Value = strText.ToLower() + "%";
                paraIDb[n + 3].Value = strText.ToLower() + "%";
                paraIDb[n + 4].Value = p_strHjalririaID;
                paraIDb[n + 5].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, paraIDb);
            }
            catch (Exception ex)
            {
                clsLogText objError = new clsLogText();
                objError.LogError(ex);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDiagItemByInitChar(IPrincipal p_objPrincipal, string p_strInitChar, out DataTable dtResult, string p_strHjalririaID)
        {
            // Looks up entries of T_BSE_BIH_ORDERDIC whose deleted_int is 0 by typed text.
            // dtResult is a new empty table before the privilege check, so it is not null when -1
            // is returned.
            dtResult = new DataTable();
            long lngRes = -1;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetDiagItemByInitChar");
            if (lngRes < 0)
                return -1;

            string strSql = @"select t.orderdicid_chr itemid,t.name_chr itemname, t.usercode_chr itemcode, t.wbcode_chr wbcode, t.pycode_chr pycode
                              from T_BSE_BIH_ORDERDIC t
                             where (t.name_chr like ?
                                or t.usercode_chr like ?
                                or t.wbcode_chr like ?
                                or t.pycode_chr like ?) and t.hjalririaid_chr=? and t.deleted_int = 0
                            ";
            IDataParameter[] parm = null;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(5, ref parm);
                // Unlike the charge-item search, nothing is lowercased. The name pattern keeps the
                // text as given, and the three code patterns use it uppercased: for ab, the name
                // gets %ab% and the codes get AB%. A null p_strInitChar throws at ToUpper after
                // the first pattern is set; the error is logged.
                parm[0].Value = "%" + p_strInitChar + "%";
                parm[1].Value = p_strInitChar.ToUpper() + "%";
                parm[2].Value = p_strInitChar.ToUpper() + "%";
                parm[3].Value = p_strInitChar.ToUpper() + "%";
                parm[4].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, parm);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                clsLogText objError = new clsLogText();
                objError.LogError(ex);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDiagItemStatRpt(IPrincipal p_objPrincipal, string p_strItemKey, List<clsDepartmentVO> lstchoseDeptVo, int intDateType, DateTime p_dtBegin,
            DateTime p_dtEnd, out DataTable dtResult, string p_strHjalririaID)
        {
            // Totals quantity and amount of one order-dictionary item for each executing
            // department, from outpatient order lines joined to their invoice rows, and then
            // appends a total row. A null or empty lstchoseDeptVo means every department.
            dtResult = new DataTable();
            long lngRes = -1;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngDiagItemStatRpt");
            if (lngRes < 0)
                return -1;
            string strSql = "";
            StringBuilder sbDeptPa = new StringBuilder();
            string strSqlDate = "";
            // 0 picks the invoice's recorddate_dat; any other value, negatives included, picks
            // balance_dat.
            if (intDateType == 0)
                strSqlDate = "recorddate_dat";
            else
                strSqlDate = "balance_dat";
            // Escaped once and written into both hjalriria conditions of whichever SQL text is
            // chosen below.
            string strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);
            // Each id is escaped, quoted and followed by a comma, and ToString(0, Length - 1)
            // below drops the final comma; ids X and Y give 'X','Y'. The list is built only when
            // non-empty, so that trim never sees an empty builder.
            if (lstchoseDeptVo != null && lstchoseDeptVo.Count > 0)
            {
                foreach (clsDepartmentVO objVo in lstchoseDeptVo)
                {
                    sbDeptPa.Append("'" + m_strEscapeSqlValue(objVo.strDeptID) + "',");
                }
                // Invoice status 1 and 3 count as +1 and 0 and 2 as -1, so rows in states 0 and 2
                // subtract from the sums. Any other status gives null, and those rows add nothing
                // to either sum. Groups are by department name, not id, so two departments with
                // the same name are summed together. rownum numbers the grouped rows in the order
                // they are returned.
                strSql = @"select rownum, execdeptname_vchr, totalqty, totalmny,'' as remark
                          from (select sum(bb.qty_dec * status) as totalqty,
                                       sum(bb.totalmny_dec * status) as totalmny,
                                       bb.execdeptname_vchr as execdeptname_vchr
                                  from (select a.qty_dec,
                                               a.execdeptname_vchr,
                                               a.totalmny_dec,
                                               case b.status_int
                                                 when 1 then
                                                  1
                                                 when 3 then
                                                  1
                                                 when 0 then
                                                  -1
                                                 when 2 then
                                                  -1
                                               end as status
                                          from t_opr_outpatient_orderdic a,
                                               t_opr_outpatientrecipeinv b
                                         where a.execdeptid_chr in (" + sbDeptPa.ToString(0, sbDeptPa.Length - 1) + @")
                                           and a.outpatrecipeid_chr = b.outpatrecipeid_chr
                                           and a.orderdicid_chr = ?
 and a.hjalririaid_chr='" + strHjalririaID + @"' and b.hjalririaid_chr='"+ strHjalririaID+ @"'
                                           and b." + strSqlDate + @" between
                                               to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                               to_date(?, 'yyyy-MM-dd hh24:mi:ss')) bb
                                 group by bb.execdeptname_vchr)";
            }
            else
            {
                strSql = @"select rownum, execdeptname_vchr, totalqty, totalmny,'' as remark
                          from (select sum(bb.qty_dec * status) as totalqty,
                                       sum(bb.totalmny_dec * status) as totalmny,
                                       bb.execdeptname_vchr as execdeptname_vchr
                                  from (select a.qty_dec,
                                               a.execdeptname_vchr,
                                               a.totalmny_dec,
                                               case b.status_int
                                                 when 1 then
                                                  1
                                                 when 3 then
                                                  1
                                                 when 0 then
                                                  -1
                                                 when 2 then
                                                  -1
                                               end as status
                                          from t_opr_outpatient_orderdic a,
                                               t_opr_outpatientrecipeinv b
                                         where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                                           and a.orderdicid_chr = ?
 and b.hjalririaid_chr='" + strHjalririaID + @"' and a.hjalririaid_chr='"+strHjalririaID+ @"'
                                           and b." + strSqlDate + @" between
                                               to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                               to_date(?, 'yyyy-MM-dd hh24:mi:ss')) bb
                                 group by bb.execdeptname_vchr)";
            }
            IDataParameter[] parm = null;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Three placeholders in order: item id, begin, end. Both hjalriria conditions are
                // already in the text. The DateTime values are bound as ToString() text, which
                // to_date has to read with the 'yyyy-MM-dd hh24:mi:ss' pattern in the SQL.
                objHRPSvc.CreateDatabaseParameter(3, ref parm);
                parm[0].Value = p_strItemKey;
                parm[1].Value = p_dtBegin.ToString();
                parm[2].Value = p_dtEnd.ToString();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, parm);
                objHRPSvc.Dispose();
                //添加合计
                object totalarg1 = dtResult.Compute("Sum(totalqty)", "");
                object totalarg2 = dtResult.Compute("Sum(totalmny)", "");
                DataRow drTotal = dtResult.NewRow();
                drTotal["rownum"] = DBNull.Value;
                drTotal["execdeptname_vchr"] = "合  计";
                drTotal["totalqty"] = totalarg1;
                drTotal["totalmny"] = totalarg2;
                drTotal["remark"] = "";
                dtResult.Rows.Add(drTotal);
                dtResult.AcceptChanges();
            }
            catch (Exception ex)
            {
                clsLogText objError = new clsLogText();
                objError.LogError(ex);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDiagItemStatRpt(IPrincipal p_objPrincipal, string p_strItemID, int intDeptType, List<clsDepartmentVO> lstchoseDeptVo,
            int intDateType, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable dtResult, string p_strHjalririaID)
        {
            // Lists outpatient order lines of one order-dictionary item that have a charge in the
            // period, one row per line rather than grouped. Each row carries signed quantity, unit
            // price, doctor name and number, and department name. intDeptType 0 filters and names
            // by the charge's department, a.deptid_chr; any other value uses the order line's
            // executing department, d.execdeptid_chr.
            dtResult = new DataTable();
            long lngRes = -1;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngDiagItemStatRpt");
            if (lngRes < 0)
                return -1;
            string strSql = "";
            StringBuilder sbDeptPa = new StringBuilder();
            // The filter is built as a whole leading condition that ends in "and ", so the where
            // clause reads correctly with it and, for a null or empty list, without it. Ids X and
            // Y with intDeptType 0 give: a.deptid_chr in ('X','Y') and.
            if (lstchoseDeptVo != null && lstchoseDeptVo.Count > 0)
            {
                if (intDeptType == 0)
                    sbDeptPa.Append("a.deptid_chr in (");
                else
                    sbDeptPa.Append("d.execdeptid_chr in (");
                foreach (clsDepartmentVO objVo in lstchoseDeptVo)
                {
                    sbDeptPa.Append("'" + m_strEscapeSqlValue(objVo.strDeptID) + "',");
                }
                // Removes the comma after the last id before the closing parenthesis is added.
                sbDeptPa.Remove(sbDeptPa.Length - 1, 1);
                sbDeptPa.Append(") and ");
            }
            string strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);
            // Type 1 and 3 give a positive quantity and type 2 and 4 a negative one. Any other
            // type gives a null qty. The (+) on the employee and department joins keeps charges
            // that have no matching doctor or department. The hjalriria conditions on e and f also
            // carry (+) so that they do not turn those outer joins into inner joins.
            strSql = @"select case a.type_int
                                 when 1 then
                                  1
                                 when 2 then
                                  -1
                                 when 3 then
                                  1
                                 when 4 then
                                  -1
                               end * d.qty_dec as qty,      
                               d.pricemny_dec,
                               e.lastname_vchr,
                               e.empno_chr,
                               f.deptname_vchr
                          from t_opr_charge              a,
                               t_opr_reciperelation      c,
                               t_opr_outpatient_orderdic d,
                               t_bse_employee            e,
                               t_bse_deptdesc            f
                         where " + sbDeptPa.ToString() + @"a.chargeno_chr = c.chargeno_chr
                           and c.outpatrecipeid_chr = d.outpatrecipeid_chr
                           and a.doctorid_chr = e.empid_chr(+)
                           and " + (intDeptType == 0 ? "a.deptid_chr" : "d.execdeptid_chr") + @" = f.deptid_chr(+)
                           and d.orderdicid_chr = ?
 and a.hjalririaid_chr='" + strHjalririaID + @"' and c.hjalririaid_chr='"+strHjalririaID+ @"' and d.hjalririaid_chr='"+ strHjalririaID+ @"'
 and e.hjalririaid_chr(+)='"+strHjalririaID+ @"' and f.hjalririaid_chr(+)='"+ strHjalririaID+ @"'
                           and a." + (intDateType == 0 ? "operdate_dat" : "recdate_dat") + @" between
                               to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                               to_date(?, 'yyyy-MM-dd hh24:mi:ss')";
            IDataParameter[] parm = null;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Placeholders in order: item id, begin, end. Dates are bound as ToString() text,
                // as in the overload above.
                objHRPSvc.CreateDatabaseParameter(3, ref parm);
                parm[0].Value = p_strItemID;
                parm[1].Value = p_dtBegin.ToString();
                parm[2].Value = p_dtEnd.ToString();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, parm);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                clsLogText objError = new clsLogText();
                objError.LogError(ex);
            }
            return lngRes;
        }

        #region 按药品分类抽取病历

        /// <param name="p_strInitChar">药品分类首字符缩写</param>
        /// <param name="dtResult">返回药品分类数据集</param>
        [AutoComplete]
        public long m_lngGetPharmaTypeByInitChar(IPrincipal p_objPrincipal, string p_strInitChar, out DataTable dtResult, string p_strHjalririaID)
        {
            // Finds T_BSE_PHARMATYPE entries by typed text, with no deleted filter. Unlike the
            // order-dictionary lookup, dtResult stays null when the privilege check fails.
            dtResult = null;
            long lngRes = -1;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetPharmaTypeByInitChar");
            if (lngRes < 0)
                return -1;

            string strSql = @"select t.pharmaid_chr,
                                   t.pharmaname_vchr,
                                   t.assistcode_vchr,
                                   t.pycode_vchr,
                                   t.wbcode_vchr
                              from T_BSE_PHARMATYPE t
                             where (t.pharmaname_vchr like ?
                                or t.assistcode_vchr like ?
                                or t.pycode_vchr like ?
                                or t.wbcode_vchr like ?) and t.hjalririaid_chr=?";
            IDataParameter[] parm = null;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(5, ref parm);
                // Order: name, assistcode, pycode and wbcode patterns, then the hjalriria id. The
                // name matches the text anywhere as given, and the codes must start with it
                // uppercased; for ab that is %ab%, then AB% three times.
                parm[0].Value = "%" + p_strInitChar + "%";
                parm[1].Value = p_strInitChar.ToUpper() + "%";
                parm[2].Value = p_strInitChar.ToUpper() + "%";
                parm[3].Value = p_strInitChar.ToUpper() + "%";
                parm[4].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, parm);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                clsLogText objError = new clsLogText();
                objError.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 通过药品分类和诊断查询所有病历
        /// </summary>
        /// <param name="p_strMedCatID">药品分类ID</param>
        /// <param name="p_strDiag">诊断模糊匹配</param>
        /// <param name="p_dtBegin">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="dtbResult">返回数据集</param>
        [AutoComplete]
        public long m_lngGetDiagMedCatRpt(IPrincipal p_objPrincipal, string p_strMedCatID, string p_strDiag, DateTime p_dtBegin, DateTime p_dtEnd,
            out DataTable dtbResult, string p_strHjalririaID)
        {
            // Lists recipes in the period that hold a medicine of category p_strMedCatID and whose
            // case-history diagnosis contains p_strDiag. Each row gives doctor, card number,
            // patient name, recipe date and recipe id, ordered by doctor name. dtbResult stays
            // null when the privilege check fails.
            dtbResult = null;
            long lngRes = -1;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetDiagMedCatRpt");
            if (lngRes < 0)
                return -1;
            // Two recipe detail tables are searched through union all. Only the first branch is
            // distinct, so a recipe with several matching lines in the second table appears once
            // per line, and a recipe matching in both tables appears in both. A charge item
            // reaches a medicine only when itemsrctype_int is 1 and itemsrcid_vchr holds the
            // medicine id. Deleted items and medicines are left out, as are recipes whose
            // pstauts_int is -1 or 1. The outer query inner-joins card, patient and doctor, so a
            // recipe missing any of them is dropped, and a patient with several cards gives
            // several rows.
            string strSql = @"select cc.lastname_vchr doctorname_chr,
                                   aa.patientcardid_chr,
                                   bb.lastname_vchr patientname_chr,
                                   dd.recipeorgdate_dat,
                                   dd.outpatrecipeid_chr
                              from t_bse_patientcard aa,
                                   t_bse_patient bb,
                                   t_bse_employee cc,
                                   (select distinct a.outpatrecipeid_chr,
                                                    a.diagdr_chr,
                                                    a.patientid_chr,
                                                    a.recipeorgdate_dat
                                      from t_opr_outpatientrecipe      a,
                                           t_tmp_outpatientpwmrecipede b,
                                           t_bse_chargeitem            c,
                                           t_bse_medicine              d,
                                           t_opr_outpatientcasehis     e
                                     where d.pharmaid_chr = ?
                                       and c.deleted_int = 0
                                       and d.deleted_int = 0
                                       and c.itemsrcid_vchr = d.medicineid_chr
                                       and b.itemid_chr = c.itemid_chr
                                       and c.itemsrctype_int = 1
                                       and a.outpatrecipeid_chr = b.outpatrecipeid_chr
                                       and e.diag_vchr like ?
                                       and a.casehisid_chr=e.casehisid_chr
                                       and a.pstauts_int not in (-1,1)
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? and e.hjalririaid_chr=?
                                       and a.recipeorgdate_dat between
                                           to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                                    union all
                                    select a.outpatrecipeid_chr,
                                           a.diagdr_chr,
                                           a.patientid_chr,
                                           a.recipeorgdate_dat
                                      from t_opr_outpatientrecipe     a,
                                           t_tmp_outpatientcmrecipede b,
                                           t_bse_chargeitem           c,
                                           t_bse_medicine             d,
                                           t_opr_outpatientcasehis    e
                                     where d.pharmaid_chr = ?
                                       and c.itemsrcid_vchr = d.medicineid_chr
                                       and b.itemid_chr = c.itemid_chr
                                       and c.deleted_int = 0
                                       and d.deleted_int = 0
                                       and c.itemsrctype_int = 1
                                       and a.outpatrecipeid_chr = b.outpatrecipeid_chr
                                       and e.diag_vchr like ?
                                       and a.casehisid_chr=e.casehisid_chr
                                       and a.pstauts_int not in (-1,1)
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? and e.hjalririaid_chr=?
                                       and a.recipeorgdate_dat between
                                           to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-MM-dd hh24:mi:ss')) dd
                             where cc.empid_chr = dd.diagdr_chr
                               and aa.patientid_chr = dd.patientid_chr
                               and bb.patientid_chr = dd.patientid_chr
 and aa.hjalririaid_chr=? and bb.hjalririaid_chr=? and cc.hjalririaid_chr=?
                             order by doctorname_chr";
            IDataParameter[] parm = null;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // There are 21 parameters in placeholder order. Each branch takes the category,
                // the diagnosis pattern, five hjalriria ids, then begin and end. The outer query
                // takes three more hjalriria ids.
                objHRPSvc.CreateDatabaseParameter(21, ref parm);
                parm[0].Value = p_strMedCatID;
                parm[1].Value = "%" + p_strDiag + "%";
                parm[2].Value = p_strHjalririaID;
                parm[3].Value = p_strHjalririaID;
                parm[4].Value = p_strHjalririaID;
                parm[5].Value = p_strHjalririaID;
                parm[6].Value = p_strHjalririaID;
                // Begin is cut to 00:00:00 and end set to 23:59:59, so the range covers whole
                // days, and a begin and end on the same day cover that whole day. These explicit
                // formats match the to_date pattern in the SQL.
                parm[7].Value = p_dtBegin.ToString("yyyy-MM-dd 00:00:00");
                parm[8].Value = p_dtEnd.ToString("yyyy-MM-dd 23:59:59");
                // The second branch repeats the first's sequence, so indexes 9 to 17 mirror 0 to
                // 8.
                parm[9].Value = p_strMedCatID;
                parm[10].Value = "%" + p_strDiag + "%";
                parm[11].Value = p_strHjalririaID;
                parm[12].Value = p_strHjalririaID;
                parm[13].Value = p_strHjalririaID;
                parm[14].Value = p_strHjalririaID;
                parm[15].Value = p_strHjalririaID;
                parm[16].Value = p_dtBegin.ToString("yyyy-MM-dd 00:00:00");
                parm[17].Value = p_dtEnd.ToString("yyyy-MM-dd 23:59:59");
                parm[18].Value = p_strHjalririaID;
                parm[19].Value = p_strHjalririaID;
                parm[20].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, parm);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                clsLogText objError = new clsLogText();
                objError.LogError(ex);
            }
            return lngRes;
        }

        #endregion
    }
}
