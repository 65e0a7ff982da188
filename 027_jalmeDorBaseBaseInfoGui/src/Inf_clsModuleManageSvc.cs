/*
 * Module query contract: calls return clsModule arrays for the whole system, for one employee or
 * for other EMR modules, plus the roles linked to a module as DataTables.
 */
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using System.Data;
using System.Security.Principal;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// The attribute names clsRoleManageSvc, the same class name used by Inf_clsRoleManageSvc,
    /// whose m_lngGetAllSysModule and m_lngGetCanAssignModule have identical signatures.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsRoleManageSvc")]
    public interface Inf_clsModuleManageSvc
    {
        long m_lngGetAllSysModule(string p_strHjalririaID, out clsModule[] arrModule);
        long m_lngGetCanAssignModule(string strEmpID, string p_strHjalririaID, out clsModule[] arrModule);
        long m_lngGetOtherEmrModule(string p_strHjalririaID, out clsModule[] arrModule);
        long m_lngGetCanUseModule(string strEmpID, string p_strHjalririaID, out clsModule[] arrModule);

        long m_lngGetRolesRead(string strModuleID, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetRolesBesides(string strModuleID, string p_strHjalririaID, out DataTable dtResult);
    }
}
