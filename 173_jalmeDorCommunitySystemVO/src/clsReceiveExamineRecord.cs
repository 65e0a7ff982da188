/*
 * Holds one record as public serializable fields: an int key, four free-text strings and audit
 * data with an id, a name and a date for each of creation, modification and deletion.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	[Serializable]
	public class clsReceiveExamineRecord : clsJALMEDOR_BaseVO
	{
        public int m_intSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public int m_intSTATUS_INT;
        public string m_strZGZL_VCHR;
        public string m_strKGZL_VCHR;
        public string m_strPG_VCHR;
        public string m_strCZJH_VCHR;
        public DateTime m_dtmRECEIVEDATE_DAT;
        public DateTime m_dtmCREATEDATE_DAT;
        public string m_strCREATEDOCTORID_CHR;
        public string m_strCREATEDOCTORNAME_VCHR;
        public string m_strMODIFYUSERID_CHR;
        public string m_strMODIFYUSERNAME_VCHR;
        /// <summary>
        /// An untouched modify or delete date holds DateTime.MinValue, the DateTime default.
        /// </summary>
        public DateTime m_dtmMODIFYDATE_DAT;
        public string m_strDELETEUSERID_CHR;
        public string m_strDELETEUSERNAME_VCHR;
        public DateTime m_dtmDELETEDATE_DAT;
	}
}
