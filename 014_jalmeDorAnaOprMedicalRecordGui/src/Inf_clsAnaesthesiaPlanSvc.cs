/*
 * Write contract for anaesthesia plans. Add and modify take the whole record content, but
 * m_lngDeleteAnaPlan needs only p_intAnaID and the open date, so no record object is needed to
 * delete.
 */
using System;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsAnaesthesiaPlanSvc")]
    public interface Inf_clsAnaesthesiaPlanSvc
    {
        Int64 m_lngModifyRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);

        Int64 m_lngAddNewRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);

        Int64 m_lngDeleteAnaPlan(int p_intAnaID, DateTime p_dtmOpenDate, string p_strHjalririaId);
    }
}
