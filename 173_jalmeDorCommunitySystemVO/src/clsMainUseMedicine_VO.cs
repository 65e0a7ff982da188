/*
 * Holds one entry as public serializable fields. Usage, dosage, time and compliance are all free
 * strings, so the class imposes no format or unit on them.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	[Serializable]
	public class clsMainUseMedicine_VO : clsJALMEDOR_BaseVO
	{
        public long m_lngSEQID_INT;
        public long m_lngMAINSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public DateTime m_dtmCHECKUPDATE_DAT;
        public int m_intSTATUS_INT;
        public string m_strMEDICATION_VCHR;
        public string m_strUSAGE_VCHR;
        public string m_strDOSAGE_VCHR;
        public string m_strTIME_VCHR;
        public string m_strCOMPLIANCE_VCHR;
        public string m_strCREATEDOTROID_CHR;
        public string m_strMODIFYDOTROID_CHR;
        public string m_strDELETEDOTROID_CHR;
	}
}
