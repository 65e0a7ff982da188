/*
 * Serializable record content that keeps five topics: diagnosis, operation name, anaesthesia mode,
 * other notices and special cases. Each topic has a plain text field plus an _All field and an XML
 * (or _Xml) field. Every string starts as an empty string.
 */
using System;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.ValueObject
{
    [Serializable]
    public class clsICFContent : clsRecordContentBase
    {
        /// <summary>
        /// 制单人
        /// </summary>
        public string m_strSelection = string.Empty;

        /// <summary>
        /// Each _All/XML pair below shares its stem with one of the plain fields further down.
        /// Because of the empty-string defaults, reading a field before it is set returns "" and
        /// not null.
        /// </summary>
        public string m_strDiagnose_All = string.Empty;
        public string m_strDiagnoseXML = string.Empty;
        public string m_strOperationName_All = string.Empty;
        public string m_strOperationNameXML = string.Empty;
        public string m_strAnaMode_All = string.Empty;
        public string m_strAnaModeXML = string.Empty;
        public string m_strAnnounceOther_All = string.Empty;
        public string m_strAnnounceOtherXML = string.Empty;

        /// <summary>
        /// 要求其他告知
        /// </summary>
        public string m_strAnnounceOther = string.Empty;

        // 麻醉诊断(麻醉情况)
        public string m_strDiagnose = string.Empty ; 
        // 麻醉名称
        public string m_strOperationName = string.Empty ; 
        // 麻醉方法
        public string m_strAnaMode = string.Empty ; 
		// 特殊情况
		public string m_strSpecialCase = string.Empty ; 
         // 特殊情况
        public string m_strSpecialCase_All = string.Empty ;
        public string m_strSpecialCase_Xml = string.Empty ;

    }
}
