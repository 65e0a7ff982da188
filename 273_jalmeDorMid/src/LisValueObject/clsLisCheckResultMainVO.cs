/*
 * Serializable record of one check result header, kept only as public fields; each string starts
 * empty and each date at DateTime.MinValue, so no member is null unless a caller assigns null.
 */
using System;
namespace jalmeDor.Mid.LisValueObject
{
    [Serializable]
    public class clsLisCheckResultMainVO
    {
        /// <summary>
        /// Both int fields have no initializer and start at 0.
        /// </summary>
        public int m_intSTATUS_INT;
        public int m_intDataSource;
        public string m_strId = string.Empty;
        public string m_strInpatientId = string.Empty;
        public string m_strApplyId = string.Empty;
        public string m_strCheckItems = string.Empty;
        public DateTime m_dtmApplyDate = DateTime.MinValue;
        public string m_strCheckDoc = string.Empty;
        public string m_strApplyDoc = string.Empty;
        public string m_strComment = string.Empty;
        public DateTime m_dtmReportDate = DateTime.MinValue;
        public string m_strAutidor = string.Empty;
        public string m_strCheckType = string.Empty;
        public DateTime m_dtmRecordDate = DateTime.MinValue;
        public string m_strRegisterid = string.Empty;
    } 
}
