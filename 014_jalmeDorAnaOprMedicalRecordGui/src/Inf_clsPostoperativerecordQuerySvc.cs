/*
 * Read contract for postoperative records: a record list and one record by patient, application
 * data as a table, and the postoperative data by p_intAnaID.
 */
using System;
using System.Data;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsPostoperativerecordQuerySvc")]
    public interface Inf_clsPostoperativerecordQuerySvc
    {
        Int64 m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);

        Int64 m_lngGetRecordTimeListByPatientID(string p_strPatientID, out System.Collections.Generic.List<jalmeDor.Ana.ValueObject.clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId);

        Int64 m_lngQueryApplicationInfo(jalmeDor.Ana.ValueObject.clsQueryApplication_VO p_objQueryVO, out DataTable p_dtResult, string p_strHjalririaId);

        /// <summary>
        /// Returns a clsPostoperativerecord_VO plus an array of clsEmrSigns_VO, matching the
        /// two-output shape of the preoperative visit query.
        /// </summary>
        Int64 m_lngQueryPostopAnaInfo(int p_intAnaID, out jalmeDor.Ana.ValueObject.clsPostoperativerecord_VO p_objResult, out jalmeDor.Emr.ValueObject.clsEmrSigns_VO[] p_objSignArr, string p_strHjalririaId);
    }
}
