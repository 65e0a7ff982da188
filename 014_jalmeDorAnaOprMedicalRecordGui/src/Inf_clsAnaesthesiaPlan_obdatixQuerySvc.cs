/*
 * Read contract for the _obdatix anaesthesia plan service. Its members match
 * Inf_clsAnaesthesiaPlanQuerySvc name for name, including the sign form and tag arguments; only
 * the application query's parameter type differs.
 */
using System;
using System.Data;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsAnaesthesiaPlan_obdatixQuerySvc")]
    public interface Inf_clsAnaesthesiaPlan_obdatixQuerySvc
    {
        Int64 m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strSignFormId, string p_strSignTagId, string p_strHjalririaId);

        /// <summary>
        /// Takes clsQueryApplicationcqsz_VO where the plain plan query takes
        /// clsQueryApplication_VO, so code written against the plain contract needs this type here.
        /// </summary>
        Int64 m_lngQueryApplicationInfo(jalmeDor.Ana.ValueObject.clsQueryApplicationcqsz_VO p_objQueryVO, out DataTable p_dtResult, string p_strHjalririaId);
        Int64 m_lngQueryPlanInfo(int p_intAnaID, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecondContent, string p_strSignFormId, string p_strSignTagId, string p_strHjalririaId);
        Int64 m_lngGetAllEmployeeInfo(out DataTable p_dtResult, string p_strHjalririaId);
        Int64 m_lngAnaMZDoc(int p_intAnaID, out jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO[] p_objSignArr, string p_strHjalririaId);
    }
}
