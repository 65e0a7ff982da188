using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
namespace Opd.Print.Invoice.Gui
{
    [ComImport("Opd.Print.Invoice.Svc.dll", "jalmeDor.Opd.Print.Invoice.Svc.clsSvc_ChargeInvoicePrinter_Common")]
    public interface Inf_clsSvc_ChargeInvoicePrinter_Common
    {
        long m_lngGetDefChargeCat(string Scope, string Status, string p_strHjalririaID, out DataTable dt);
       /// <summary>
       /// One charge number yields two strings: a type and a second charge number.
       /// </summary>
       long m_lngGetTypeByChargeNo(string p_strChargeNo, string m_strHjalririaId, out string p_strType, out string p_strTempChargeNo);
        /// <summary>
        /// The hjalriria id comes after the out table in these members, unlike the other interfaces,
        /// so keep positional arguments in this order.
        /// </summary>
        long m_lngGetRegnoOutpatrecipe(string strChargeNO, out DataTable dtbResult, string strHosID);
        long m_lngGetRegInfo(string strRegNo, out DataTable dtbResult, string strHosID);
        long m_lngGetPeChargeTypeInfo(List<string> p_lstOutpaTrecipeId,out DataTable dtbResult, string strHosID);
        long m_lngGetInvoInfo(string strChargeNO,out DataTable dtbResult, out DataTable dtbSf,string p_strHjalririaID);
        long m_lngGetTJids(string strChargeNO, out DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Takes no hjalriria id and returns a string rather than a long.
        /// </summary>
        string m_strGetSysTime();
    }
}
