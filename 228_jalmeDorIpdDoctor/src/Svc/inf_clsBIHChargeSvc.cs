/*
 * Declares a one-method charge query contract, bound by its attribute to a class in a separate
 * assembly.
 */
using System.Security.Principal;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;


namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 业务服务：住院收费查询。
    /// </summary>
    [ComImport("Ipd.Doctor.Svc.dll", "jalmeDor.Ipd.Doctor.Svc.clsBIHChargeSvc")]
    public interface Inf_clsBIHChargeSvc
    {
        /// <summary>
        /// Returns the balance for one register id through an out double.
        /// </summary>
        long m_lngGetBalanceMoneyByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID, out double p_dblBalanceMoney, string p_strHjalririaID);
    }
}
