/*
 * Holds a detail entry's creator and modifier IDs and names, an inpatient ID, content as All, XML
 * and _RIGHT strings, and five dates, on a clsTrackRecordContent base.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsGeneralNurseRecordContent_DGCSDetail : clsTrackRecordContent
    {
        public string m_strCREATERECORDUSERID = string.Empty;
        public string m_strDetailCreateUserName = string.Empty;
        public string m_strDetailModifyUserName = string.Empty;
        public string m_strINPATIENTID = string.Empty;
        public string m_strMODIFYRECORDUSERID = string.Empty;
        public string m_strRECORDCONTENT_RIGHT = string.Empty;
        public string m_strRECORDCONTENTAll = string.Empty;
        public string m_strRECORDCONTENTXML = string.Empty;
        /// <summary>
        /// Each date starts at DateTime.MinValue, so a reader should treat that value as unset
        /// rather than as a real time.
        /// </summary>
        public DateTime m_dtmCREATERECORDDATE = DateTime.MinValue;
        public DateTime m_dtmINPATIENTDATE = DateTime.MinValue;
        public DateTime m_dtmMODIFYDATE = DateTime.MinValue;
        public DateTime m_dtmOPENDATE = DateTime.MinValue;
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
    }
}
