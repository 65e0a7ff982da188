/*
 * Declares queries on a patient's allergic-medicine records: fetching them, testing medicines
 * against them and finding a record's sequence ID. Most members take a patient ID, an invalid date
 * and a hjalriria ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.Global.Info
{
    /// <SUMMARY>
    /// Implements Interface of Library Object: Local
    /// </SUMMARY>
    [ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsSvc_PatAllergicMed_Qeury")]
    public interface Inf_clsSvc_PatAllergicMed_Qeury
    {
        /// <summary>
        /// Matching records come back as a value-object array.
        /// </summary>
        long m_lngGetPatAllergicMed(string p_strPatientId, DateTime p_dtInvalidDate, string p_strHjalririaID, out clsVO_PatAllergicMed[] p_objVOArr);

        /// <summary>
        /// Tests one medicine and returns the answer in the int out parameter. The overload below
        /// instead fills a ref dictionary, keyed by medicine ID, with int values.
        /// </summary>
        long m_lngIsPatAllergic(string p_strPatientId, string p_strMedStdId, DateTime p_dtInvalidDate, string p_strHjalririaID, out int p_intResult);
        /// <summary>
        /// 是否过敏
        /// </summary>
        long m_lngIsPatAllergic(string p_strPatientId, ref Dictionary<string, int> p_dictMedStdId, DateTime p_dtInvalidDate, string p_strHjalririaID);

        /// <summary>
        /// Besides the patient ID, it needs the medicine ID and the modifying employee's ID to find
        /// a sequence ID. That ID is a string, the same type the execute interface's delete takes.
        /// </summary>
        long m_lngGetPatAllergicMedSeqId(string p_strPatientId, string p_strMedId, string p_strModEmpId, DateTime p_dtInvalidDate, string p_strHjalririaID, out string p_strSeqId);
        /// <summary>
        /// Takes no patient or hjalriria argument; both dates are outputs only.
        /// </summary>
        long m_lngGetCheckDate(out DateTime p_dtStartDate, out DateTime p_dtEndDate);

        //负载能力测试
        long m_lngTestCom(int SvcDispose, int Exception, DateTime dtBegin, DateTime dtEnd, out DataTable dt);

        /// <summary>
        /// Has the same signature as m_mthGetOpLog in the execute interface, and passes SQL texts
        /// and their parameters as two string lists.
        /// </summary>
        long m_mthGetOpLog(int SvcDispose, int Exception, out DataTable dt, List<string> lstSQL, List<string> lstParameters, string strEx, string strICDCode, string p_strCardno, string p_strName, short m_intStatType, string p_strBeginDate, string p_strEndDate, bool p_blnIsCP);
    }
}
