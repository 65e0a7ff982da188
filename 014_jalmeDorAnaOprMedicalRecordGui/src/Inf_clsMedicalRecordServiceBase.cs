/*
 * Read contract for generic record access: record headers by patient ID, and record content either
 * as a list or as a single record.
 */
using System;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsMedicalRecordServiceBase")]
    public interface Inf_clsMedicalRecordServiceBase
    {
        //获取病历头信息
        Int64 m_lngGetRecordHead(string p_strPatientID, out System.Collections.Generic.List<jalmeDor.Ana.ValueObject.clsRecordContentBase> p_lstHead, string p_strHjalririaId);

        //获取病历具体信息
        Int64 m_lngGetRecordContent(string p_strPatientID, DateTime p_dtmInPatient, out System.Collections.Generic.List<jalmeDor.Ana.ValueObject.clsRecordContentBase> p_lstContent, string p_strHjalririaId);
        /// <summary>
        /// Overloads the previous method, since both take string, DateTime, out and string. The
        /// compiler picks the overload by the out variable's type: List for all content, or
        /// clsRecordContentBase for one record.
        /// </summary>
        Int64 m_lngGetRecordContent(string p_strPatientID, DateTime p_dtmOpen, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objContent, string p_strHjalririaId);
    }
}
