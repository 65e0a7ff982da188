using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace Lis.Base.Gui
{
    /// <summary>
    /// The attribute names the assembly and the class bound to this interface; the custom groups
    /// are filtered by hjalriria ID.
    /// </summary>
    [ComImportAttribute("Lis.Base.Svc.dll", "jalmeDor.Lis.Base.Svc.clsLisCommonQuery_Serv")]
    public interface Inf_clsLisCommonQuery_Serv
    {
        /// <summary>
        /// 查询自定义组合信息
        /// </summary>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <param name="p_objCustomGroupArr">自定义组合数组</param>
        long m_lngQueryLISCustomGroupInfo(string p_strHjalririaID, out clsLISCustomGroup_VO[] p_objCustomGroupArr);
    }
}
