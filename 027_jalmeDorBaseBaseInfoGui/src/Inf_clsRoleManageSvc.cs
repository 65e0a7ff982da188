/*
 * Role query contract. It returns all roles, the roles of a department, the employees in a role,
 * role rights and modules, and a role ID looked up by name, each scoped by a Hjalriria identifier.
 * The module queries come in pairs whose _IsVisible variant has the same signature.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using System.Data;
    using System.Security.Principal;

    /// <summary>
    /// This same class name also appears on the attribute of Inf_clsModuleManageSvc.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsRoleManageSvc")]
    public interface Inf_clsRoleManageSvc
    {
        long m_lngGetAllRole(string p_strHjalririaID, out clsRole_VO[] arrRole);
        long m_lngGetAllSysModule(string p_strHjalririaID, out clsModule[] arrModule);
        long m_lngGetAllSysModule_IsVisible(string p_strHjalririaID, out clsModule[] arrModule);
        long m_lngGetCanAssignModule(string strEmpID, string p_strHjalririaID, out clsModule[] arrModule);
        long m_lngGetCanAssignModule_IsVisible(string strEmpID, string p_strHjalririaID, out clsModule[] arrModule);
        long m_lngGetEmpByRoleID(string strRoleID, string p_strHjalririaID, out clsEmployee[] arrEmp);
        long m_lngGetRights(string strRoleID, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetRoleByDeptID(string strDeptID, string p_strHjalririaID, out clsRole_VO[] arrRole);

        /// <summary>
        /// 根据角色名字在T_SYS_Role找到一行记录的roleID
        /// </summary>
        /// <param name="p_strRoleName"></param>
        /// <param name="p_strRoleID"></param>
        /// <returns></returns>
        long m_lngGetRoleIDByRoleName(string p_strRoleName, string p_strHjalririaID, out string p_strRoleID);
        long m_lngGetRoleModule(string strRoleID, string p_strHjalririaID, out clsModule[] arrModule);
        long m_lngGetRoleModule_IsVisible(string strRoleID, string p_strHjalririaID, out clsModule[] arrModule);
        /// <summary>
        /// Unlike its neighbours, this check has no m_ prefix, takes the Hjalriria identifier first
        /// as p_strHosptialId, and gives its answer in out p_bnl.
        /// </summary>
        long isHaveRoleName(string p_strHosptialId, string p_strName, out bool p_bnl);
    }
}
