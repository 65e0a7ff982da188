using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 疾病小结记录
    /// </summary>
    [Serializable]
    public class clsDiseaseSummaryRecordContent : clsTrackRecordContent
    {
        /// <summary>
        /// Not initialized, so it starts at default(DateTime), equal to DateTime.MinValue; the
        /// string fields start at string.Empty instead.
        /// </summary>
        public DateTime m_dtmCreateDate1;
        /// <summary>
        /// Each section below (admission state, admission diagnosis, treatment, discharge state,
        /// discharge diagnosis, outcome) has a _Right, a plain and an XML field, all starting as
        /// string.Empty.
        /// </summary>
        public int m_intstatus = 0;
        /// <summary>
        /// 入院情况        
        /// </summary>
        public string m_strInHjalririaCase_Right = string.Empty;
        /// <summary>
        /// 入院情况 
        /// </summary>
        public string m_strInHjalririaCase = string.Empty;
        /// <summary>
        /// 入院情况xml
        /// </summary>
        public string m_strInHjalririaCaseXML = string.Empty;
        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strInHjalririaDiagnose_Right = string.Empty;
        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strInHjalririaDiagnose = string.Empty;
        /// <summary>
        /// 入院诊断xml
        /// </summary>
        public string m_strInHjalririaDiagnoseXML = string.Empty;

        /// <summary>
        /// 诊疗        
        /// </summary>
        public string m_strDiagnoseBy_Right = string.Empty;
        /// <summary>
        /// 诊疗 
        /// </summary>
        public string m_strDiagnoseBy = string.Empty;
        /// <summary>
        /// 诊疗xml
        /// </summary>
        public string m_strDiagnoseByXML = string.Empty;

        /// <summary>
        /// 出院情况        
        /// </summary>
        public string m_strCurrentCase_Right = string.Empty;
        /// <summary>
        /// 出院情况 
        /// </summary>
        public string m_strCurrentCase = string.Empty;
        /// <summary>
        /// 出院情况xml
        /// </summary>
        public string m_strCurrentCaseXML = string.Empty;
        /// <summary>
        /// 出院诊断
        /// </summary>
        public string m_strCurrentDiagnose_Right = string.Empty;
        /// <summary>
        /// 出院诊断
        /// </summary>
        public string m_strCurrentDiagnose = string.Empty;
        /// <summary>
        /// 出院诊断xml
        /// </summary>
        public string m_strCurrentDiagnoseXML = string.Empty;


        /// <summary>
        /// 转归        
        /// </summary>
        public string m_strReferral_Right = string.Empty;
        /// <summary>
        /// 转归 
        /// </summary>
        public string m_strReferral = string.Empty;
        /// <summary>
        /// 转归xml
        /// </summary>
        public string m_strReferralXML = string.Empty;

    }
}
