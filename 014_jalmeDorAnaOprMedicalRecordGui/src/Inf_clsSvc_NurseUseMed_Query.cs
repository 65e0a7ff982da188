/*
 * Read contract for common-use medicines, suggested dosage units and medicine categories, each
 * returned through an out parameter.
 */
using System;
using System.Data;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsSvc_NurseUseMed_Query")]
    public interface Inf_clsSvc_NurseUseMed_Query
    {
        /// <summary>
        /// Filtered by p_strType; returns a DataTable, the same type that m_lngSaveCommonUseMed
        /// takes.
        /// </summary>
        Int64 m_lngGetCommonUseMed(string p_strType, out DataTable p_dtbRecord, string p_strHjalririaId);

        Int64 m_lngGetSuggestDosageUnitArr(out jalmeDor.Ana.ValueObject.clsPublicIDAndName[] p_objResultArr, string p_strHjalririaId);

        Int64 m_lngGetAllCategory(out jalmeDor.Ana.ValueObject.clsMedicineCategory[] p_objCatrgoryArr, string p_strHjalririaId);
    }
}
