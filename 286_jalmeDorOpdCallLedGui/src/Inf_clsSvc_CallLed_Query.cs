using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// 叫号屏查询服务接口（诊区医生、候诊名单、医生计划）
    /// </summary>
    [ComImport("Opd.Call.Led.Svc.dll", "jalmeDor.Opd.Call.Led.Svc.clsSvc_CallLed_Query")]
    public interface Inf_clsSvc_CallLed_Query
    {
        long m_lngAreaDoc(string p_strAreaId, string p_strHjalririaID, out DataTable p_dtbResult);
        DataTable m_dtbGetWaitPatient_HY(List<string> p_lstEmpId, bool p_blnSortBySort, string p_strHjalririaID);
        DataTable m_dtbGetWaitPatient(List<string> p_lstEmpId, bool p_blnSortBySort);
        long m_lngGetPlanForYX(string p_strDeptID, out clsDoctorPlanFoxYX_VO[] p_objResult);
        long m_lngGetPatientListForYX(string p_strDoctorID, string p_strTime, out DataTable p_dtbResult);
        long m_lngGetPlanForGY(string p_strAreaId, out List<clsDoctorPlanFoxYX_VO> p_lstResult);
        long m_lngGetPatientListForGY(clsDoctorPlanFoxYX_VO p_objDocVO, int p_intRowNum, out DataTable p_dtbResult);
    }
}
