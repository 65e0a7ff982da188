using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// This is the write side for roles. m_lngSaveRights takes its rights as one comma-separated
    /// string, so a single right ID must never contain a comma. m_lngSetRoleModule takes an array
    /// instead. m_lngCreateRole passes the role by ref, so the caller's reference may come back
    /// replaced by the object the service returns.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsRoleManageSvc_Modify")] 
    public interface Inf_clsRoleManageSvc_Modify
    {
        /// <summary>
        /// 保存角色权限
        /// </summary>
        /// <param name="strRoleID">角色ID</param>
        /// <param name="strArrRight">角色权限列表：权限之间用","号分隔</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngSaveRights(string strRoleID, string strArrRight, string p_strHjalririaID);
        /// <summary>
        /// 创建角色
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngCreateRole(string p_strHjalririaID, ref clsRole_VO objRole);
        /// <summary>
        /// 修改角色
        /// </summary>
        long m_lngModifyRole(clsRole_VO objRole, string p_strHjalririaID);
        /// <summary>
        /// 删除角色
        /// </summary>
        /// <param name="strRoleID">角色ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngRemoveRole(string strRoleID, string p_strHjalririaID);
        /// <summary>
        /// 给角色分配权限
        /// </summary>
        /// <param name="strRoleID">角色ID</param>
        /// <param name="arrModule">权限列表</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngSetRoleModule(string strRoleID, clsModule[] arrModule, string p_strHjalririaID);
        /// <summary>
        /// 移除角色下的员工
        /// </summary>
        /// <param name="strRoleID">角色ID</param>
        /// <param name="strEmpID">员工ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngRemoveEmpFromRole(string strRoleID, string strEmpID, string p_strHjalririaID);
        /// <summary>
        /// 向角色添加员工
        /// </summary>
        /// <param name="strRoleID">角色ID</param>
        /// <param name="strEmpID">员工ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngAddEmpToRole(string strRoleID, string strEmpID, string p_strHjalririaID);
    }
    
}
