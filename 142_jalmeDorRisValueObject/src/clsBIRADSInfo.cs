/*
 * Serializable record of one report's left and right enumBIRADS results, together with the time,
 * employee, age and check date that go with them. It is built only through its constructor, which
 * copies each argument into the matching public field.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class clsBIRADSInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngBIRADSID;
        public string m_strHjalririaID;
        public string m_strReportID;
        public enumBIRADS m_enumBIRADS_Left;
        public enumBIRADS m_enumBIRADS_Right;
        public DateTime m_dtmActive;
        public string m_strEmpID;
        public string m_strAge;
        public string m_strCheckDate;
        /// <summary>
        /// There is no parameterless constructor. The last three strings default to "" when
        /// omitted, so they are null only if null is passed.
        /// </summary>
        public clsBIRADSInfo(long p_lngBIRADSID, string p_strHjalririaID, string p_strReportID, enumBIRADS p_enumBIRADS_Left, enumBIRADS p_enumBIRADS_Right, DateTime p_dtmActive, string p_strEmpID = "", string p_strAge = "", string p_strCheckDate = "")
        {
            this.m_lngBIRADSID = p_lngBIRADSID;
            this.m_strHjalririaID = p_strHjalririaID;
            this.m_strReportID = p_strReportID;
            this.m_enumBIRADS_Left = p_enumBIRADS_Left;
            this.m_enumBIRADS_Right = p_enumBIRADS_Right;
            this.m_dtmActive = p_dtmActive;
            this.m_strEmpID = p_strEmpID;
            this.m_strAge = p_strAge;
            this.m_strCheckDate = p_strCheckDate;
        }
    }
}
