/*
 * Module write contract covering create, modify, remove, bulk save, ordering and per-role module
 * rights. Create and modify pass an employee ID with the clsModule, while the other calls pass
 * p_strHjalririaID.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsModuleManageSvc_Modify")]
    public interface Inf_clsModuleManageSvc_Modify
    {
        long m_lngCreateModule(clsModule objModule, string empid);
        long m_lngModifyModule(clsModule objModule, string empid);
        long m_lngRemoveModule(string strModuleID, string p_strHjalririaID);
        long m_lngSaveModule(clsModule[] arrModule, string p_strHjalririaId);

        /// <summary>
        /// 设置模块的访问权限
        /// </summary>
        /// <param name="strRoleID">角色ID</param>
        /// <param name="strArrRight">模块权限</param>
        /// <returns></returns>
        long m_lngSaveRights(string strRoleID, string strArrRight, string p_strHjalririaID);

        /// <summary>
        /// 为角色添加模块访问权限，删除多余的权限
        /// </summary>
        /// <param name="strModuleID">角色ID</param>
        /// <param name="arrModule">该角色新的模块数组</param>
        /// <returns>long</returns>
        long m_lngSaveRights(string strModuleID, string[] arrModule, string p_strHjalririaID);
        /// <summary>
        /// intOrderNum is a plain int, and nothing in the signature limits its range or stops two
        /// modules from sharing a value.
        /// </summary>
        long m_lngSetModuleOrder(string strModuleID, string p_strHjalririaID, int intOrderNum);
    }
}
