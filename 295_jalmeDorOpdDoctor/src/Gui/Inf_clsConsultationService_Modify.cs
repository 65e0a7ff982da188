/*
 * Write-side consultation calls, tagged with the same assembly as the read-side interface. Each
 * returns a long, and most take the record or its key as plain strings.
 */
namespace jalmeDor.Opd.Doctor.Gui
{
    using System;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Opd.ValueObject;
    using jalmeDor.Base.ValueObject;


    [ComImport("Opd.Doctor.Svc.dll", "jalmeDor.Opd.Doctor.Svc.clsConsultationService_Modify")]
    public interface Inf_clsConsultationService_Modify
    {
        long m_lngUpdateFirstPrintDate(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strOpenDate, DateTime p_dtmFirstPrintDate);
        long m_lngSaveConsultRecords(clsConsultationRecord objConsult_VO);
        long m_lngModdifyRecordByOpenDate(string strOpenDate, string strHjalririaId, clsConsultationRecord objConsult_VO);
        /// <summary>
        /// Saves a doctor array together with one consultation record in a single call for the
        /// given hjalriria.
        /// </summary>
        long m_lngSaveConsultationApply(clsConsultationRecordDoctor[] objConDoctor_VO, clsConsultationRecord objConsult_VO, string strHjalririaId);
        /// <summary>
        /// This call and m_lngSaveYhyhid share the key of open date, patient id and hjalriria id.
        /// m_lngModdifyRecordByOpenDate uses only the open date and hjalriria id.
        /// </summary>
        long m_lngDelConsultationRecord(string strOpenDate, string strPatientId, string strHjalririaId, string strOperDoctorId);
        long m_lngSaveYhyhid(string strOpenDate, string strPatientId, string strHjalririaId, string strYkyhId);
    }
}
