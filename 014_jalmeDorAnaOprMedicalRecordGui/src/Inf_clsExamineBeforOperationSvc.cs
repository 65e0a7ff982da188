/*
 * Saves pre-operation examination text, keyed by in-patient ID, in-patient date and open date.
 */
using System;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsExamineBeforOperationSvc")]
    public interface Inf_clsExamineBeforOperationSvc
    {
        /// <summary>
        /// The eleven section strings are passed by position, so swapping two still compiles; the
        /// query returns them in this same order.
        /// </summary>
        Int64 m_lngSaveExamineData(string strInPatientID, DateTime dtInPatientDate, DateTime dtOpenDate, DateTime dtModifyDate, string strGeneral, string strHeart, string strBreath, string strEntrails, string strIncretion, string strNerve, string strPhysics, string strTooth, string strOther, string strBiochemistry_New, string strVigour_New, string p_strHjalririaId);
    }
}
