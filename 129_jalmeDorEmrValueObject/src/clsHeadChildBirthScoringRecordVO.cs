/*
 * Holds one scoring row as strings that each start empty: a date, a time, several item values and
 * a total. m_strTWPFTOTAL is a separate string, so nothing here keeps it equal to the other items.
 */
namespace jalmeDor.Emr.ValueObject
{
    //头位产式评分表
    [System.Serializable]
    public class clsHeadChildBirthScoringRecordVO : clsTrackRecordContent
    {
        /// <summary>
        /// This array has the same type as the class, so one instance can carry a list of further
        /// rows. It stays null until set.
        /// </summary>
        public clsHeadChildBirthScoringRecordVO[] m_objRecordArr;
        public string m_strPATIENTID = string.Empty;//病人ID
        
        public string m_strTWPFDATE = string.Empty;
        public string m_strTWPFTIME = string.Empty;
        public string m_strTWPFGPSIZE = string.Empty;
        public string m_strTWPFTRWEIGHT = string.Empty;
        public string m_strTWPFTTWZ = string.Empty;
        public string m_strTWPFCLQD = string.Empty;
        public string m_strTWPFTOTAL = string.Empty;
        public string m_strSIGNNAME = string.Empty;
        public string m_strROWNUMBER_VCHR = string.Empty;
        public string m_strSIGN_VCHR = string.Empty;
        public string m_strSTATE_VCHR = string.Empty;
    }
}
