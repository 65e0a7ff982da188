/*
 * Write contract for PCA register records, marked with a ComImport attribute naming
 * Ana.Opr.MedicalRecord.Svc.dll and the service type. Add, modify and delete each take a whole
 * clsRecordContentBase, while the status update picks its record by patient ID and open date.
 */
using System;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsAnaPCARegisterService")]
    public interface Inf_clsAnaPCARegisterService
    {
        Int64 m_lngAddNewRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        Int64 m_lngModifyRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        Int64 m_lngDeleteRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        Int64 m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHjalririaId);
    }
}
