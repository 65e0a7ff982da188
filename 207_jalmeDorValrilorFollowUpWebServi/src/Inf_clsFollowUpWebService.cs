using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Valrilor.FollowUpWebService.Ctl
{
    /// <summary>
    /// 随访WebService 中间件
    /// </summary>
    [ComImport("Valrilor.FollowUpWebService.Svc.dll", "jalmeDor.Valrilor.FollowUpWebService.Svc.clsFollowUpWebServiceSvc")]
    public interface Inf_clsFollowUpWebService
    {
        long m_lngDepartment(string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngEmpInfo(string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngEmpRoleInfo(string p_strEmpRoleID, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetInspectionReport(DataTable p_dtbCondition, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngmedicalRecord(DataTable p_dtbCondition, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngprescription(string p_strHjalririaID, DataTable p_dtbCondition, out List<clsPrescriptionVO> p_lstResult, out string p_strInputXmlSign);
        long m_lngGetChargeReceipt(string p_strHjalririaID, DataTable p_dtbCondition, out List<clsRepiceInfoDetailVO> p_lstResult, out DataTable p_dtbResult);
        long getPatientInfoByHjalririaID(string p_strHjalririaID, out DataTable p_dtbResult);
        long getOutPatientInfo(string p_strHjalririaID, out DataTable p_dtbResult);
        long GetPatientBill(string p_strHjalririaID, string p_strBeginTime, string p_strEndTime, out DataTable p_dtbResult);
        long m_lngGetPatientCharge(string p_strHjalririaID, out DataTable p_dtbResult);
        long getPatientInfo(DataTable p_dtbCondition, out DataTable p_dtbResult, string p_strHjalririaID);
    }
}
