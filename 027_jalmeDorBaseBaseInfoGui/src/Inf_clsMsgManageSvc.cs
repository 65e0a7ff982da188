/*
 * Notice-message query contract. One call returns messages for a given employee within a
 * Hjalriria; the other takes nothing but its out array. Both return clsNoticeMessage_VO arrays,
 * the type the modify contract saves.
 */
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using System.Security.Principal;

namespace jalmeDor.Base.BaseInfo.Gui
{
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsMsgManageSvc")]
    public interface Inf_clsMsgManageSvc
    {
        /// <summary>
        /// 查询用户级通告
        /// </summary>
        /// <param name="p_strEmpId">用户ID</param>
        /// <param name="p_objMessageArr">结果数组</param>
        /// <returns></returns>
        long m_lngGetNoticeMessage(string p_strEmpId, string p_strHjalririaID, out clsNoticeMessage_VO[] p_objMessageArr);

        /// <summary>
        /// 查询系统级通告
        /// </summary>
        /// <param name="p_objMessageArr"></param>
        /// <returns></returns>
        long m_lngGetSysMsgArr(out clsNoticeMessage_VO[] p_objMessageArr);
    }
}
