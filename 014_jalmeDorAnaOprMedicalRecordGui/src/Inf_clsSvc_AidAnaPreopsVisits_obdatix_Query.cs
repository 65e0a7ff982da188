/*
 * Read contract for _obdatix AidAnaPreopsVisits records. It returns a
 * clsVO_AidAnaPreopsVisits_obdatix either by patient ID and open date or by AnaID, and also
 * returns application and employee tables.
 */
using System;
using System.Data;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsSvc_AidAnaPreopsVisits_obdatix_Query")]
    public interface Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query
    {
        Int64 m_lngGetOpsAppInfo(jalmeDor.Ana.ValueObject.clsQueryApplication_VO p_objQueryVO, out DataTable p_dtbResult, string p_strHjalririaId);

        Int64 m_lngGetAidAnaPreopsVisits(string p_strPatientID, DateTime p_dtmOpenDate, out jalmeDor.Ana.ValueObject.clsVO_AidAnaPreopsVisits_obdatix p_objVO, string p_strHjalririaId);

        /// <summary>
        /// Overload keyed by a long AnaID; an int argument converts implicitly to long and resolves
        /// to this overload.
        /// </summary>
        Int64 m_lngGetAidAnaPreopsVisits(long p_lngAnaID, out jalmeDor.Ana.ValueObject.clsVO_AidAnaPreopsVisits_obdatix p_objVO, string p_strHjalririaId);

        Int64 m_lngGetAllEmployeeInfo(out DataTable p_dtbResult, string p_strHjalririaId);
    }
}
