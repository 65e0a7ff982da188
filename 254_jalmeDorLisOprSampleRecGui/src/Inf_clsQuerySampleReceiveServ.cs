namespace jalmeDor.Lis.Opr.SampleRec.Gui
{
    using System.Collections.Generic;
    using System.Data;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Lis.ValueObject;

    /// <summary>
    /// 标本核收查询服务（clsDcl_SampleReceive）
    /// </summary>
    [ComImportAttribute("Lis.Opr.SampleRec.Svc.dll", "jalmeDor.Lis.Opr.SampleRec.Svc.clsQuerySampleReceiveServ")]
    public interface Inf_clsQuerySampleReceiveServ
    {
        long m_lngAppEmergency(string p_strHjalririaID, out DataTable p_dtResult);

        long m_lngGetAllCheckCategory(string p_strHjalririaID, out DataTable p_dtbCheckCategory);

        long m_lngGetAllSampleType(string p_strHjalririaID, out DataTable p_dtResult);

        long m_lngQueryAcceptSampleInfo(string p_strHjalririaID, clsLISApplicationSchVO p_objQuerySampleInfoVo, out clsSampleInfo[] p_objSampleInfoArr);

        long m_lngQueryAppID(string p_strDevID, string p_strDevSamleID, string p_strHjalririaID, out string p_strDeviceID, out string p_strInsertSeq);

        long m_lngQueryChekNo(string p_strSampleID, string p_strHjalririaID, out string p_strCheckNO);

        long m_lngQueryCharge(string p_strSampleID, string p_strHjalririaID, out string p_strPyStatus);

        long m_lngQueryInsertSeq(string p_strDevID, string p_strDevSamleID, string p_strHjalririaID, out string p_strSeq);

        long m_lngQueyInventoryBarcodeInfo(string p_strBarcode, string p_strHjalririaID, out DataTable p_dtResult);

        /// <summary>
        /// p_intMode: 0 或 1，由 clsDcl_SampleReceive 按医院及条码长度给出
        /// </summary>
        long m_lngQuerySampleInfoByBarcode(string p_strBarCode, string p_strHjalririaID, out List<clsSampleInfo> p_objSampleInfoVO, int p_intMode);

        long m_QuerySampleStatus(string p_strSampleID, string p_strHjalririaID, out LisSampleStatus p_SampleStatus, out LisReportStatus p_ReportStatus, out bool p_blnCharge);

        long m_QuerySampleStatus(string p_strSampleID, string p_strHjalririaID, out LisSampleStatus p_SampleStatus, out LisReportStatus p_ReportStatus, out bool p_blnCharge, out string p_strAppID);
    }

    /// <summary>
    /// 标本核收、回退服务（clsDcl_SampleReceive）
    /// </summary>
    [ComImportAttribute("Lis.Opr.SampleRec.Svc.dll", "jalmeDor.Lis.Opr.SampleRec.Svc.clsSampleReceive_Serv")]
    public interface Inf_clsSampleReceive_Serv
    {
        long m_lngSampleBack(string p_strSampleID, string p_strAcceptID, string[] p_strSourceItemIDArr, string p_strHjalririaID);

        long m_lngUpdateAccept(string p_strSampleID, string p_strAcceptDate, string p_strAcceptID, string[] p_strSourceItemIDArr, string p_strHjalririaID);

        long m_lngUpdateCheckNO(string p_strAppID, string p_strDeviceID, string p_strSampleID, string p_strInserSeq, string p_strCheckNo, string p_strHjalririaID);

        long m_lngUpdateStatus(string p_strSampleBarcode, string p_strInvenBarcode, string p_strHjalririaID);
    }
}
