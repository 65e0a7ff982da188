/*
 * Declares the shift-group read contract, bound by ComImport to clsOperationGroupSvc in
 * Base.BaseInfo.Svc.dll. Each method returns a long status and passes its data back through an out
 * parameter.
 */
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsOperationGroupSvc")] 
    public interface Inf_clsOperationGroupSvc
    {
        /// <summary>
        /// 取得班组
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngGetOperationGroup(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsT_BSE_GROUPDESC[] p_objResultArr);
        /// <summary>
        /// This overload adds an int and a condition text before the hjalriria ID, and fills the
        /// same result array type.
        /// </summary>
        long m_lngGetOperationGroup(IPrincipal p_objPrincipal, int i, string ConditionText, string p_strHjalririaID, out clsT_BSE_GROUPDESC[] p_objResultArr);
        /// <summary>
        /// 查询班组内人数
        /// </summary>
        /// <param name="GroupID">班组ID</param>
        long m_lngGetCountInGroupEmpByID(string GroupID, string p_strHjalririaID, out int Count);
    }
}
