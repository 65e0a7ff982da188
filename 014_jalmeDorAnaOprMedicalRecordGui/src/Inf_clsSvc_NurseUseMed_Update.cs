/*
 * Saves common-use medicines as a whole DataTable, so the table's columns, not typed parameters,
 * define what gets sent.
 */
using System;
using System.Data;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsSvc_NurseUseMed_Update")]
    public interface Inf_clsSvc_NurseUseMed_Update
    {
        Int64 m_lngSaveCommonUseMed(DataTable p_dtbRecord, string p_strHjalririaId);
    }
}
