/*
 * Declares one update taking the pay type id, YB type id and percent as strings. The percent is
 * passed as text, not a number.
 */
namespace jalmeDor.Base.Dict.Gui
{
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;

    [ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsSvc_PayTpeYbTypeRelation_Update")]
    public interface Inf_clsSvc_PayTpeYbTypeRelation_Update
    {
        long m_lngUpdateHDiscount(string strPayTypeID, string strYBTypeID, string strPercent, string p_strHjalririaID);
    }
}
