using System;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 医嘱录入的病人费用(228 Inf_clsBIHChargeSvc): 预交金余额
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public class clsBIHChargeSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 住院登记的预交金余额: 交住院药房中间层(Ipd.Pharmacy.Svc)的可用预交金(未结清的预交金减未结的费用)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBalanceMoneyByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID, out double p_dblBalanceMoney, string p_strHjalririaID)
        {
            int intStatus;
            double dblOverDraft;
            return new jalmeDor.Ipd.Pharmacy.Svc.clsTalleRioedStoreManageSupportedSvc().m_lngGetPatientInfo(p_objPrincipal, p_strRegisterID, "", "", "",
                out intStatus, out p_dblBalanceMoney, out dblOverDraft, p_strHjalririaID);
        }
    }
}
