/*
 * Read-side consultation calls for the outpatient doctor service, tagged by the ComImport
 * attribute with an assembly file name and a class name. Every method returns a long and hands its
 * data back through out parameters: string arrays, a department name, dates, a value object or
 * DataTables. Some calls take an IPrincipal, while others identify the hospital only by a
 * hjalriria id string.
 */
namespace jalmeDor.Opd.Doctor.Gui
{
    using System;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Opd.ValueObject;

    [ComImport("Opd.Doctor.Svc.dll", "jalmeDor.Opd.Doctor.Svc.clsConsultationService")]
    public interface Inf_clsConsultationService
    {
        long m_lngGetRecordTimeList(IPrincipal p_objPrincipal, string p_strRegisterId, out string[] p_strCreateDateArr, out string[] p_strOpenDateArr);
        long m_lngGetDeptNameById(IPrincipal p_objPrincipal, string p_strDeptId, out string p_strDeptName);
        /// <summary>
        /// Takes no principal. The register id and open date pair is the same key that
        /// m_lngUpdateFirstPrintDate writes, but here the first print date comes back as a string
        /// rather than a DateTime.
        /// </summary>
        long m_lngGetModifyDateAndFirstPrintDate(string p_strRegisterId, string p_strOpenDate, out DateTime p_dtmModifyDate, out string p_strFirstPrintDate);
        long m_lngGetDeleteRecordTimeList(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strDeleteUserID, out string[] p_strCreateDateArr, out string[] p_strOpenDateArr);
        long m_lngGetDeleteRecordTimeListAll(IPrincipal p_objPrincipal, string p_strRegisterId, out string[] p_strCreateDateArr, out string[] p_strOpenDateArr);
        long m_lngCheckUnSignContent(string[] p_strDeptIDArr);
        long m_lngSearchSpesifyDeptConsultationSituation(string p_strDeptID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, int p_intSendOrReceive, out DataTable p_dtbResult);
        long m_lngSearchAllDeptConsultationSituation(DateTime p_dtmStartTime, DateTime p_dtmEndTime, out DataTable p_dtbResult);
        long m_lngGetAllRecords(string strPatientID, string p_strHjalririaId, out DataTable dtResult);
        long m_lngGetAllDept(string strHjalririaID, out DataTable dtResult);
        long m_lngGetRecordByOpenDate(string strOpenDate, string strHjalririaId, out clsConsultationRecord objConsult_VO, out DataTable dtResult);
        long m_lngGetRecordsByDeptlist(string strEmpid, string strHjalririaId, out DataTable dtResult);
        long m_lngGetPatientInfoByCardNo(string strCardNo, string strHjalririaId, out DataTable dtResult);
        long m_lngGetDoctorList(string strDeptId, string strHjalririaId, out DataTable dtResult);
    }
}
