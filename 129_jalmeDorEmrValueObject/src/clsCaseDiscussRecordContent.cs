/*
 * Holds a discussion record's text groups as value, _Right and XML triples, plus people as ID and
 * name arrays and an integer status that starts at 0.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsCaseDiscussRecordContent : clsTrackRecordContent
    {
        public string m_strAddress = string.Empty;
        public string m_strAddress_Right = string.Empty;
        public string m_strAddressXML = string.Empty;
        /// <summary>
        /// The ID and name arrays start null, and nothing here keeps them the same length, so code
        /// that pairs them by index must check the lengths itself.
        /// </summary>
        public string[] m_strAttendeeIDArr;
        public string[] m_strAttendeeNameArr;
        public string m_strCompereID = string.Empty;
        public string m_strCompereName = string.Empty;
        public string m_strDiscussContent = string.Empty;
        public string m_strDiscussContent_Right = string.Empty;
        public string m_strDiscussContentXML = string.Empty;
        public string m_strHoldYj = string.Empty;
        public string m_strHoldYj_Right = string.Empty;
        public string m_strHoldYjXML = string.Empty;
        public string[] m_strNoterIDArr;
        public string[] m_strNoterNameArr;
        public int m_intstatus;
    }
}
