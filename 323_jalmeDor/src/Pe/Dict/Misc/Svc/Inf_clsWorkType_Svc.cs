/*
 * Declares delete, add and update calls for WorkType_VO records, the type that
 * Inf_clsPeTransSupported_Svc reads back through m_mthInitalwt.
 */
using jalmeDor;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace Pe.Dict.Misc.Svc
{
    [ComImport("Pe.Dict.Misc.Svc.dll", "jalmeDor.Pe.Dict.Misc.Svc.clsWorkType_Svc")]
    public interface Inf_clsWorkType_Svc
    {
        /// <summary>
        /// Delete needs only the id string, while add and update take the whole VO.
        /// </summary>
        long m_mthDelwt(string wtId, string p_strHjalririaID);
        long m_mthAddwt(jalmeDor.Pe.ValueObject.WorkType_VO p_objwtVO, string p_strHjalririaID);
        long m_mthUpdwt(jalmeDor.Pe.ValueObject.WorkType_VO p_objwtVO, string p_strHjalririaID);
    }
}
