/*
 * Write contract for ICF records. Add and modify take whole record content, while the status
 * update and delete are keyed by p_intAnaID, with the delete also keyed by open date.
 */
using System;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsICFModifySvc")]
    public interface Inf_clsICFModifySvc
    {

        Int64 m_lngAddNewRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);

        Int64 m_lngModifyRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);

        Int64 m_lngUpdateAnaReqStatus(int p_intAnaID, int p_intStatus, string p_strHjalririaId);

        Int64 m_lngDeleteICF(int p_intAnaID, DateTime p_dtmOpenDate, string p_strHjalririaId);
    }
}
