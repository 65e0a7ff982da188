/*
 * Declares the register detail class named in the attribute, with one member that returns a
 * DataTable through out and one save member.
 */
namespace jalmeDor.Opd.Register.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;
    using System.Security.Principal;

    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsRegisterDetailSvc")]
    public interface Inf_clsRegisterDetailSvc
    {
        long m_lngLoadData(IPrincipal objPri, string p_strHjalririaID, out DataTable dt);
        /// <summary>
        /// Payment and discount amounts travel as strings, so callers must format them first.
        /// </summary>
        long m_lngSave(IPrincipal objPri, string ID1, string ID2, string ID3, string PAYMENT_MNY, string DISCOUNT_DEC, string p_strHjalririaID);
    }
}
