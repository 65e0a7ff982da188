/*
 * Holds ten string fields on top of clsTrackRecordContent, each starting empty rather than null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsbornScheduleVO : clsTrackRecordContent
    {
        public string m_strHEART = string.Empty;
        public string m_strBREATH = string.Empty;
        public string m_strPOWER = string.Empty;
        public string m_strFOOT = string.Empty;
        public string m_strSKIN = string.Empty;
        public string m_strSINGER = string.Empty;
        public string m_strSOON = string.Empty;
        public string m_strONEMINI = string.Empty;
        public string m_strFIVEMINI = string.Empty;
        /// <summary>
        /// m_strtotal is stored as a string, and nothing here derives it from the other fields.
        /// </summary>
        public string m_strtotal = string.Empty;
    }
}
