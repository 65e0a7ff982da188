using System;
using System.Data;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// Read contract for the _obdatix visits. Members mirror Inf_clsAnaPreoperativeVisitsQuerySvc
    /// except for the result type below.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsAnaPreoperativeVisitsQuerySvc_obdatix")]
    public interface Inf_clsAnaPreoperativeVisitsQuerySvc_obdatix
    {
        Int64 m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strHjalririaId);

        Int64 m_lngQueryApplicationInfo(jalmeDor.Ana.ValueObject.clsQueryApplication_VO p_objQueryVO, out DataTable p_dtResult, string p_strHjalririaId);

        /// <summary>
        /// Result is clsPreoperativevisits_obdatix, so out variables typed for the plain query
        /// contract do not fit here.
        /// </summary>
        Int64 m_lngQueryPreoperAnaInfo(int p_intAnaID, out jalmeDor.Ana.ValueObject.clsPreoperativevisits_obdatix p_objResult, out jalmeDor.Emr.ValueObject.clsEmrSigns_VO[] p_objSignArr, string p_strHjalririaId);

        Int64 m_lngGetRecordTimeListByPatientID(string p_strPatientID, out System.Collections.Generic.List<jalmeDor.Ana.ValueObject.clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId);

        Int64 m_lngGetAllEmployeeInfo(out DataTable p_dtResult, string p_strHjalririaId);
    }
}
