namespace jalmeDor.Lis.Control.Gui
{
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Lis.ValueObject;

    /// <summary>
    /// 质控数据保存服务（clsDcl_LISQC_Data）
    /// </summary>
    [ComImportAttribute("Lis.Control.Svc.dll", "jalmeDor.Lis.Control.Svc.clsLIS_QC_Serv")]
    public interface Inf_clsLIS_QC_Serv
    {
        long m_lngInvalidQCData(IPrincipal p_objPrincipal, long p_lngQCDataSeq, string p_strHjalririaID);

        long m_lngSaveQCData(IPrincipal p_objPrincipal, clsQC_Data[] p_objInsertQCDataArr, clsQC_Data[] p_objUpdateQCDataArr, long[] p_lngDelQCDataSeqArr, string p_strHjalririaID, out long[] p_lngQCDataSeqArr);

        long m_lngReflashQC_XSDCV(IPrincipal p_objPrincipal, long p_lngQCBatchSeq, string p_strQCDevicedID, string p_strQCDevicedItemID, decimal p_decX, decimal p_decSD, decimal p_decCV, string p_strHjalririaID);

        long m_lngDeleteQCReport(long p_lngQCReport_Seq_int, string p_strHjalririaID);

        long m_lngSaveReport(string p_strHjalririaID, ref clsQCReport[] p_objSaveReport, clsQCReport[] p_objUpdateReport);
    }
}
