/*
 * Declares two reads, the YB type info and the pay-type to YB-type relation. Each fills an out
 * DataTable for the given hjalriria id.
 */
namespace jalmeDor.Base.Dict.Gui
{
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;

    [ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsSvc_PayTpeYbTypeRelation_Query")]
    public interface Inf_clsSvc_PayTpeYbTypeRelation_Query
    {
        long m_lngGetYBTypeInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dt);
        long m_lngGetPayTypeYbTypeRle(string p_strHjalririaID, out DataTable dtResult);
    }
}
