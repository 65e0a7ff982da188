namespace jalmeDor.Emr.IWcf
{
    using System.Data;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject.SystemModule;

    /// <summary>
    /// 病历打印配置，中间层 Emr.ModuleConfig.Svc.clsPrintConfigServ (ref 与中间层的 out 同为按引用传递)
    /// </summary>
    [ComImport("Emr.ModuleConfig.Svc.dll", "jalmeDor.Emr.ModuleConfig.Svc.clsPrintConfigServ")]
    public interface Inf_clsPrintConfigServ
    {
        long m_lngGetAllFormInfo(string p_strHjalririaID, out clsEmrFormInfo_VO[] p_objValue);
        long m_lngGetModuleFormsByFormName(string p_strHjalririaID, clsEmrFormInfo_VO p_objEmrFormInfo, ref DataTable p_dtbValue);
        long m_lngSavePrintFormsInfo(string p_strHjalririaID, clsEmrFormInfo_VO p_objEmrFormInfo);
    }
}
