using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Patient.Rpt.Svc
{
    /// <summary>
    /// 住院病人报表(237 Inf_clsReportSvc): 报表的科室列表
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReportSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 在用的住院临床科室: deptid_chr, code_vchr, deptname_vchr, pycode_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDept(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr, a.code_vchr, a.deptname_vchr, a.pycode_chr
  from t_bse_deptdesc a
 where a.hjalririaid_chr = ?
   and a.status_int = 1
   and a.inpatientoroutpatient_int = 1
   and a.attributeid = '0000002'
 order by a.code_vchr", out p_dtbResult, p_strHjalririaID);
        }
    }
}
