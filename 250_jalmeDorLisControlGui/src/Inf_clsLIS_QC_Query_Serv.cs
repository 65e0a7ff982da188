namespace jalmeDor.Lis.Control.Gui
{
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Lis.ValueObject;

    /// <summary>
    /// 质控数据查询服务（clsDcl_LISQC_Data）
    /// </summary>
    [ComImportAttribute("Lis.Control.Svc.dll", "jalmeDor.Lis.Control.Svc.clsLIS_QC_Query_Serv")]
    public interface Inf_clsLIS_QC_Query_Serv
    {
        long m_lngQueryQCBatchDetialInfo(IPrincipal p_objPrincipal, long p_lngQCBatchSeq, string p_strDeviceQCItemID, string p_strHjalririaID, out clsQC_BatchDetial[] p_objQCBatchDetialArr);

        long m_lngQueryQCData(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, long p_lngQCBatchSeq, string[] p_strQCItemIDArr, string p_strHjalririaID, out clsQCDataByDay[] p_objQCDataArr);

        long m_lngQueryBatchDetialQCData(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, clsQC_BatchDetial[] p_objQCBatchDetialArr, string p_strHjalririaID, out clsQC_Data[] p_objQCDataArr);

        long m_lngQueryDeviceQCData(IPrincipal p_objPrincipal, string p_strDeviceID, string p_strBeginDate, string p_strEndDate, string[] p_strQCSampleIDArr, string p_strHjalririaID, out clsQCDeviceData[] p_objQCDeviceDataArr);

        long m_lngQueryQCReportInfo(IPrincipal p_objPrincipal, long p_lngQCBatchSeq, string p_strDeviceID, string p_strQCItemID, string p_strHjalririaID, out clsQCReport[] p_objQCReportArr, out DataTable p_dtResult, out clsQC_BatchDetial p_objQCBatchDetial);

        long m_lngQueryQCReportInfo(string p_strBeginDate, string p_strEndDate, long p_lngQCBatchSeq, string p_strDeviceID, string p_strQCItemID, string p_strHjalririaID, out DataTable p_dtResult);

        long m_lngQueryDeviceList(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult);

        long m_lngQueryResult(IPrincipal p_objPrincipal, clsLisQCBatchSchVO p_objSch, string p_strStartDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtResult, out DataTable p_dtQcResult);

        long m_lngQueryItemQCResult(string p_strDeviceID, long p_lngBatchSeq, string p_strCheckItemID, string p_strBeginData, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtResult);

        long m_lngQueryQCReportBatch(string p_strBeginDate, string p_strEndDate, long p_lngQCBatchSeq, string p_strDeviceID, string p_strHjalririaID, out DataTable p_dtResult);

        long m_lngQueryQCLot(IPrincipal p_objPrincipal, clsLisQCBatchSchVO p_objSch, string p_strHjalririaID, out DataTable p_dtResult);

        long m_lngGetQCMonthReport(string p_strBeginData, string p_strEndDate, long p_lngQCBatchSeq, string p_strDeviceID, string p_strDeviceCheckItemID, string p_strHjalririaID, out DataTable p_dtResult);
    }
}
