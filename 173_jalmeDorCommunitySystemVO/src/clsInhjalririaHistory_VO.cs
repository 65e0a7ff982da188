/*
 * Holds one history entry as public serializable fields. Both stay dates start at
 * DateTime.MinValue until set, so code must compare against that value, not null, to detect a
 * missing date.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	[Serializable]
	public class clsInhjalririaHistory_VO : clsJALMEDOR_BaseVO
	{
        public long m_lngSEQID_INT;
        public long m_lngMAINSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public DateTime m_dtmCHECKUPDATE_DAT;
        public int m_intSTATUS_INT;
        public DateTime m_dtmINHJALRIRIADATE_DAT;
        public DateTime m_dtmOUTHJALRIRIADATE_DAT;
        public string m_strREASON_VCHR;
        public string m_strHJALRIRIANAME_VCHR;
        public string m_strINPATIENTID_VCHR;
        public string m_strCREATEDOTROID_CHR;
        public string m_strMODIFYDOTROID_CHR;
        public string m_strDELETEDOTROID_CHR;
	}
}
