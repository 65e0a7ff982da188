namespace jalmeDor.Emr.IWcf
{
    using jalmeDor.Base.ObjectGenerator;

    /// <summary>
    /// 共享平台数据 (中间层类 clsEMR_ShareControlService 尚无部件持有)。
    /// Members: those WpfControlLib's clsGetEMRShareDataDomain calls (108 Emr.Control.Share declares the same interface for its own domain).
    /// </summary>
    [ComImport("Emr.PatientManage.Svc.dll", "jalmeDor.Emr.PatientManage.Svc.clsEMR_ShareControlService")]
    internal interface Inf_clsEMR_ShareControlService
    {
        long m_lngGetPatientVitalSigns(string p_strHjalririaID, string p_strRegisterID, ref string p_strDataXML);
        long m_lngGetPatientCaseSummary(string p_strHjalririaID, string p_strRegisterID, ref string p_strDataXML);
    }
}
