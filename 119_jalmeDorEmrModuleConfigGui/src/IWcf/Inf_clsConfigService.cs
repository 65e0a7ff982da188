namespace jalmeDor.Emr.IWcf
{
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject.SystemModule;

    /// <summary>
    /// 电子病历模块/表单配置服务 (中间层类 clsConfigService 尚无部件持有)
    /// </summary>
    [ComImport("Emr.ModuleConfig.Svc.dll", "jalmeDor.Emr.ModuleConfig.Svc.clsConfigService")]
    public interface Inf_clsConfigService
    {
        long m_lngGetAllModuleTable(string p_strHjalririaID, IPrincipal p_objPrincipal, out DataTable p_dtbModule);
        long m_lngGetAllModule(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsEmrModuleNode_VO p_objModuleNode);
        long m_lngGetModuleInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, out clsEmrModuleNode_VO p_objModuleNode);
        long m_lngGetModuleInfo_AllUse(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsEmrModuleNode_VO p_objModuleNode);
        long m_lngAddModuleItem(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrModule_VO p_objModule, out int p_intModuleId, string[] p_strArr);
        long m_lngModifyModuleItem(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrModule_VO p_objModule, string[] p_strArr);
        long m_lngDeleteModuleItem(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strModuleId);
        long m_lngUpdateIndex(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strModuleId1, int p_intIndex1, string p_strModuleId2, int p_intIndex2);
        long m_lngGetDeptByModuleId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strModuleId, out string[] p_strDeptArr);
        long m_lngGetRoleByModuleId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strModuleId, out string[] p_strRoleArr);
        long m_lngGetEmpByModuleId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strModuleId, out string[] p_strEmpArr);
        long m_lngGetAllFormInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsEmrFormInfo_VO[] p_objFormInfoArr);
        long m_lngAddFormInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrFormInfo_VO p_objFormInfo, out int p_intFormId);
        long m_lngModifyFormInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrFormInfo_VO p_objFormInfo);
        long m_lngDeleteFormInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strFormId);
        /// <summary>病程记录特殊科室(科室ID)</summary>
        long m_lngGetDiseaseDept(string p_strHjalririaID, IPrincipal p_objPrincipal, out string[] p_strDeptArr);
        long m_lngSaveDiseaseDept(string p_strHjalririaID, IPrincipal p_objPrincipal, string[] p_strDeptArr);
        bool m_blnCheckCanPrint(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strNameSpace, string p_strClassName, string[] p_strRoles);
    }
}
