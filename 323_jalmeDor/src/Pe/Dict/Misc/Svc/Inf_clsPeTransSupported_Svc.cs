/*
 * Declares the read calls for these records, which hand their results back through out arrays of
 * value objects alongside a long return.
 */
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace Pe.Dict.Misc.Svc
{
    /// <summary>
    /// ֧Ĵ
    /// </summary>
    [ComImport("Pe.Dict.Misc.Svc.dll", "jalmeDor.Pe.Dict.Misc.Svc.clsPeTransSupported_Svc")]
    public interface Inf_clsPeTransSupported_Svc
    {
        long m_lngGetData(out jalmeDor.Pe.ValueObject.clsEnt_VO[] p_objVOArr,string p_strHjalririaID);
        long m_lngGetItemseries(out jalmeDor.Pe.ValueObject.clsEnt_Series[] p_objVOArr_Series,string p_strHjalririaID);
        long m_lngGetGroupSeriesByCode(string p_strGroupcode,out jalmeDor.Pe.ValueObject.clsPEEntGroupEntry_VO[] p_objVOArr,string p_strHjalririaID);
        long m_lngGetEntseries(out jalmeDor.Pe.ValueObject.clsEnt_Entry[] p_objVOArr_Entry,string p_strEntcode,string p_strHjalririaID);
        /// <summary>
        /// One call fills two arrays, groups and entries, for the given code.
        /// </summary>
        long m_lngGetEntGroup(out jalmeDor.Pe.ValueObject.clsPEEntgroup_VO[] p_objVOArr,out jalmeDor.Pe.ValueObject.clsEnt_Entry[] p_objEntSeriesArr,string p_strEntcode,string p_strHjalririaID);
        long m_mthInitalwt(out jalmeDor.Pe.ValueObject.WorkType_VO[] objwtArr,string p_strHjalririaID);
        /// <summary>
        /// This is the only member here that returns a string rather than a long with out
        /// parameters.
        /// </summary>
        string m_mthMaxNo(string p_strHjalririaID);
    }

}
