/*
 * Write contract for the _obdatix preoperative visit service, whose attribute names its type in
 * Ana.Opr.MedicalRecord.Svc.dll. Each method returns an Int64 and takes p_strHjalririaId as its
 * last argument.
 */
using System;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// Preoperative visit records, _obdatix variant. Add, delete and modify each take the whole record
    /// content.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsAnaPreoperativeVisitSvc_obdatix")]
    public interface Inf_clsAnaPreoperativeVisitSvc_obdatix
    {
        Int64 m_lngAddNewRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        Int64 m_lngDeleteRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        Int64 m_lngModifyRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        /// <summary>
        /// Unlike the other three calls, this one needs no record object: the record is identified
        /// by patient ID and open date.
        /// </summary>
        Int64 m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHjalririaId);
    }
}
