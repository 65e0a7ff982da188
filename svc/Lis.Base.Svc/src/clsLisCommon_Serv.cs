using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Lis.Base.Svc
{
    /// <summary>
    /// LIS公共查询(248 Inf_clsLisCommon_Serv; 253 frmHandInputReport 载入时取科室与医生): 科室 t_bse_deptdesc, 员工 t_bse_employee
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLisCommon_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 查询本院所有在用部门
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptMentInfo(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, pycode_chr, wbcode_chr, code_vchr
  from t_bse_deptdesc
 where hjalririaid_chr = ? and status_int = 1
 order by code_vchr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 得到本院所有在职雇员
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmployee(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select empid_chr, empno_chr, lastname_vchr, pycode_chr, wbcode_vchr
  from t_bse_employee
 where hjalririaid_chr = ? and status_int = 1
 order by empno_chr", out p_dtResult, p_strHjalririaID);
        }
    }
}
