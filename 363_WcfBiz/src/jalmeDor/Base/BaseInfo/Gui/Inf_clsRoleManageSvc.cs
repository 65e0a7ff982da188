using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// These are role and permission queries. Unlike the shift-group contract, no call here takes a
    /// principal; each call is keyed only by a role, employee or department ID plus the hjalriria
    /// ID. Each _IsVisible method returns the same clsModule array shape as its plain twin, so one
    /// display path can serve both. Callers must pick the variant whose extra visibility data they
    /// need. m_lngGetCanAssignModule is keyed by employee, not role, so the modules it offers
    /// depend on who is assigning.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsRoleManageSvc")] 
    public interface Inf_clsRoleManageSvc
    {
        /// <summary>
        /// 获得当前角色权限
        /// </summary>
        /// <param name="strRoleID">角色ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngGetRights(string strRoleID, string p_strHjalririaID, out DataTable dtResult);
        /// <summary>
        /// 获得角色当前下的员工
        /// </summary>
        /// <param name="strRoleID">角色ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="arrEmp">角色员工列</param>
        long m_lngGetEmpByRoleID(string strRoleID, string p_strHjalririaID, out clsEmployee[] arrEmp);
        /// <summary>
        /// 此角色拥有的模块
        /// </summary>
        /// <param name="strRoleID">角色ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngGetRoleModule(string strRoleID, string p_strHjalririaID, out clsModule[] arrModule);

        /// <summary>
        /// 此角色拥有的模块+是否可设置领导查看权限
        /// </summary>
        /// <param name="strRoleID">角色ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngGetRoleModule_IsVisible(string strRoleID, string p_strHjalririaID, out clsModule[] arrModule);
        /// <summary>
        /// 全部的模块列表
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngGetAllSysModule(string p_strHjalririaID, out clsModule[] arrModule);

        /// <summary>
        /// 全部的模块列表+是否可设置领导查看权限
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngGetAllSysModule_IsVisible(string p_strHjalririaID, out clsModule[] arrModule);
        /// <summary>
        /// 得到可给前角色设置的权限
        /// </summary>
        /// <param name="strEmpID">员工ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngGetCanAssignModule(string strEmpID, string p_strHjalririaID, out clsModule[] arrModule);

        /// <summary>
        /// 得到可给前角色设置的权限+是否可设置领导查看权
        /// </summary>
        /// <param name="strEmpID">员工ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngGetCanAssignModule_IsVisible(string strEmpID, string p_strHjalririaID, out clsModule[] arrModule);
        /// <summary>
        /// 得到所有的角色
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngGetAllRole(string p_strHjalririaID, out clsRole_VO[] arrRole);
        /// <summary>
        /// 得到部门下的角色
        /// </summary>
        /// <param name="strDeptID">部门ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngGetRoleByDeptID(string strDeptID, string p_strHjalririaID, out clsRole_VO[] arrRole);

        /// <summary>
        /// 根据角色名称获取角色ID  科室角色ID与角色名称相同，所以用户角色名称可以和科室ID进行比对
        /// </summary>
        long m_lngGetRoleIDByRoleName(string p_strRoleName, string p_strHjalririaID, out string p_strRoleID);
    }
    
}
