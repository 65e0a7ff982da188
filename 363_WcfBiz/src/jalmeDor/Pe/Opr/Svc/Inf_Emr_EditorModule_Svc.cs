namespace jalmeDor.Pe.Opr.Svc
{
    using jalmeDor.Base.ObjectGenerator;

    /// <summary>
    /// 电子病历编辑模块服务（病历模板/病历内容），与 Inf_clsEditorModuleServ 同一服务：医院ID在前，模板ID、病历ID在后。
    /// </summary>
    [ComImport("Emr.EditorModule.Svc.dll", "Emr.EditorModule.Svc.EditorModuleServ")]
    public interface Inf_Emr_EditorModule_Svc
    {
        /// <summary>
        /// 获取指定模板的电子病历XML信息
        /// </summary>
        long m_lngGetPatientCaseXml(string p_strHjalririaID, string p_strCaseTemplateId, string str_SpecialInfoId, out string p_strCase);
    }
}
