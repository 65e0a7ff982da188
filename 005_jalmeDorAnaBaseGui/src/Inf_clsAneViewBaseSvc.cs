namespace jalmeDor.Ana.Base.Gui
{
    using jalmeDor.Emr.ValueObject;
    using jalmeDor.Ana.ValueObject;
    using jalmeDor.Base.ObjectGenerator;
    /// <summary>
    /// Inf_clsAneViewBaseSvc 的摘要说明。
    /// </summary>
    [ComImport("Ana.Base.Svc.dll", @"jalmeDor.Ana.Base.Svc.clsAneViewBaseSvc")]
    public interface Inf_clsAneViewBaseSvc
    {
        /// <summary>
        /// Sends a whole clsCorrPateVO array in one call, with the form name and hjalriria ID.
        /// </summary>
        long m_lngInsertCorrPate(string p_strFormName, clsCorrPateVO[] p_objCorrPateArr, string p_strHospitlid_chr);
    }
}
