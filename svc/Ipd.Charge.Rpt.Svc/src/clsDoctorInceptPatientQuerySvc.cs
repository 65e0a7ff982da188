using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 医生收治病人查询(225 Inf_clsDoctorInceptPatientQuerySvc): 员工列表(系统自动日结 1201 的配置按它选日结的收费员)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDoctorInceptPatientQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 在职员工: empid_chr, empno_chr, pycode_chr, doctorname
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmployee(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select empid_chr, empno_chr, pycode_chr, lastname_vchr as doctorname
  from t_bse_employee
 where hjalririaid_chr = ? and status_int = 1
 order by empno_chr", out p_dtResult, p_strHjalririaID);
        }
    }
}
