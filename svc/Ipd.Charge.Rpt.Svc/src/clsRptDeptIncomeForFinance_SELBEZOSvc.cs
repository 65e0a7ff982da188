using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 科室收入(财务)报表(225 Inf_clsRptDeptIncomeForFinance_SELBEZOSvc): 开票员列表, 同 clsReportZY_Svc
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRptDeptIncomeForFinance_SELBEZOSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetRecEmp(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID)
        {
            return new clsReportZY_Svc().m_lngGetRecEmp(p_objPrincipal, out dtbResult, p_strHjalririaID);
        }
    }
}
