/*
 * Declares the update contract that ComImport binds to clsSvc_ExamineAndRemind_Update in
 * Ins.ExamineAndRemind.Svc.dll. Every method returns a long and takes the hjalriria ID as its last
 * argument.
 */
namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Ins.ExamineAndRemind.ValueObject;

    [ComImport("Ins.ExamineAndRemind.Svc.dll", "jalmeDor.Ins.ExamineAndRemind.Svc.clsSvc_ExamineAndRemind_Update")]
    public interface Inf_clsInExamineAndRemindUpdate
    {
        long m_lngSaveDictory(DataTable dtSource, string p_strHjalririaID);

        long m_lngDeleteYBDictory(string p_strType, string p_strHjalririaID);

        /// <summary>
        /// The hjalriria ID comes last here. Both IDs are strings, so swapping them still compiles.
        /// </summary>
        long m_lngSaveMZData(RequestApi3163_Data_Vo DataVo,string strPatientID, string p_strHjalririaID);
        /// <summary>
        /// Inpatient counterpart of m_lngSaveMZData. It adds diagnosis text and a diagnosis ID
        /// string before the hjalriria ID.
        /// </summary>
        long m_lngSaveZYData(RequestApi3165_Data_Vo DataVo, string strPatientID, string Diagnoses, string DiagnosesID, string p_strHjalririaID);


        long m_lngSaveAutoTime(string p_strTime, string p_strHjalririaID);

        long m_lngUpdateYBUploadState(List<String> p_lstSERIESID, string p_strHjalririaID);
    }
}
