using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// Street dictionary contract, per hjalriria, with add, update and an edit check but no list or
    /// delete. The add returns the new ID through p_strID.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsRegStreetInfoSvc")]
    public interface Inf_clsRegStreetInfoSvc
    {
        /// <summary>
        /// 增加
        /// </summary>
        long m_lngDoAddNewStreetInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, clsRegStreetInfo_VO p_objStreetInfo, out string p_strID);

        /// <summary>
        /// 更新
        /// </summary>
        long m_lngDoUpdStreetInfoByID(IPrincipal p_objPrincipal, string p_strHjalririaID, clsRegStreetInfo_VO p_objStreetInfo);

        /// <summary>
        /// 是否可以编辑
        /// </summary>
        long m_lngIsEditStreetInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, clsRegStreetInfo_VO p_objStreetInfo);
    }
}
