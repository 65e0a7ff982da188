/*
 * Holds one history entry as public serializable fields with no logic; apart from
 * m_dtmCREATEBEDDATE_DAT and m_dtmDELETEBEDDATE_DAT, its fields match clsInhjalririaHistory_VO
 * name for name.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	[Serializable]
	public class clsFamilyBedHistory_VO : clsJALMEDOR_BaseVO
	{
        public long m_lngSEQID_INT;
        /// <summary>
        /// A long, like m_lngSEQID_INT in clsCheckUpRecord_VO, so the two compare without
        /// conversion.
        /// </summary>
        public long m_lngMAINSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public DateTime m_dtmCHECKUPDATE_DAT;
        public int m_intSTATUS_INT;
        public DateTime m_dtmCREATEBEDDATE_DAT;
        public DateTime m_dtmDELETEBEDDATE_DAT;
        public string m_strREASON_VCHR;
        public string m_strHJALRIRIANAME_VCHR;
        public string m_strINPATIENTID_VCHR;
        public string m_strCREATEDOTROID_CHR;
        public string m_strMODIFYDOTROID_CHR;
        public string m_strDELETEDOTROID_CHR;
	}
}
