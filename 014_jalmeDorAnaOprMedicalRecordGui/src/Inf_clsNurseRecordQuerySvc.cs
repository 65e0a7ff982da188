/*
 * Read contract for nurse records: application data, record lists and content by patient, an
 * employee table, and several tables per p_intAnaID. Every result arrives in out parameters, and
 * the Int64 return is the call's only direct value.
 */
using System;
using System.Data;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsNurseRecordQuerySvc")]
    public interface Inf_clsNurseRecordQuerySvc
    {
        /// <summary>
        /// Returns a clsNurseRecord together with the application table, so one call yields both
        /// the object and the table.
        /// </summary>
        Int64 m_lngQueryApplicationInfo(jalmeDor.Ana.ValueObject.clsQueryApplication_VO p_objQueryVO, out jalmeDor.Ana.ValueObject.clsNurseRecord p_objVOt, out DataTable p_dtResult, string p_strHjalririaId);
        Int64 m_lngQueryPreoperAnaInfo(int p_intAnaID, out jalmeDor.Ana.ValueObject.clsNurseRecord p_objResult, out jalmeDor.Emr.ValueObject.clsEmrSigns_VO[] p_objSignArr, string p_strHjalririaId);
        Int64 m_lngGetRecordTimeListByPatientID(string p_strPatientID, out System.Collections.Generic.List<jalmeDor.Ana.ValueObject.clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId);
        Int64 m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        Int64 m_lngGetAllEmployeeInfo(out DataTable p_dtResult, string p_strHjalririaId);
        /// <summary>
        /// Fills three separate tables in one call, named dtRsult, dtRsultParam and dtRsultEvent.
        /// All three are out parameters and must be received by the caller.
        /// </summary>
        Int64 m_lngGetRecordInfo(int p_intAnaID, out System.Data.DataTable dtRsult, out System.Data.DataTable dtRsultParam, out System.Data.DataTable dtRsultEvent, string p_strHjalririaId);
        Int64 m_lngGetAllBoold(int p_intAnaID, out DataTable p_dtResult, string p_strHjalririaId);
        Int64 m_lngGetAllUrine(int p_intAnaID, out DataTable p_dtResult, string p_strHjalririaId);
        Int64 m_lngGetAfterOprationName(int p_intAnaID, out System.Data.DataTable p_dtResult, string p_strHjalririaId);
    }
}
