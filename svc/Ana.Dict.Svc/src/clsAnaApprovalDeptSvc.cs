using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 审批医生与其可审批的科室查询(012 clsDcl_AnaApprovalDept): t_ana_approvaldept, 一行一个医生与科室, status_int 为医生的审批状态(1 启用, 0 停用);
    /// 全部科室与员工交给 Ana.Base.CommonInfo.Svc
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaApprovalDeptQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 审批医生: empid_chr, lastname_vchr, status_int
        /// </summary>
        [AutoComplete]
        public long m_lngQueryApprovalDoctorInfo(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.empid_chr, max(e.lastname_vchr) as lastname_vchr, max(a.status_int) as status_int
  from t_ana_approvaldept a
  left join t_bse_employee e on e.empid_chr = a.empid_chr and e.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
 group by a.empid_chr order by a.empid_chr", out p_dtResult, p_strHospitlid_chr);
        }

        /// <summary>
        /// 医生可审批的科室: deptid_chr, deptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngQueryApprovalDeptInfo(string p_strEmpID, out DataTable p_dtReslult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr, d.deptname_vchr
  from t_ana_approvaldept a
  left join t_bse_deptdesc d on d.deptid_chr = a.deptid_chr and d.hjalririaid_chr = a.hjalririaid_chr
 where a.empid_chr = ? and a.hjalririaid_chr = ? order by a.deptid_chr", out p_dtReslult, p_strEmpID, p_strHospitlid_chr);
        }

        [AutoComplete]
        public long m_lngGetAllDeptInfo(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return new jalmeDor.Ana.Base.CommonInfo.Svc.clsDepartmentInfoSvc().m_lngGetAllDeptInfo(out p_dtResult, p_strHospitlid_chr);
        }

        [AutoComplete]
        public long m_lngGetAllEmployeeInfo(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return new jalmeDor.Ana.Base.CommonInfo.Svc.clsEmployeeInfoSvc().m_lngGetAllEmpoyeeInfo(out p_dtResult, p_strHospitlid_chr);
        }
    }

    /// <summary>
    /// 审批医生维护(012 clsDcl_AnaApprovalDept): 存医生的审批科室(替换原有, 启用), 停用与启用医生
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaApprovalDeptSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddApprovalDeptInfo(string p_strEmpID, string[] p_strDeptIdArr, string p_strHospitlid_chr)
        {
            long lngRes = clsAnaDictSqlHelper.s_lngExecute("delete from t_ana_approvaldept where empid_chr = ? and hjalririaid_chr = ?", p_strEmpID, p_strHospitlid_chr);
            for (int i = 0; lngRes >= 0 && p_strDeptIdArr != null && i < p_strDeptIdArr.Length; i++)
            {
                lngRes = clsAnaDictSqlHelper.s_lngExecute("insert into t_ana_approvaldept (empid_chr, deptid_chr, hjalririaid_chr, status_int) values (?, ?, ?, 1)",
                    p_strEmpID, p_strDeptIdArr[i], p_strHospitlid_chr);
            }
            return lngRes < 0 ? lngRes : 1;
        }

        [AutoComplete]
        public long m_lngEnableEmp(string p_strEmpID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_approvaldept set status_int = 1 where empid_chr = ? and hjalririaid_chr = ?", p_strEmpID, p_strHospitlid_chr);
        }

        [AutoComplete]
        public long m_lngDisableEmpApproval(string p_strEmpID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_approvaldept set status_int = 0 where empid_chr = ? and hjalririaid_chr = ?", p_strEmpID, p_strHospitlid_chr);
        }
    }
}
