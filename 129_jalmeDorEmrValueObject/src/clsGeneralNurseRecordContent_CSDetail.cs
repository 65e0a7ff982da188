/*
 * Serializable nursing-record detail row that extends clsTrackRecordContent. It tracks creation,
 * modification, open, record and inpatient dates, each starting at DateTime.MinValue, and stores
 * its content as a full-text string, a _RIGHT string and an XML string.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsGeneralNurseRecordContent_CSDetail : clsTrackRecordContent
    {
        /// <summary>
        /// Defaults to 0 because it has no initializer.
        /// </summary>
        public int m_intClass;
        public string m_strCREATERECORDUSERID = string.Empty;
        public System.DateTime m_dtmCREATERECORDDATE = System.DateTime.MinValue;
        public string m_strDetailCreateUserName = string.Empty;
        public string m_strDetailModifyUserName = string.Empty;
        public string m_strINPATIENTID = string.Empty;
        public System.DateTime m_dtmINPATIENTDATE = System.DateTime.MinValue;
        public System.DateTime m_dtmMODIFYDATE = System.DateTime.MinValue;
        public string m_strMODIFYRECORDUSERID = string.Empty;
        public System.DateTime m_dtmOPENDATE = System.DateTime.MinValue;
        public System.DateTime m_dtmRECORDDATE = System.DateTime.MinValue;
        public string m_strRECORDCONTENT_RIGHT = string.Empty;
        public string m_strRECORDCONTENTAll = string.Empty;
        public string m_strRECORDCONTENTXML = string.Empty;
        /// <summary>
        /// The signer ID and name arrays start null, and this class does not tie their lengths
        /// together.
        /// </summary>
        public string[] m_strRecordSignIDArr;
        public string[] m_strRecordSignNameArr;
    }
}
