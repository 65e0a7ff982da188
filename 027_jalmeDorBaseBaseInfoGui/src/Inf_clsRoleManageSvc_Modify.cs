/*
 * Role write contract: create, modify and remove roles, add or remove employees, and set rights or
 * modules, all scoped by p_strHjalririaID.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsRoleManageSvc_Modify")]
    public interface Inf_clsRoleManageSvc_Modify
    {
        long m_lngAddEmpToRole(string strRoleID, string strEmpID, string p_strHjalririaID);
        /// <summary>
        /// objRole is passed by ref, so after the call the caller's variable may refer to a
        /// different object than the one it passed in.
        /// </summary>
        long m_lngCreateRole(string p_strHjalririaID, ref clsRole_VO objRole);
        long m_lngModifyRole(clsRole_VO objRole, string p_strHjalririaID);
        long m_lngRemoveEmpFromRole(string strRoleID, string strEmpID, string p_strHjalririaID);
        long m_lngRemoveRole(string strRoleID, string p_strHjalririaID);
        /// <summary>
        /// This overload of m_lngRemoveRole also passes p_strEmpId.
        /// </summary>
        long m_lngRemoveRole(string strRoleID, string p_strEmpId, string p_strHjalririaID);
        long m_lngSaveRights(string strRoleID, string strArrRight, string p_strHjalririaID);
        /// <summary>
        /// 设置角色对应的模块访问权限(新增权限与原来权限的叠加)
        /// </summary>
        /// <param name="strRoleID"></param>
        /// <param name="arrModule"></param>
        /// <returns></returns>
        long m_lngSetRoleModule(string strRoleID, clsModule[] arrModule, string p_strHjalririaID);
    }
}
