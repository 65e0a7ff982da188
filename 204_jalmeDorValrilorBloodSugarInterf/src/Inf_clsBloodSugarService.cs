using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Valrilor.BloodSugarInterface.Ctl
{
    /// <summary>
    /// 血糖接口中间件
    /// </summary>
    [ComImport("Valrilor.BloodSugarInterface.Svc.dll", "jalmeDor.Valrilor.BloodSugarInterface.Svc.clsBloodSugarService")]
    public interface Inf_clsBloodSugarService
    {
        long m_lngGetDeptInfo(string p_strHjalririaId, out DataTable p_dtbResult);
        long m_lngGetDeptVsWard(string p_strHjalririaId, out DataTable p_dtbResult);
        long m_lngGetStaffInfo(string p_strHjalririaId, out DataTable p_dtbResult);
        long m_lngGetUserVsDept(string p_strHjalririaId, out DataTable p_dtbResult);
        long m_lngGetPatientInfo(string p_strHjalririaId, string p_strStartTime, out DataTable p_dtbResult);
        long m_lngGetPatientTransferred(string p_strHjalririaId, string p_strStartTime, out DataTable p_dtbResult);
        long m_lngGetLeavePatient(string p_strHjalririaId, string p_strStartTime, out DataTable p_dtbResult);
        long m_lngGetOrderInfo(string p_strHjalririaId, string p_strStartTime, out DataTable p_dtbResult);
        long m_lngGetEndOrderInfo(string p_strHjalririaId, string p_strStartTime, out DataTable p_dtbResult);
        long m_lngUpdateGluInfo(DataTable p_dtbGlu, string p_strHjalririaId);
        long m_lngGetGluInfo(string p_strHjalririaId, string p_strRegisterId, out DataTable p_dtbResult);
    }
}
