/*
 * Holds address, attendee and content text as value, _Right and XML triples, plus a compere ID and
 * name, all strings starting empty.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsLargeConsultationContent : clsTrackRecordContent
    {
        public string m_strAddress = string.Empty;
        public string m_strAddress_Right = string.Empty;
        public string m_strAddressXML = string.Empty;
        /// <summary>
        /// Attendees are a single string triple here, unlike the ID and name arrays of
        /// clsCaseDiscussRecordContent.
        /// </summary>
        public string m_strAttendeeName = string.Empty;
        public string m_strAttendeeName_Right = string.Empty;
        public string m_strAttendeeNameXml = string.Empty;
        public string m_strCompereID = string.Empty;
        public string m_strCompereName = string.Empty;
        public string m_strDiscussContent = string.Empty;
        public string m_strDiscussContent_Right = string.Empty;
        public string m_strDiscussContentXML = string.Empty;
    }
}
