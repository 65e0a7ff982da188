/*
 * Read-side contract, bound by ComImport to clsRequisitionSvc in Ana.Opr.Scheduling.Svc.dll, that
 * returns records through out parameters and a long status.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ana.Base.Gui
{
    using jalmeDor.Ana.ValueObject;
    using jalmeDor.Base.ObjectGenerator;
    /// <summary>
    /// Inf_clsRecordQuerySvc 的摘要说明。
    /// </summary>
    [ComImport("Ana.Opr.Scheduling.Svc.dll", @"jalmeDor.Ana.Opr.Scheduling.Svc.clsRequisitionSvc")]
    public interface Inf_clsRecordQuerySvc
    {
        long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strHospitlid_chr);
        /// <summary>
        /// Returns the patient's records as a list, while m_lngGetRecordContentByPatientID also
        /// needs an open date and returns a single record.
        /// </summary>
        long m_lngGetRecordTimeListByPatientID(string p_strPatientID, out List<clsRecordContentBase> p_lstRecordContent, string p_strHospitlid_chr);
    }
}
