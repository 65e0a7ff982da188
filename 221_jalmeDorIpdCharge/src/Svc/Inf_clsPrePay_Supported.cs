/*
 * Declares one call that takes an employee ID and a mode string and fills the out string
 * strItemsDate.
 */
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Charge.Svc
{
    [ComImport("Ipd.Charge.Svc.dll", "jalmeDor.Ipd.Charge.Svc.clsPrePay_Supported")]
    public interface Inf_clsPrePay_Supported
    {
        long m_lngGetPayItemNum(IPrincipal objPri,string empid_chr, out string strItemsDate, string strMode,string p_strHjalririaID);
    }
}
