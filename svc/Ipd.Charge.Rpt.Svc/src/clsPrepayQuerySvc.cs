using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 预交金查询(225 Inf_clsPrepayQuerySvc): 所调用的方法在首个提交的中间层类里已有, 交给它们
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPrepayQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 交给 clsHISReportZy_Supported_Svc (Ipd.Charge.Rpt.Detail.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long GetPrepayInfoBy(IPrincipal p_objPrincipal, string p_strCondition, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc().GetPrepayInfoBy(p_objPrincipal, p_strCondition, out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 交给 clsStatCollectRequiredSvc (Ipd.Charge.Rpt.Detail.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long MondifyCuycate(IPrincipal p_objPrincipal, string p_strCuycate, string p_strPrepayId, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc().MondifyCuycate(p_objPrincipal, p_strCuycate, p_strPrepayId, p_strHjalririaID);
        }
    }
}
