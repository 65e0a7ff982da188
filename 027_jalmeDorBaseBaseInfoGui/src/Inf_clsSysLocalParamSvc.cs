/*
 * Per-machine parameter contract: parameters are read by a MAC string and Hjalriria identifier,
 * and they are inserted or modified one clsSysLocalParamVO at a time.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsSysLocalParamSvc")]
    public interface Inf_clsSysLocalParamSvc
    {
        long m_lngGetLocalParam(string p_strMac, string p_strHjalririaID, out clsSysLocalParamVO[] p_objResultArr);
        long m_lngInsertParamValue(clsSysLocalParamVO p_objParam);
        long m_lngModifyParamValue(clsSysLocalParamVO p_objParam);
    }
}
