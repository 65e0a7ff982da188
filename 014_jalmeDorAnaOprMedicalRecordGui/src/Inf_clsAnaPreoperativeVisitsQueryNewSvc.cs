/*
 * Read contract for the newer preoperative visits query service, which returns data only through
 * out parameters beside an Int64 result. Callers may pass unassigned variables, since C# requires
 * the implementation to assign every out parameter before it returns normally.
 */
using System;
using System.Data;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsAnaPreoperativeVisitsQueryNewSvc")]
    public interface Inf_clsAnaPreoperativeVisitsQueryNewSvc
    {
        /// <summary>
        /// Differs from Inf_clsAnaPreoperativeVisitsQuerySvc by also returning a
        /// clsPreoperativevisits_VOther next to the table.
        /// </summary>
        Int64 m_lngQueryApplicationInfo(jalmeDor.Ana.ValueObject.clsQueryApplication_VO p_objQueryVO, out jalmeDor.Ana.ValueObject.clsPreoperativevisits_VOther p_objVOt, out DataTable p_dtResult, string p_strHjalririaId);
        Int64 m_lngQueryPreoperAnaInfo(int p_intAnaID, out jalmeDor.Ana.ValueObject.clsPreoperativevisits_VOther p_objResult, out jalmeDor.Emr.ValueObject.clsEmrSigns_VO[] p_objSignArr, string p_strHjalririaId);
        Int64 m_lngGetRecordTimeListByPatientID(string p_strPatientID, out System.Collections.Generic.List<jalmeDor.Ana.ValueObject.clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId);
        Int64 m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        Int64 m_lngGetAllEmployeeInfo(out DataTable p_dtResult, string p_strHjalririaId);
    }
}
