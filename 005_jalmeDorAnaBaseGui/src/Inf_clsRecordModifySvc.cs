/*
 * Service contract, bound by ComImport to clsRequisitionModifySvc in Ana.Opr.Scheduling.Svc.dll,
 * for adding, modifying and deleting clsRecordContentBase records. Each call returns a long
 * status.
 */
using System;

namespace jalmeDor.Ana.Base.Gui
{
    using jalmeDor.Ana.ValueObject;
    using jalmeDor.Base.ObjectGenerator;
    /// <summary>
    /// Inf_clsRecordModifySvc 的摘要说明。
    /// </summary>
    [ComImport("Ana.Opr.Scheduling.Svc.dll", @"jalmeDor.Ana.Opr.Scheduling.Svc.clsRequisitionModifySvc")]
    public interface Inf_clsRecordModifySvc
    {
        long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent, string p_strHospitlid_chr);
        long m_lngModifyRecord(clsRecordContentBase p_objRecordContent, string p_strHospitlid_chr);
        long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent, string p_strHospitlid_chr);
        /// <summary>
        /// Changes a status by patient ID and open date with an operator ID, and needs no record
        /// object.
        /// </summary>
        long m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHospitlid_chr);
    }
}
