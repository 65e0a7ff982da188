/*
 * Reads department-grouping data for one hjalriria: the active departments as a raw DataTable, the
 * department groups of a given type, and the departments mapped into one group as value objects.
 * Each method builds its own SQL. The hjalriria ID is always inlined as a quoted literal, and any
 * other filter is a positional ? parameter. Each call creates its own clsHRPTableService and
 * disposes it in finally, so no connection or state is shared between calls. Exceptions are logged
 * and never rethrown, so the long that comes back is whatever the service call returned, or 0 if
 * it threw first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// Pooled as a COM+ serviced component. With TransactionOption.Supported, these reads join a
    /// caller's transaction when there is one and run without one otherwise.
    /// </summary>
    [System.EnterpriseServices.ObjectPooling(true)]
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Supported)]
    public class clsSvc_DeptMapping_Query : clsMiddleTierBase
    {

        /// <summary>
        /// No parameter binding happens here: the whole query is one literal string handed to
        /// DoGetDataTable. p_dtbResult starts as null and is set only through that call, so a
        /// caller must allow for null when the call throws.
        /// </summary>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngGetDeptList(string p_strHjalririaID, out DataTable p_dtbResult)
        {

            long lngres = 0;
            p_dtbResult = null;
            // Only departments with status_int = 1 are listed, sorted by code_vchr. The hjalriria
            // ID is inlined with null made empty and quotes doubled.
            string strSql = @"select a.deptid_chr,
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
 where a.status_int = 1 and a.hjalririaid_chr = '"+(p_strHjalririaID ?? "").Replace("'", "''")+@"'
 order by a.code_vchr"; 
            // A new table service is made for each call and disposed in finally, whether the query
            // succeeds or throws.
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                lngres = objHRPTable.DoGetDataTable(strSql, ref p_dtbResult);
               
            }
            catch (Exception objEx)
            {
                // The error is logged and swallowed. lngres keeps its value of 0, since
                // DoGetDataTable is the only statement in the try that assigns it.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
           
            return lngres;
        }

        /// <summary>
        /// 功能:对应病区汇总清单类型科室全称
        /// 创建时间:2007-01-18
        /// </summary>
        /// <param name="p_lstDeptGroupType">科室类型</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngGetDeptGroup(string p_strType,string p_strHjalririaID, out List<clsDeptGroupVO> p_lstDeptGroup)
        {
            long lngRes = 0;
            // The list is created before the query, so callers always receive a list, never null,
            // even when the query fails or returns nothing.
            p_lstDeptGroup = new List<clsDeptGroupVO>();
            string strSql = @"select groupid_chr, groupname_chr, pagecount_int, grouptype_int
                                  from t_aid_deptgroup
                                 where grouptype_int = ? and hjalririaid_chr = '" + (p_strHjalririaID ?? "").Replace("'", "''") + @"'
                                 order by groupid_chr";
            clsHRPTableService objLogin = new clsHRPTableService();

            try
            {
                IDataParameter[] objHRPParameter = null;
                // The only parameter binds grouptype_int. The hjalriria ID is inlined as a literal.
                objLogin.CreateDatabaseParameter(1, out objHRPParameter);
                objHRPParameter[0].Value = p_strType;
                DataTable dtbResult = null;
                lngRes = objLogin.lngGetDataTableWithParameters(strSql, ref dtbResult, objHRPParameter);

                // Rows are read only when the service returned a positive value and a table.
                // Otherwise the list stays empty and the service's value is returned unchanged.
                if (lngRes > 0 && dtbResult != null)
                {
                    clsDeptGroupVO objDeptgroup = null;
                    
                    foreach (DataRow dtrow in dtbResult.Rows)
                    {
                        objDeptgroup = new clsDeptGroupVO();
                        objDeptgroup.m_strDeptGroupCode = dtrow["groupid_chr"].ToString();
                        objDeptgroup.m_strDeptGroupName = dtrow["groupname_chr"].ToString();
                        objDeptgroup.m_strPageCount = dtrow["pagecount_int"].ToString();
                        // An empty grouptype_int, which is also what DBNull prints through
                        // ToString, becomes 0. Any other text goes through int.Parse, so "3" gives
                        // 3. A non-integer value throws into the catch below, and the groups read
                        // before it stay in the list.
                        objDeptgroup.m_intGroupType = dtrow["grouptype_int"].ToString() == "" ? 0 : int.Parse(dtrow["grouptype_int"].ToString());

                        p_lstDeptGroup.Add(objDeptgroup);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                if (objLogin != null)
                {
                    objLogin.Dispose();
                    objLogin = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 功能:单击上面的分类，出现对应的科室
        /// 创建时间:2007-01-18
        /// </summary>
        /// <param name="p_strGroupID">科室分类代号</param>
        /// <param name="p_lstDept">科室</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngGetDeptGroupEntry(string p_strGroupID,string p_strHjalririaID, out List<clsDepartmentVO> p_lstDept)
        {
            long lngRes = 0;
            p_lstDept = new List<clsDepartmentVO>();
            // p_strGroupID must not be null, since Trim runs before any try block. A blank or
            // all-space ID skips the query and returns 0 with an empty list.
            if (p_strGroupID.Trim() != string.Empty)
            {
                // The hjalriria condition for departments sits in the join, not the WHERE clause.
                // This keeps mapping rows that have no matching department, which come back with
                // an empty name and code.
                string strSql = @"select a.groupid_chr, a.deptid_chr, b.deptname_vchr, b.code_vchr
  from t_aid_deptmapping a left join t_bse_deptdesc b on a.deptid_chr = b.deptid_chr and b.hjalririaid_chr = '"+(p_strHjalririaID ?? "").Replace("'", "''")+@"'
 where a.hjalririaid_chr = '"+(p_strHjalririaID ?? "").Replace("'", "''")+@"'
   and a.groupid_chr = ?";
                clsHRPTableService objLogin = new clsHRPTableService();

                try
                {
                    IDataParameter[] objHRPParameter = null;
                    // Only the group ID is a parameter. The hjalriria ID appears twice as an
                    // inlined literal.
                    objLogin.CreateDatabaseParameter(1, out objHRPParameter);
                    objHRPParameter[0].Value = p_strGroupID;
                    DataTable dtbResult = null;
                    lngRes = objLogin.lngGetDataTableWithParameters(strSql, ref dtbResult, objHRPParameter);

                    if (lngRes > 0 && dtbResult != null)
                    {
                        clsDepartmentVO objDept = null;
                        foreach (DataRow dtrow in dtbResult.Rows)
                        {
                            objDept = new clsDepartmentVO();

                            // strShortNo is filled from code_vchr, not from a short-number column.
                            // Code and name are trimmed of padding, while deptid_chr is kept as
                            // stored.
                            objDept.strShortNo = dtrow["code_vchr"].ToString().Trim();
                            objDept.strDeptName = dtrow["deptname_vchr"].ToString().Trim();
                            objDept.strDeptID = dtrow["deptid_chr"].ToString();

                            p_lstDept.Add(objDept);
                        }
                    }
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(ex);
                }
                finally
                {
                    if (objLogin != null)
                    {
                        objLogin.Dispose();
                        objLogin = null;
                    }
                }
            }
            return lngRes;
        }
    }
}
