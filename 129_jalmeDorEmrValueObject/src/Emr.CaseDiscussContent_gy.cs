/*
 * Holds one case-discussion summary record as plain public fields added to what
 * clsTrackRecordContent supplies. It has no methods, so callers fill and read the fields directly.
 * Strings start empty and dates start at DateTime.MinValue, so a new instance never carries null
 * text.
 */
using System;
using jalmeDor;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// 讨论小结VO
	/// </summary>
    [Serializable]
    public class clsCaseDiscussContent_gy : clsTrackRecordContent
    {
        public DateTime m_dtmDISCUSSDATE = DateTime.MinValue; //讨论日期
        public string m_strDISCUSSADRESS = string.Empty;      //讨论地点
        public string m_strDIAGNOSE = string.Empty;     //诊断
        public string m_strDIAGNOSEXML = string.Empty;     //诊断XML
        public string m_strDIAGNOSE_RIGHT = string.Empty;     //诊断右

        /// <summary>
        /// This field is declared apart from its group but shares the DISCUSSRECORD stem with the
        /// two fields below it.
        /// </summary>
        public string m_strDISCUSSRECORD_RIGHT = string.Empty;
        public string m_strDISCUSSRECORD = string.Empty;      //讨论情况
        public string m_strDISCUSSRECORDXML = string.Empty;      //讨论情况XML
        public DateTime m_dtmRECORDSIGNDATE = DateTime.MinValue; //讨论者(签名)日期
        public DateTime m_dtmZHUCHISIGNDATE = DateTime.MinValue; //科主任(签名)日期
        public string m_strCONCLUSION = string.Empty;         //讨论结论
        public string m_strCONCLUSIONXML = string.Empty;         //讨论结论XML
        public string m_strCONCLUSIONRIGHT = string.Empty;    //讨论结论右
    }
}
