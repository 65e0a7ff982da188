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
    [ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsSvc_PatAllergicMed_Excute")]
    public interface Inf_clsSvc_PatAllergicMed_Excute
    {
        /// <summary>
        /// Insert and update both take the whole value object plus the hjalriria ID.
        /// </summary>
        long m_lngInsertPatAllergicMed(clsVO_PatAllergicMed p_objVO, string p_strHjalririaID);
        long m_lngUpdatePatAllergicMed(clsVO_PatAllergicMed p_objVO, string p_strHjalririaID);
        /// <summary>
        /// Deletes by sequence ID, the value returned by m_lngGetPatAllergicMedSeqId in the query
        /// service.
        /// </summary>
        long m_lngDeletePatAllergicMed(string p_strSeqId, string p_strHjalririaID);

        //负载能力测试
        long m_lngTestCom(int SvcDispose, int Exception, DateTime dtBegin, DateTime dtEnd, out DataTable dt);

        /// <summary>
        /// Same signature as the query service's m_mthGetOpLog.
        /// </summary>
        long m_mthGetOpLog(int SvcDispose, int Exception, out DataTable dt, List<string> lstSQL, List<string> lstParameters, string strEx, string strICDCode, string p_strCardno, string p_strName, short m_intStatType, string p_strBeginDate, string p_strEndDate, bool p_blnIsCP);
    }
}
