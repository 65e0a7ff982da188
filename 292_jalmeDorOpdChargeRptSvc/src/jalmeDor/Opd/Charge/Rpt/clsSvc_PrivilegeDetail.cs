/*
 * Runs three lookups, each filtered by a hjalriria id: patient pay types; departments whose
 * attributeid is '0000002' or '0000003', optionally limited to one employee's assignments; and
 * departments linked to a given set of nurse units. Each method creates a clsHRPTableService,
 * binds values to the "?" markers in the order they appear in the SQL, logs any exception instead
 * of rethrowing it, and disposes the service in finally.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Collections.Generic;
using System.Text;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
namespace jalmeDor.Opd.Charge.Rpt
{
    /// <summary>
    /// clsSvc_PrivilegeDetail。
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_PrivilegeDetail : clsMiddleTierBase
    {
        #region 查询支付类型
        [AutoComplete]
        public long m_lngGetPayType(string p_strHjalririaID,out DataTable dtPayType)
        {
            // Returns every pay type id and name of the hjalriria. If an exception is thrown
            // before the query returns, the method returns 0 and dtPayType stays the empty table
            // created below.
            long result =0;
            dtPayType = new DataTable();


            string strSql = "select paytypeid_chr,paytypename_vchr from t_bse_patientpaytype where hjalririaid_chr = ?";

            clsHRPTableService HRP = null;
            try
            {
                HRP = new clsHRPTableService();
                IDataParameter[] parm = null;
                HRP.CreateDatabaseParameter(1, out parm);
                parm[0].Value = p_strHjalririaID;
                result = HRP.lngGetDataTableWithParameters(strSql, ref dtPayType, parm);

            }
            catch (Exception err)
            {
                string strErr = err.Message;
                clsLogText log = new clsLogText();
                bool blnRes = log.LogError(err);

            }
            finally
            {
                if (HRP != null)
                {
                    HRP.Dispose();
                    HRP = null;
                }
            }

            return result;
        }
        #endregion


        #region 查询员工所有科室信息
        /// <summary>
        /// 查询员工所有科室信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpAllDeptInfo(string p_strEmpID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Starting at -1 means a failure before a query returns gives -1. p_dtbResult stays
            // null only if the exception is thrown before the empty table is created inside the
            // try.
            long lngRes = -1;
            p_dtbResult = null;
            clsHRPTableService HRP = new clsHRPTableService();

            try
            {
                p_dtbResult = new DataTable();
                string strSql = "";

                // An empty employee id lists all such departments of the hjalriria. Otherwise only
                // departments the employee has t_bse_deptemp rows for are listed. There is no
                // distinct, so a department appears once per matching assignment.
                if (string.IsNullOrEmpty(p_strEmpID))
                {

                    // decode sets isarea to 1 for rows whose attributeid is '0000003' and to 0
                    // otherwise. Only '0000002' and '0000003' pass the where clause, so 0 always
                    // means '0000002'.
                    strSql = @"select t.deptid_chr,
       t.deptname_vchr,
       t.pycode_chr,
       decode(t.attributeid, '0000003', 1, 0) as isarea
  from t_bse_deptdesc t
 where (t.attributeid = '0000002' or t.attributeid = '0000003') and hjalririaid_chr = ?";
                    IDataParameter[] parmHjalriria;
                    HRP.CreateDatabaseParameter(1, out parmHjalriria);

                    parmHjalriria[0].Value = p_strHjalririaID;

                    lngRes = HRP.lngGetDataTableWithParameters(strSql, ref p_dtbResult, parmHjalriria);
                }
                else
                {
                    strSql = @"select t.deptid_chr,
                       t.deptname_vchr,
                       t.pycode_chr,
                       decode(t.attributeid, '0000003', 1, 0) as isarea
                  from t_bse_deptdesc t, t_bse_deptemp a
                 where t.deptid_chr = a.deptid_chr
                   and (t.attributeid = '0000002' or t.attributeid = '0000003')
                   and a.empid_chr = ? and t.hjalririaid_chr = ? and a.hjalririaid_chr = ?";

                    IDataParameter[] parm;
                    // Markers bind in SQL order: the employee id, then the department table's
                    // hjalriria, then the assignment table's hjalriria.
                    HRP.CreateDatabaseParameter(3, out parm);

                    parm[0].Value = p_strEmpID;
                    parm[1].Value = p_strHjalririaID;
                    parm[2].Value = p_strHjalririaID;

                    lngRes = HRP.lngGetDataTableWithParameters(strSql, ref p_dtbResult,parm);
                }
            }
            catch (Exception err)
            {
                string strErr = err.Message;
                clsLogText log = new clsLogText();
                log.LogError(err);

            }
            finally
            {
                if (HRP != null)
                {
                    HRP.Dispose();
                    HRP = null;
                }
            }

            return lngRes;
        }

        #endregion
        #region 查询病区对应的科室根据病区查询科室
        /// <summary>
        /// 根据病区查询科室
        /// </summary>
        [AutoComplete]
        public  long m_lngGetDeptByNurseId(List<string> p_lstNurseId,string p_strHjalririaID, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            clsHRPTableService HRP = null;

            try
            {
                // A null or empty list skips the query and never creates the service. The method
                // then returns 0 with p_dtbResult still null.
                if (p_lstNurseId != null && p_lstNurseId.Count > 0)
                {
                    string strCondition = "";
                    StringBuilder strTmp = new StringBuilder();
                    List<string> lstPara = new List<string>();
                    lstPara.Add(p_strHjalririaID);
                    lstPara.Add(p_strHjalririaID);
                    // Writes one "t.nurseunitid_chr = ?" per ward, joined by "or". Ward ids are
                    // appended after the two hjalriria values because their markers come last in
                    // the SQL. For example, two wards give four parameters.
                    foreach (string var in p_lstNurseId)
                    {
                        if (strTmp.Length > 0)
                        {
                            strTmp.Append(" or ");
                        }

                        strTmp.Append(" t.nurseunitid_chr = ? ");
                        lstPara.Add(var);
                    }
                    // The parentheses group the or-chain, so every unit test is combined with the
                    // hjalriria conditions above it. For two units the clause reads " and
                    // (t.nurseunitid_chr = ? or t.nurseunitid_chr = ?)".
                    strCondition = " and (" + strTmp.ToString().Trim() + ")";
                    // Only links with t_status_int = 1 are used. distinct lists a department once,
                    // even when several of the given units link to it.
                    string strSql = @"select distinct a.deptid_chr, a.deptname_vchr, a.pycode_chr
                          from t_bse_nurseunit_dept_ref t, t_bse_deptdesc a
                         where t.deptid_chr = a.deptid_chr 
                           and t.t_status_int = 1
                           and t.hjalririaid_chr = ? and a.hjalririaid_chr = ?
                           {0}";
                    strSql = string.Format(strSql, strCondition);
                    HRP = new clsHRPTableService();
                    IDataParameter[] parm = null;
                    HRP.CreateDatabaseParameter(lstPara.Count, out parm);
                    for (int i = 0; i < lstPara.Count; i++)
                    {
                        parm[i].Value = lstPara[i];
                    }
                    lngRes = HRP.lngGetDataTableWithParameters(strSql, ref p_dtbResult, parm);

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
                if (HRP != null)
                {
                    HRP.Dispose();
                    HRP = null;
                }
            }

            return lngRes;
        }
        #endregion




}

}
