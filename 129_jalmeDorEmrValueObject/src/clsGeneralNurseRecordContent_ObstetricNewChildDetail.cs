/*
 * Declares the same fields, names, types and defaults as clsGeneralNurseRecordContent_DGCSDetail,
 * so a change to one leaves the other as it was. Strings start empty and all five dates start at
 * DateTime.MinValue.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsGeneralNurseRecordContent_ObstetricNewChildDetail : clsTrackRecordContent
    {
        public string m_strCREATERECORDUSERID = string.Empty;
        public string m_strDetailCreateUserName = string.Empty;
        public string m_strDetailModifyUserName = string.Empty;
        public string m_strINPATIENTID = string.Empty;
        public string m_strMODIFYRECORDUSERID = string.Empty;
        /// <summary>
        /// Content is kept three ways, as All, XML and _RIGHT, and each is set on its own.
        /// </summary>
        public string m_strRECORDCONTENT_RIGHT = string.Empty;
        public string m_strRECORDCONTENTAll = string.Empty;
        public string m_strRECORDCONTENTXML = string.Empty;
        public DateTime m_dtmCREATERECORDDATE = DateTime.MinValue;
        public DateTime m_dtmINPATIENTDATE = DateTime.MinValue;
        public DateTime m_dtmMODIFYDATE = DateTime.MinValue;
        public DateTime m_dtmOPENDATE = DateTime.MinValue;
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
    }
}
