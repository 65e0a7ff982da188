/*
 * Read contract for anaesthesia plans. Unlike the visit queries, the record lookups also take
 * p_strSignFormId and p_strSignTagId, placed after the out parameter and before p_strHjalririaId.
 */
using System;
using System.Data;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsAnaesthesiaPlanQuerySvc")]
    public interface Inf_clsAnaesthesiaPlanQuerySvc
    {
        Int64 m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strSignFormId, string p_strSignTagId, string p_strHjalririaId);

        Int64 m_lngQueryApplicationInfo(jalmeDor.Ana.ValueObject.clsQueryApplication_VO p_objQueryVO, out DataTable p_dtResult, string p_strHjalririaId);
        /// <summary>
        /// Looks the plan up by p_intAnaID rather than by patient ID and open date.
        /// </summary>
        Int64 m_lngQueryPlanInfo(int p_intAnaID, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecondContent, string p_strSignFormId, string p_strSignTagId, string p_strHjalririaId);
        Int64 m_lngGetAllEmployeeInfo(out DataTable p_dtResult, string p_strHjalririaId);
        /// <summary>
        /// Returns signers as clsEmrEmployeeBase_VO, not the clsEmrSigns_VO arrays the visit
        /// queries return.
        /// </summary>
        Int64 m_lngAnaMZDoc(int p_intAnaID, out jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO[] p_objSignArr, string p_strHjalririaId);
    }
}
