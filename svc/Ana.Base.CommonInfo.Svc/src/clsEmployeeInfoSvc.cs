using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Base.CommonInfo.Svc
{
    /// <summary>
    /// 手术麻醉员工信息查询(Inf_clsEmployeeInfoSvc): t_bse_employee 与科室员工表 t_bse_deptemp
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsEmployeeInfoSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取科室下的在职员工(工号、姓名、拼音码在前三列)
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployeeByDeptID(out DataTable p_dtEmployee, string p_strDeptID, string p_strHospitlid_chr)
        {
            long lngRes = 0;
            p_dtEmployee = null;
            try
            {
                string strSql = @"select t1.empno_chr, t1.lastname_vchr, t1.pycode_chr, t1.empid_chr, t1.technicalrank_chr,
       t1.psw_chr, t1.technicallevel_chr, t1.status_int
  from t_bse_employee t1
 inner join t_bse_deptemp t2 on t2.empid_chr = t1.empid_chr and t2.hjalririaid_chr = t1.hjalririaid_chr
 where t2.deptid_chr = ? and t1.hjalririaid_chr = ? and t1.status_int = 1
 order by t1.empno_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                aprmParms[0].Value = p_strDeptID;
                aprmParms[1].Value = p_strHospitlid_chr;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtEmployee, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    
        /// <summary>
        /// 取本院在职员工(员工选择框: ID、工号、姓名、拼音码、五笔码)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmpoyeeInfo(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(c_strEmployeeSql + " order by empno_chr", out p_dtResult, p_strHospitlid_chr);
        }

        /// <summary>
        /// 按工号取在职员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpByNO(string strEmpNO, out DataTable p_dtbValue, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(c_strEmployeeSql + " and empno_chr = ?", out p_dtbValue, p_strHospitlid_chr, strEmpNO);
        }

        /// <summary>
        /// 按员工ID取在职员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpByID(string strEmpID, out DataTable p_dtbValue, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(c_strEmployeeSql + " and empid_chr = ?", out p_dtbValue, p_strHospitlid_chr, strEmpID);
        }

        private const string c_strEmployeeSql = @"select empid_chr, empno_chr, lastname_vchr, pycode_chr, wbcode_vchr, technicalrank_chr, psw_chr, technicallevel_chr, status_int
  from t_bse_employee
 where hjalririaid_chr = ? and status_int = 1";
}
}
