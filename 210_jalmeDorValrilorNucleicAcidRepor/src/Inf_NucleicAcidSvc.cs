using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using Valrilor.NucleicAcidReport.Vo;

namespace jalmeDor.Valrilor.NucleicAcidReport.Gui
{
    /// <summary>
    /// 核酸检测报告查询中间件接口
    /// </summary>
    [ComImport("Valrilor.NucleicAcidReport.Svc.dll", "jalmeDor.Valrilor.NucleicAcidReport.Svc.clsNucleicAcidQuerySvc")]
    public interface Inf_NucleicAcidQuerySvc
    {
        long m_lngGetNucleicAcidReportData(string p_datBegin, string p_datEnd, string p_strHjalririaID, out DataTable p_dtResult);
        long SearchYueSampleByCondition(Dictionary<string, QueryParameter> query, string hjalririaID, out DataTable dtResult);
        long m_lngGetYueSampleResultData(string p_Barcode, string hjalririaID, out DataTable p_dtResult);
        long m_lngGetYueSampleResultData(bool p_intCountAll, string p_datBegin, string p_datEnd, int p_intUpload, int p_intPageNumber, int p_intPageSize, string hjalririaID, out DataTable p_dtResult);
        long QueryXinGuanOrderDicById(string orderId, string hjalririaID, out DataTable dtResult);
        long QueryLisCheckItemByUnitId(string unitId, string hjalririaID, out DataTable dtResult);
        long QueryEmpData(string hjalririaID, out DataTable dtResult);
        long QuerySampleCountByEmpID(string empid, string hjalririaID, out int count);
        long QueryReportForms(string beginTime, string endTime, string hjalririaID, out DataTable dtForms);
        long QueryReportFormCells(string formId, string hjalririaID, out List<CellIndexItem> cells);
    }

    /// <summary>
    /// 核酸检测报告保存中间件接口
    /// </summary>
    [ComImport("Valrilor.NucleicAcidReport.Svc.dll", "jalmeDor.Valrilor.NucleicAcidReport.Svc.clsNucleicAcidUpdateSvc")]
    public interface Inf_NucleicAcidUpdateSvc
    {
        long QuerySysConfig(string type, string hjalririaID, out DataTable dtDatas);
        long SaveSysConfigData(string strType, string hjalririaID, DataTable dtConfig);
        long SaveReportUploadStatus(string appid, string hjalririaID, int uploadStatus);
        long SaveReportUploadStatus_Yue(string sampleBarcode, string hjalririaID, int uploadStatus);
        long SaveHttpLog(string infno, string empID, string empNo, string url, string method, string data, string hostName, string mac, string ip, string hjalririaID);
        long SaveYueSampleInfo(List<SampleGetResponse_Vo> vos, YueSampleResult result, string empid, string hjalririaID);
        long SaveYueSampleInfoResult(List<YueSampleResult> result, string hjalririaID);
        long DeleteSampleinfo(List<SampleGetResponse_Vo> vos, string hjalririaID);
        long CancelDeleteSampleinfo(List<SampleGetResponse_Vo> vos, string hjalririaID);
        long ModifySampleinfo(SampleGetResponse_Vo oldVo, SampleGetResponse_Vo vo, string hjalririaID);
        long SaveFormReport(FormReportInfo info, List<CellIndexItem> cells, string hjalririaID, out string formId);
        long ModifyFormCode(FormReportInfo info, string hjalririaID);
    }
}
