namespace jalmeDor.Lis.Control.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Lis.ValueObject;

    /// <summary>
    /// 质控报告更新服务（事务，clsDcl_QCLisControl）
    /// </summary>
    [ComImportAttribute("Lis.Control.Svc.dll", "jalmeDor.Lis.Control.Svc.clsTransactonQC_Serv")]
    public interface Inf_clsTransactonQC_Serv
    {
        long m_lngUpdateQCReport(string p_strHjalririaID, clsLisQCReportVO p_objRecord);
    }
}
