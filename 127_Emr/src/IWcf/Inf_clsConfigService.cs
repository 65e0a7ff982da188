namespace jalmeDor.Emr.IWcf
{
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject.SystemModule;

    /// <summary>
    /// 电子病历模块配置服务：只写病人浏览 (127) 的左侧菜单 (clsEmrModuleSetting) 所调用的成员。
    /// internal: 119 Emr.ModuleConfig.Gui 声明同名的 public 接口。
    /// </summary>
    [ComImport("Emr.ModuleConfig.Svc.dll", "jalmeDor.Emr.ModuleConfig.Svc.clsConfigService")]
    internal interface Inf_clsConfigService
    {
        long m_lngGetModuleInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, out clsEmrModuleNode_VO p_objModuleNode);
    }
}
