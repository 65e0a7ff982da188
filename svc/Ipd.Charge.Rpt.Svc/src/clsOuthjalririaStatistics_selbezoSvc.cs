using System;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 出院病人统计(225 Inf_clsOuthjalririaStatistics_selbezoSvc): 所调用的方法在首个提交的中间层类里已有, 交给它们
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOuthjalririaStatistics_selbezoSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 交给 clsHISBeInHjalririaNoTransation_Svc (Ipd.Patient.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public System.Int64 GetOuthjalririaStatistics(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc().GetOuthjalririaStatistics(p_objPrincipal, p_QueryCondition, out p_dtbResult, p_strHjalririaID);
        }
    }
}
