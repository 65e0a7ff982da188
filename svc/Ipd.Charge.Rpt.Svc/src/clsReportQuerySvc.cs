using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院报表公共查询(225 Inf_clsReportQuerySvc): 所调用的方法在首个提交的中间层类里已有, 交给它们
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReportQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 交给 clsHISZYNoTransation_Svc (Ipd.Base.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngGetLocalSetting(IPrincipal p_objPrincipal, string p_strIP, string p_strKey, ref string p_strVal, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc().m_lngGetLocalSetting(p_objPrincipal, p_strIP, p_strKey, ref p_strVal, p_strHjalririaID);
        }

        /// <summary>
        /// 交给 clsHISZYNoTransation_Svc (Ipd.Base.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngGetReckingCcbunionpay(IPrincipal p_objPrincipal, string p_strReckDate, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc().m_lngGetReckingCcbunionpay(p_objPrincipal, p_strReckDate, out p_objCCBUNIONPAY, p_strHjalririaID);
        }
    }
}
