/*
 * Write contract for _obdatix anaesthesia plans, with the same three signatures as
 * Inf_clsAnaesthesiaPlanSvc: record content for add and modify, and p_intAnaID with the open date
 * for deleting a plan.
 */
using System;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsAnaesthesiaPlan_obdatixSvc")]
    public interface Inf_clsAnaesthesiaPlan_obdatixSvc
    {
        Int64 m_lngModifyRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        Int64 m_lngAddNewRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        Int64 m_lngDeleteAnaPlan(int p_intAnaID, DateTime p_dtmOpenDate, string p_strHjalririaId);
    }
}
