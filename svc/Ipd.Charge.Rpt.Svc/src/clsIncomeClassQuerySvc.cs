using System;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院收入分类报表(225 Inf_clsIncomeClassQuerySvc): 所调用的方法在首个提交的中间层类里已有, 交给它们
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsIncomeClassQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 交给 clsReport (Ipd.Charge.Rpt.Detail.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public System.Int64 m_lngRptIncomeClass(IPrincipal p_objPrincipal, String BeginDate, string EndDate, int RepType, int StatType, out DataTable dtMain, out DataTable dtDet, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport().m_lngRptIncomeClass(p_objPrincipal, BeginDate, EndDate, RepType, StatType, out dtMain, out dtDet, p_strHjalririaID);
        }
    }
}
