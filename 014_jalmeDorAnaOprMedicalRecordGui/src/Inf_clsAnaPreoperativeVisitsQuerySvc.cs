/*
 * Read contract for preoperative visits, with every result returned through out parameters. It
 * offers a record list per patient, one record by patient and open date, application data as a
 * table, visit data by p_intAnaID, and an employee table.
 */
using System;
using System.Data;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsAnaPreoperativeVisitsQuerySvc")]
    public interface Inf_clsAnaPreoperativeVisitsQuerySvc
    {
        Int64 m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);

        Int64 m_lngQueryApplicationInfo(jalmeDor.Ana.ValueObject.clsQueryApplication_VO p_objQueryVO, out DataTable p_dtResult, string p_strHjalririaId);

        /// <summary>
        /// Returns clsPreoperativevisits_VO, not the clsPreoperativevisits_VOther of the newer
        /// query contract, so callers switching contracts must change the out variable's type.
        /// </summary>
        Int64 m_lngQueryPreoperAnaInfo(int p_intAnaID, out jalmeDor.Ana.ValueObject.clsPreoperativevisits_VO p_objResult, out jalmeDor.Emr.ValueObject.clsEmrSigns_VO[] p_objSignArr, string p_strHjalririaId);

        Int64 m_lngGetRecordTimeListByPatientID(string p_strPatientID, out System.Collections.Generic.List<jalmeDor.Ana.ValueObject.clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId);

        Int64 m_lngGetAllEmployeeInfo(out DataTable p_dtResult, string p_strHjalririaId);
    }
}
