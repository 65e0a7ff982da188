using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 按费别的病人费用(225 Inf_clsRptPayTypeBillSvc): 所调用的方法在首个提交的中间层类里已有, 交给它们
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRptPayTypeBillSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 交给 clsHISZYNoTransation_Svc (Ipd.Base.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientFeeDetByPayType(IPrincipal p_objPrincipal, string RegID, string PayTypeID, out DataTable dt, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc().m_lngGetPatientFeeDetByPayType(p_objPrincipal, RegID, PayTypeID, out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 医保分类: 交给 clsCommonQuery (Ipd.Charge.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_getZALRANEXTYPE(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Svc.clsCommonQuery().m_getZALRANEXTYPE(p_objPrincipal, out dt, p_strHjalririaID);
        }
    }
}
