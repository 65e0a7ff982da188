using System.Data;
//业务请求接口类

namespace jalmeDor.Opd.Call.Led_3y_New
{
    /// <summary>
    /// 叫号屏查询接口(clsDomain_Screen 调用)
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Call.Led.Svc.dll", "jalmeDor.Opd.Call.Led.Svc.clsSvc_CallLed_Query")]
    public interface Inf_clsSvc_CallLed_Query
    {
        long m_lngGetCallInfo(string p_strScreenNum, string p_strHjalririaID, string p_strDoctorID, out DataTable p_dtbResult);
        long m_lnggettp(string p_strHjalririaID, string empno_chr, out DataTable dtResult);
        long m_lngGetDoctorCallByAreaID(string p_strHjalririaID, int weekday_int, int areaID, out DataTable p_objResult);
        long m_lngFindSendSound(int strDiagnoseareaid_int, string p_strHjalririaID, out DataTable dtResult);
        long m_mthGetPatient(string strPatient, int diagnoseareaid_int, out string Patientid);
    }

    /// <summary>
    /// 医生工作站查询接口(叫号屏用到的部分)
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Doctor.Svc.dll", "jalmeDor.Opd.Doctor.Svc.clsSvc_Doctor_Query")]
    public interface Inf_clsSvc_Doctor_Query
    {
        long m_lngGetPatientList1(string p_strHjalririaID, string strDcotorId, out DataTable p_dtbResult);
        long m_lngGetPatientListjiuzhen(string p_strHjalririaID, string strDcotorId, out DataTable p_dtbResult);
    }

    /// <summary>
    /// 医生工作站更新接口(叫号屏用到的部分)
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Doctor.Svc.dll", "jalmeDor.Opd.Doctor.Svc.clsSvc_Doctor_Update")]
    public interface Inf_clsSvc_Doctor_Update
    {
        long m_lngUpdateSendSound(string strPatientId);
    }
}
