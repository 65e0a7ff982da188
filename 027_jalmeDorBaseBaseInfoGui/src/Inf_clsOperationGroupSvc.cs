/*
 * Work-group query contract: a member count for one group and two overloads that return
 * clsT_BSE_GROUPDESC arrays.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using System.Security.Principal;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsOperationGroupSvc")]
    public interface Inf_clsOperationGroupSvc
    {
        long m_lngGetCountInGroupEmpByID(string GroupID, string p_strHjalririaID, out int Count);
        long m_lngGetOperationGroup(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsT_BSE_GROUPDESC[] p_objResultArr);
        /// <summary>
        /// This overload adds an int and a ConditionText string to the first overload's inputs.
        /// </summary>
        long m_lngGetOperationGroup(IPrincipal p_objPrincipal, int i, string ConditionText, string p_strHjalririaID, out clsT_BSE_GROUPDESC[] p_objResultArr);
    }
}
