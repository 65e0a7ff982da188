/*
 * Holds one entry as public serializable fields. The key, parent key, inhabitant code, check-up
 * date, status, HJALRIRIANAME and audit-id fields match the other history classes here, while
 * m_strNAME_VCHR and m_dtmDATE_DAT are its own.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	[Serializable]
	public class clsUnLayOutVaccinate_VO : clsJALMEDOR_BaseVO
	{
        public long m_lngSEQID_INT;
        public long m_lngMAINSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public DateTime m_dtmCHECKUPDATE_DAT;
        public int m_intSTATUS_INT;
        public string m_strNAME_VCHR;
        public DateTime m_dtmDATE_DAT;
        public string m_strHJALRIRIANAME_VCHR;
        public string m_strCREATEDOTROID_CHR;
        public string m_strMODIFYDOTROID_CHR;
        public string m_strDELETEDOTROID_CHR;
	}
}
