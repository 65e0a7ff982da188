/*
 * Holds a diagnosis in three string forms, along with date, time, item, total and signature
 * strings, a status int and a long sequence. All strings start empty.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    //头位产式评分表
    [Serializable]
    public class clsHeadChildBirthScoringRecord_MainVO : clsTrackRecordContent
    {
        /// <summary>
        /// Both numeric fields default to 0, and nothing here restricts their values.
        /// </summary>
        public int m_intSTATUS;
        public long m_lngSEQUENCE_INT;
        public string m_strDIAGNOSE = string.Empty;
        public string m_strDIAGNOSEXML = string.Empty;
        public string m_strDIAGNOSERIGHT = string.Empty;
        public string m_strTTPFDATE = string.Empty;
        public string m_strTTPFTIME = string.Empty;
        public string m_strTTPFGPSIZE = string.Empty;
        public string m_strTTPFTRWEIGHT = string.Empty;
        public string m_strTTPFTOTAL = string.Empty;
        public string m_strSIGNNAME = string.Empty;
        public string m_strSIGN_VCHR = string.Empty;
    }
}
