using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.PatientManage.Svc
{
    /// <summary>
    /// 病历患者管理(Inf_clsHjalririaManagerSvc): 员工可见的科室/病区
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsHjalririaManagerSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取员工所属的病区(部门属性 0000003 = enmDeptAttributeType.病区), p_blnJustInPatient 时仅住院
        /// </summary>
        [AutoComplete]
        public long m_lngGetAreaByEmp(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbDept)
        {
            long lngRes = 0;
            p_dtbDept = new DataTable();
            try
            {
                string strSql = @"select t2.deptid_chr, t2.deptname_vchr, t2.code_vchr, t2.pycode_chr, t2.attributeid,
       t1.default_inpatient_dept_int
  from t_bse_deptemp t1, t_bse_deptdesc t2
 where t1.deptid_chr = t2.deptid_chr
   and t1.hjalririaid_chr = t2.hjalririaid_chr
   and t2.status_int = 1
   and t2.attributeid = '0000003'
   and t1.empid_chr = ? and t1.hjalririaid_chr = ?";
                if (p_blnJustInPatient)
                {
                    strSql += " and t2.inpatientoroutpatient_int = 1";
                }
                strSql += " order by t2.code_vchr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                aprmParms[0].Value = p_strEmpID;
                aprmParms[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtbDept, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }
}
