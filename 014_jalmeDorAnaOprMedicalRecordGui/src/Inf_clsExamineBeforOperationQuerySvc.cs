/*
 * Reads pre-operation examination text for one patient, keyed by in-patient ID, in-patient date
 * and open date.
 */
using System;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsExamineBeforOperationQuerySvc")]
    public interface Inf_clsExamineBeforOperationQuerySvc
    {
        /// <summary>
        /// Returns thirteen text sections as out strings. The first eleven follow the order of the
        /// string arguments of m_lngSaveExamineData; p_strCheckout1 and p_strCheckout2 have no
        /// counterpart in the save call.
        /// </summary>
        Int64 m_lngGetExamineData(string strInPatientID, DateTime dtInPatientDate, DateTime dtOpenDate, out string strGeneral, out string strHeart, out string strBreath, out string strEntrails, out string strIncretion, out string strNerve, out string strPhysics, out string strTooth, out string strOther, out string strBiochemistry_New, out string strVigour_New, out string p_strCheckout1, out string p_strCheckout2, string p_strHjalririaId);
    }
}
