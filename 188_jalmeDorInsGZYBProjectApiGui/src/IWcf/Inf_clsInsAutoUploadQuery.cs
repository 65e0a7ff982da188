using System;
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    /// 国家医保自动上传(3501-3507/4101/4201/4205/4301)的中间件查询(Ins.GZYBProjectApi.Svc.dll): 成员即 clsDcl_AutoUpload 调用的方法
    /// </summary>
    [ComImport("Ins.GZYBProjectApi.Svc.dll", "jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_AutoUploadQuery")]
    public interface Inf_clsInsAutoUploadQuery
    {
        long m_lngGet4201MainRecord(string p_begintime, string p_endtime, out DataTable p_dtResult);
        long m_lngGet4201FeeDetailByRecipeId(string p_invoice, out DataTable p_dtResult);
        long m_lngGet4101MainRecord(string begintime, string endtime, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetOrderData(string registerid, out DataTable dtOrders);
        long m_lngGet4301MainRecord(string p_begintime, string p_endtime, out DataTable p_dtResult);
        long m_lngGet4301Detail(string caseid, string recipeid, out DataTable dtCase, out DataTable dtDise, out DataTable dtFeeDetails);
        long m_lngGet3501Data(string begintime, string endtime, out DataTable dtResult);
        long m_lngGet3503Data(string begintime, string endtime, out DataTable dtResult);
        long m_lngGet3504Data(string begintime, string endtime, out DataTable dtResult);
        long m_lngGet3505Data(string begintime, string endtime, out DataTable dtResult);
        long m_lngGet3506Data(string begintime, string endtime, out DataTable dtResult);
        long m_lngGet3507Data(string begintime, string endtime, out DataTable dtResult);
        long m_lngGetAllSubPayRecords_AllData(string p_begintime, string p_endtime, string p_mzzy, string p_uploadstatus, string p_cardNo, string p_IdCard, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGet4205DetailByRecipeId(string p_recipeId, string p_strHjalririaID, out DataTable p_dtMain, out DataTable p_dtDiagnose, out DataTable p_dtFee);
        long m_lngGet4201ADetailByRegisterId(string p_registerId, string p_strHjalririaID, out DataTable p_dtMain, out DataTable p_dtDiagnose, out DataTable p_dtFee);
        long m_lngGetIcdYBVersion(string p_strICDCode, string p_strHjalririaID, out string p_strYbCode, out string p_strYbName);
        long m_lngBlockDataByCaseId(string caseId, string regisetrId, string p_strHjalririaID, out DataTable dtBlock);
        long m_lngGetInHspDateByRegId(string regisetrId, string p_strHjalririaID, out DateTime datInHspDate);
        long m_lngGetEmpNationalCode(string nationalname, string p_strHjalririaID, out string strCode);
    }
}
