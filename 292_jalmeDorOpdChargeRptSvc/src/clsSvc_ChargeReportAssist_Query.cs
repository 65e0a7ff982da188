/*
 * Runs read-only lookup queries, each filtered by a hjalriria id: cashiers taken from patient
 * registrations, employees, the departments an employee is assigned to, order-dictionary entries
 * and charge items. Each public method creates its own clsHRPTableService, binds values to the "?"
 * markers by position, fills its out results and disposes the service in finally. The
 * department-tree methods read every active department once. They then pass root rows to a
 * recursive walker, which shares one Hashtable across all roots so that a department reached twice
 * is listed once. m_lngGetAllDeptByEmpid calls m_lngGetDepartmentList to find its roots.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Collections;
using System.Collections.Generic;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    #region clsSvc_ChargeReportAssist_Query
    /// <summary>
    /// clsSvc_ChargeReportAssist_Query。(报表辅助类)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_ChargeReportAssist_Query : clsMiddleTierBase
    {
        #region 【收费处人员统计】

        /// <summary>
        /// 查询收费/核价人员列表
        /// </summary>
        /// <param name="dtCheckMan">收费/核价人员列表</param>
        [AutoComplete]
        public long m_lngGetCheckMan(string p_strHjalririaID, out DataTable dtCheckMan)
        {
            // Every method here catches and logs its own exceptions, so with AutoComplete a call
            // always ends normally under COM+. A failure shows only through the returned value.
            // The class is pooled, so each call keeps its state in locals. Cashiers are the
            // distinct non-null balanceemp_chr values on this hjalriria's registrations, paired
            // with the employee's name.
            long lngRes = 0;
            dtCheckMan = new DataTable();
            // Both tables are filtered by the same id, so a cashier is listed only when the
            // matching employee row also belongs to this hjalriria.
            string strSql = @"select distinct a.balanceemp_chr,b.lastname_vchr from t_opr_patientregister a,t_bse_employee b where a.balanceemp_chr=b.empid_chr and a.balanceemp_chr is not null
and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?";

            clsHRPTableService tbService = null;
            try
            {
                tbService = new clsHRPTableService();
                IDataParameter[] parm = null;
                // The "?" markers bind by position: parm[0] is the registration hjalriria and
                // parm[1] the employee hjalriria, in the order they appear in the SQL.
                tbService.CreateDatabaseParameter(2, out parm);
                parm[0].Value = p_strHjalririaID;
                parm[1].Value = p_strHjalririaID;
                // lngRes holds the service's result. If an exception is thrown before the call
                // returns, the method returns 0.
                lngRes = tbService.lngGetDataTableWithParameters(strSql, ref dtCheckMan, parm);
            }
            catch (Exception err)
            {

                string strErr = err.Message;
                clsLogText log = new clsLogText();
                bool blnRes = log.LogError(err);


            }
            finally
            {
                if (tbService != null)
                {
                    tbService.Dispose();
                    tbService = null;
                }
            }

            return lngRes;
        }
        #endregion
        #region 查询所有员工
        /// <summary>
        /// 查询所有员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpName(string p_strEmpNo, string p_strHjalririaID,out string p_strEmpId, out string p_strEmpName)
        {
            // Looks up one employee by staff number within the hjalriria. Both out values stay
            // empty when nothing matches or the query fails. If several rows share the number,
            // only the first is used.
            long result = 0;
            p_strEmpId = string.Empty;
            p_strEmpName = string.Empty;
            clsHRPTableService tbService = null;
            try
            {
                string strSql = "select t.empid_chr,t.lastname_vchr from t_bse_employee t where t.empno_chr= ? and t.hjalririaid_chr = ?";

                tbService = new clsHRPTableService();
                IDataParameter[] parm = null;
                tbService.CreateDatabaseParameter(2, out parm);
                parm[0].Value = p_strEmpNo;
                parm[1].Value = p_strHjalririaID;
                DataTable dt = null;

                result = tbService.lngGetDataTableWithParameters(strSql, ref dt, parm);

                // The code treats only a positive result as success. When no row matches, both
                // outs keep the empty strings set above, but the service's result is still
                // returned unchanged.
                if (result > 0 && dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    p_strEmpId = dr["empid_chr"].ToString().Trim();
                    p_strEmpName = dr["lastname_vchr"].ToString().Trim();

                    dt.Dispose();
                    dt = null;
                }
            }
            catch (Exception err)
            {
                string strErr = err.Message;
                clsLogText log = new clsLogText();
                bool blnRes = log.LogError(err);

                log = null;
            }
            finally
            {
                tbService.Dispose();
                tbService = null;
            }

            return result;
        }

        #endregion

        #region 查询员工有权限的科室列表
        /// <summary>
        /// 查询员工有权限的科室列表
        /// </summary>
        [AutoComplete]
        public long m_lngGetDepartmentList(string p_strHjalririaId,string p_strEmpID, out DataTable p_dtbDept)
        {
            long lngRes = 0;
            p_dtbDept = new DataTable();
            string strAdd = string.Empty;

            List<string> strPara = new List<string>();
            strPara.Add(p_strHjalririaId);
            strPara.Add(p_strHjalririaId);
            // The id is bound as is, so it matches only an empid_chr equal to it. For
            // example, "12" matches "12" but neither "012" nor "1203".
            strPara.Add(p_strEmpID);

            // Only assignments whose end_dat is null are joined, and rows come back ordered by
            // code_vchr. If an employee has two such assignments to the same department, that
            // department appears twice, because there is no distinct.
            string strSql = @"select b.deptid_chr, b.deptname_vchr, b.code_vchr, b.parentid, b.attributeid, b.inpatientoroutpatient_int
  from t_bse_deptemp a, t_bse_deptdesc b
 where a.deptid_chr = b.deptid_chr
   and a.end_dat is null
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
   and a.empid_chr = ?
    {0}
 --group by b.deptid_chr, b.deptname_vchr, b.code_vchr, b.parentid
 order by code_vchr ";
            // The {0} slot gets one more hjalriria condition only when the id is non-empty. Its
            // value is appended after the employee value because markers bind by position. For
            // example, hjalriria "H1" and employee "7" give the parameters H1, H1, 7, H1.
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                strAdd += " and b.hjalririaid_chr = ? ";
                strPara.Add(p_strHjalririaId);
            }
            // string.Format fills {0} with either the extra condition or an empty string. The SQL
            // holds no other braces, so the rest of the text is left as written.
            strSql = string.Format(strSql, strAdd);

            clsHRPTableService tbService = new clsHRPTableService();
            try
            {
                IDataParameter[] parm = null;
                int lngCount = strPara.Count;
                // The parameter count follows strPara, so it is 3 when the hjalriria id is empty
                // and 4 otherwise, which is always the number of markers in the formatted SQL.
                tbService.CreateDatabaseParameter(lngCount, out parm);

                for (int i = 0; i < lngCount; i++)
                {
                    parm[i].Value = strPara[i];
                }
                lngRes = tbService.lngGetDataTableWithParameters(strSql, ref p_dtbDept, parm);
            }
            catch (Exception err)
            {
                string strErr = err.Message;
                clsLogText log = new clsLogText();
                bool blnRes = log.LogError(err);
            }
            finally
            {
                if (tbService != null)
                {
                    tbService.Dispose();
                    tbService = null;
                }
            }

            return lngRes;
        }
        #endregion

        #region 查询医院所有部分 递归检索所有层级 并且行程列表格式 树桩结构 获取所有权限科室
        /// <summary>
        /// 递归查询 医院所有部分 递归检索所有层级 并且行程列表格式 树桩结构 获取所有权限科室
        /// </summary>
        /// <param name="strEmpid">员工编号</param>
        /// <param name="p_lstAllDept">所有科室链表结构</param>
        [AutoComplete]
        public long m_lngGetAllDeptByEmpid(string p_strHjalririaId, string strEmpid, string[] arrDept, string p_strHjalririaID, out List<clsDepartmentVO> p_lstAllDept)
        {
            // Builds a flat list in tree order, depth first: each root is followed by all its
            // active descendants. When arrDept is null, the roots are the employee's permitted
            // departments. Otherwise the single root is department arrDept[0], named arrDept[1].
            // The department table is read with p_strHjalririaID and the permission list with
            // p_strHjalririaId.
            long lngRes = 0;
            p_lstAllDept = new List<clsDepartmentVO>();
            string strSql = @"select a.deptid_chr, a.deptname_vchr, a.parentid, attributeid, a.inpatientoroutpatient_int
                                  from t_bse_deptdesc a
                                 where a.status_int = 1 and a.hjalririaid_chr = ?
                                 order by a.code_vchr";
            clsHRPTableService tbService = new clsHRPTableService();
            try
            {
                DataTable dtSource = null;
                IDataParameter[] parm = null;
                tbService.CreateDatabaseParameter(1, out parm);
                parm[0].Value = p_strHjalririaID;
                // dtSource holds every active department (status_int = 1) of the hjalriria, and
                // children are looked up only among these.
                lngRes = tbService.lngGetDataTableWithParameters(strSql, ref dtSource, parm);//所有科室 包括不需要等
                tbService.Dispose();

                if (arrDept == null)
                {
                    DataTable dtDept = null;
                    // lngRes is overwritten with the permission query's result, so in this branch
                    // the method returns that value and not the value of the source query.
                    lngRes = m_lngGetDepartmentList(p_strHjalririaId, strEmpid, out dtDept);
                    //查询 权限科室 转成行程链表格式数据库

                    //行程结构
                    if (lngRes > 0 && dtSource != null && dtDept != null)
                    {
                        DataRow drreal = null;
                        Hashtable has = new Hashtable();
                        for (int i = 0; i < dtDept.Rows.Count; i++)
                        {
                            drreal = dtDept.Rows[i];
                            m_mthGetAllDeptRetrieve(drreal, dtSource, ref has, ref p_lstAllDept);
                        }
                    }
                }
                else
                {
                    //树桩结构
                    if (dtSource != null)
                    {
                        DataRow drreal = null;
                        Hashtable has = new Hashtable();

                        // The root row uses dtSource's schema but is never added to the table. Its
                        // id and name come from the caller. parentid, attributeid and the
                        // inpatient flag are copied only when the id exists in dtSource. Otherwise
                        // they stay DBNull, and the walker turns them into empty strings and 0.
                        drreal = dtSource.NewRow();
                        drreal["deptid_chr"] = arrDept[0];
                        drreal["deptname_vchr"] = arrDept[1];
                        DataRow[] drs = dtSource.Select(" deptid_chr = '" + arrDept[0] + "'");
                        if (drs.Length > 0)
                        {
                            drreal["parentid"] = drs[0]["parentid"].ToString().Trim();
                            drreal["attributeid"] = drs[0]["attributeid"].ToString().Trim();
                            drreal["inpatientoroutpatient_int"] = drs[0]["inpatientoroutpatient_int"];
                        }

                        m_mthGetAllDeptRetrieve(drreal, dtSource, ref has, ref p_lstAllDept);

                    }
                }
            }
            catch (Exception err)
            {
                clsLogText log = new clsLogText();
                log.LogError(err);
            }
            finally
            {
                if (tbService != null)
                {
                    tbService.Dispose();
                    tbService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 所有科室数组链表
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDeptDeptArray(string[] arrDept, string p_strHjalririaID, out List<clsDepartmentVO> p_lstAllDept)
        {
            // Builds the same depth-first list as m_lngGetAllDeptByEmpid, with one root for each
            // id in arrDept, taken in array order. Names are read from the active-department table
            // instead of being supplied by the caller. lngRes is the source query's result only;
            // the walk does not change it.
            long lngRes = 0;
            p_lstAllDept = new List<clsDepartmentVO>();
            string strSql = @"select a.deptid_chr, a.deptname_vchr, a.parentid, a.attributeid, a.inpatientoroutpatient_int
                                  from t_bse_deptdesc a
                                 where a.status_int = 1 and a.hjalririaid_chr = ?
                                 order by a.code_vchr";
            clsHRPTableService tbService = new clsHRPTableService();
            try
            {
                DataTable dtSource = null;
                IDataParameter[] parm = null;
                tbService.CreateDatabaseParameter(1, out parm);
                parm[0].Value = p_strHjalririaID;
                lngRes = tbService.lngGetDataTableWithParameters(strSql, ref dtSource, parm);//所有科室 包括不需要等

                //行程结构
                if (dtSource != null)
                {
                    DataRow drreal = null;
                    Hashtable has = new Hashtable();

                    DataRow[] drs = null;
                    // A null arrDept throws here. The exception is logged, and the method returns
                    // the source query's result with an empty list.
                    for (int i = 0; i < arrDept.Length; i++)
                    {
                        // An id that is not in dtSource still becomes a root with an empty name,
                        // parentid and attributeid. The walker then lists any active departments
                        // whose parentid equals that id.
                        drreal = dtSource.NewRow();
                        drreal["deptid_chr"] = arrDept[i];
                        drs = dtSource.Select(" deptid_chr = '" + arrDept[i] + "'");
                        if (drs.Length > 0)
                        {
                            drreal["deptname_vchr"] = drs[0]["deptname_vchr"].ToString().Trim();
                            drreal["parentid"] = drs[0]["parentid"].ToString().Trim();
                            drreal["attributeid"] = drs[0]["attributeid"].ToString().Trim();
                            drreal["inpatientoroutpatient_int"] = drs[0]["inpatientoroutpatient_int"];
                        }

                        m_mthGetAllDeptRetrieve(drreal, dtSource, ref has, ref p_lstAllDept);
                    }

                }

            }

            catch (Exception err)
            {
                clsLogText log = new clsLogText();
                log.LogError(err);
            }

            finally
            {
                if (tbService != null)
                {
                    tbService.Dispose();
                    tbService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 循环科室的查询 方便链表
        /// </summary>
        /// <param name="drRow">科室行</param>
        /// <param name="dtSource">科室总表</param>
        /// <param name="has">临时存储0</param>
        /// <param name="lstDept">目的</param>
        [AutoComplete]
        private void m_mthGetAllDeptRetrieve(DataRow drRow, DataTable dtSource, ref Hashtable has, ref List<clsDepartmentVO> lstDept)
        {
            // Turns drRow into a clsDepartmentVO and adds it only if its id is not yet a key in
            // has, which maps each listed id to its name. The search for children runs even for a
            // department already listed, so a subtree reached from two roots is walked twice but
            // listed once.
            clsDepartmentVO deptvo = new clsDepartmentVO();
            deptvo.strDeptID = drRow["deptid_chr"].ToString();
            deptvo.strDeptName = drRow["deptname_vchr"].ToString();
            deptvo.strPARENTID = drRow["parentid"].ToString();
            deptvo.strATTRIBUTEID = drRow["attributeid"].ToString();
            // A DBNull or non-numeric flag gives 0, because TryParse sets its out value to 0 when
            // it fails.
            int.TryParse(drRow["inpatientoroutpatient_int"].ToString().Trim(), out deptvo.intInPatientOrOutPatient);
            if (!has.ContainsKey(deptvo.strDeptID))
            {
                lstDept.Add(deptvo);
                has.Add(deptvo.strDeptID, deptvo.strDeptName);
            }

            // Children are the dtSource rows whose parentid equals this id. Each child is walked
            // completely before its next sibling. For example, with A the parent of B and B the
            // parent of C, walking A yields A, B, C.
            DataRow[] drs = dtSource.Select(@"parentid = '" + drRow["deptid_chr"].ToString() + "'");//要递推科室
            foreach (DataRow dr in drs)
            {
                m_mthGetAllDeptRetrieve(dr, dtSource, ref has, ref lstDept);
            }
        }
        #endregion


        #region 【门诊费用日结】项目


        /// <summary>
        /// 查询医嘱里面的项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderdic(string p_strHjalririaID, out DataTable dtResult)
        {
            dtResult = new DataTable();
            // Starting at -1 means an exception thrown before the query returns gives -1, while
            // dtResult is still the empty table created above.
            long lngRes = -1;
            // The aliases itemid, itemname, itemcode, wbcode and pycode are the same five column
            // names that both m_lngGetItemsByInitChar overloads return.
            string strSql = @"select t.orderdicid_chr itemid,t.name_chr itemname, t.usercode_chr itemcode, t.wbcode_chr wbcode, t.pycode_chr pycode
                              from t_bse_bih_orderdic t where t.hjalririaid_chr = ?";

            clsHRPTableService HRP = null;
            try
            {
                HRP = new clsHRPTableService();
                IDataParameter[] parm = null;
                HRP.CreateDatabaseParameter(1, out parm);
                parm[0].Value = p_strHjalririaID;
                lngRes = HRP.lngGetDataTableWithParameters(strSql, ref dtResult, parm);


            }
            catch (Exception err)
            {
                clsLogText log = new clsLogText();
                log.LogError(err);


            }
            finally
            {
                if(HRP!=null)
                {
                    HRP.Dispose();
                    HRP = null;
                }
            }

            return lngRes;
        }

        #endregion



        #region 增加（根据不同的初始字母查询不同的项目,把患者的项目都查询出来）
        /// <summary>
        /// 根据不同的初始字母查询不同的项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemsByInitChar(string p_strHjalririaID, out DataTable dtbResult)
        {
            // Returns the hjalriria's charge items whose category is not A, B or C. The result
            // table stays null if the query throws.
            long lngRes = 0;
            dtbResult = null;

            string strSql = @"select t.itemcode_vchr as itemcode,
                                   t.itemname_vchr as itemname,
                                   t.itempycode_chr as pycode,
                                   t.itemwbcode_chr as wbcode,
                                   t.itemid_chr as itemid
                              from t_bse_chargeitem t, t_bse_chargeitemcat b
                             where t.itemcatid_chr = b.itemcatid_chr
                               and b.itemcatid_chr not in ('A', 'B', 'C') and t.hjalririaid_chr = ? and b.hjalririaid_chr = ?";

            clsHRPTableService HRP = new clsHRPTableService();
            try
            {
                IDataParameter[] parm = null;
                HRP.CreateDatabaseParameter(2, out parm);
                parm[0].Value = p_strHjalririaID;
                parm[1].Value = p_strHjalririaID;
                lngRes = HRP.lngGetDataTableWithParameters(strSql, ref dtbResult, parm);

            }
            catch (Exception err)
            {
                clsLogText log = new clsLogText();
                log.LogError(err);

            }
            finally
            {
                if(HRP!=null)
                {
                    HRP.Dispose();
                    HRP = null;
                }
            }

            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetItemsByInitChar(string strNotIn, string p_strHjalririaID, out DataTable dtbResult)
        {
            // Runs the same query as the overload above, but takes the excluded category ids from
            // strNotIn, a comma-separated list whose entries may be single-quoted. A null strNotIn
            // throws inside the try, so the error is logged, the method returns 0 and dtbResult
            // stays null.
            long lngRes = 0;
            dtbResult = null;

            string strSql = @"select t.itemcode_vchr as itemcode,
                                   t.itemname_vchr as itemname,
                                   t.itempycode_chr as pycode,
                                   t.itemwbcode_chr as wbcode,
                                   t.itemid_chr as itemid
                              from t_bse_chargeitem t, t_bse_chargeitemcat b
                             where t.itemcatid_chr = b.itemcatid_chr
                               and t.hjalririaid_chr = ? and b.hjalririaid_chr = ?
                               and b.itemcatid_chr not in ({0})";

            clsHRPTableService HRP = new clsHRPTableService();
            try
            {
                List<string> lstNotIn = new List<string>();
                foreach (string strItem in strNotIn.Split(','))
                {
                    // Each entry is trimmed first. Then outer single quotes are removed and
                    // doubled quotes inside are undoubled; for example "'A', B ,'O''K'" gives A, B
                    // and O'K. Splitting happens before unquoting, so a comma inside quotes still
                    // splits the entry. An empty strNotIn gives one empty entry.
                    string strValue = strItem.Trim();
                    if (strValue.Length >= 2 && strValue.StartsWith("'") && strValue.EndsWith("'"))
                    {
                        strValue = strValue.Substring(1, strValue.Length - 2).Replace("''", "'");
                    }
                    lstNotIn.Add(strValue);
                }

                string[] arrPlaceholder = new string[lstNotIn.Count];
                for (int i = 0; i < lstNotIn.Count; i++)
                {
                    arrPlaceholder[i] = "?";
                }
                // One marker is written per entry; for example, three entries give "not in
                // (?,?,?)". The hjalriria values take parm[0] and parm[1] because their markers
                // come earlier in the SQL.
                strSql = string.Format(strSql, string.Join(",", arrPlaceholder));

                IDataParameter[] parm = null;
                // The parameter count is the two hjalriria values plus one per entry, which
                // matches the markers in the formatted SQL.
                HRP.CreateDatabaseParameter(2 + lstNotIn.Count, out parm);
                parm[0].Value = p_strHjalririaID;
                parm[1].Value = p_strHjalririaID;
                for (int i = 0; i < lstNotIn.Count; i++)
                {
                    parm[2 + i].Value = lstNotIn[i];
                }
                lngRes = HRP.lngGetDataTableWithParameters(strSql, ref dtbResult, parm);

            }
            catch (Exception err)
            {
                clsLogText log = new clsLogText();
                log.LogError(err);

            }
            finally
            {
                if(HRP!=null)
                {
                    HRP.Dispose();
                    HRP = null;
                }
            }

            return lngRes;
        }
        #endregion
        #region 查询员工
        [AutoComplete]
        public long m_lngGetEmployee(string p_strEmpId, string p_strHjalririaID, out DataTable dt)
        {
            // With no employee id, lists every employee of the hjalriria. Otherwise lists, once
            // each, the employees who share at least one department with that employee, the
            // employee included. Both lists are ordered by empno_chr.
            long result = 0;
            dt = null;
            string strSql = "";

            clsHRPTableService tbService = null;
            try
            {
                tbService = new clsHRPTableService();
                if (string.IsNullOrEmpty(p_strEmpId))
                {
                    // status_int is selected but not filtered on, so employees of every status are
                    // listed.
                    strSql = "select a.empid_chr, a.empno_chr, a.lastname_vchr, a.status_int from t_bse_employee a where a.hjalririaid_chr = ? order by a.empno_chr";
                    IDataParameter[] parm = null;
                    tbService.CreateDatabaseParameter(1, out parm);
                    parm[0].Value = p_strHjalririaID;
                    result = tbService.lngGetDataTableWithParameters(strSql, ref dt, parm);
                }
                else
                {
                    // The exists test keeps an assignment row b when the given employee also has a
                    // t_bse_deptemp row for b's department. distinct then reduces an employee
                    // found through several shared departments to one row.
                    strSql = @"select distinct a.empid_chr, a.empno_chr, a.lastname_vchr, a.status_int
  from t_bse_employee a, t_bse_deptemp b
 where b.empid_chr = a.empid_chr
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
   and exists (select 1
          from t_bse_deptemp a1
         where a1.deptid_chr = b.deptid_chr
           and a1.empid_chr = ? )
 order by a.empno_chr";

                    IDataParameter[] parms = null;
                    // Markers bind in SQL order: the employee table's hjalriria, the assignment
                    // table's hjalriria, and last the employee id inside the exists subquery.
                    tbService.CreateDatabaseParameter(3, out parms);
                    parms[0].Value = p_strHjalririaID;
                    parms[1].Value = p_strHjalririaID;
                    parms[2].Value = p_strEmpId;

                    result = tbService.lngGetDataTableWithParameters(strSql, ref dt,parms);
                }


            }
            catch (Exception err)
            {
                string strErr = err.Message;
                clsLogText log = new clsLogText();
                bool blnRes = log.LogError(err);


            }
            finally
            {
                if (tbService != null)
                {
                    tbService.Dispose();
                    tbService = null;
                }
            }

            return result;

        }
        #endregion

    }
    #endregion
}
