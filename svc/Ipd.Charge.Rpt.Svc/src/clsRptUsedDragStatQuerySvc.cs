using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 药品使用统计/收费项目明细统计的收费项目查找(225 clsDcl_RptUsedDragStat, Inf_clsRptUsedDragStatQuerySvc): 交给 217
    /// clsHISZYNoTransation_Svc 的同名查找. 统计本身(m_lngRptDragUsedStat)的行只进 .pbl 里的 DataWindow, 没有写
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRptUsedDragStatQuerySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngFindChargeItem(IPrincipal p_objPrincipal, string FindStr, string PatType, out DataTable dt, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc().m_lngFindChargeItem(p_objPrincipal, FindStr, PatType, out dt, p_strHjalririaID);
        }
    }
}
