using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院报表(225 Inf_clsReportZY_Svc): 所调用的方法在首个提交的中间层类里已有, 交给它们
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReportZY_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 交给 clsStatCollectionsSvc (Ipd.Charge.Rpt.Detail.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngFindModeName(IPrincipal p_objPrincipal, string p_strFullClassName, string p_strOpeWay, out string p_strFormName, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc().m_lngFindModeName(p_objPrincipal, p_strFullClassName, p_strOpeWay, out p_strFormName, p_strHjalririaID);
        }
    }
}
