/*
 * Holds one main record as a plain serializable class outside the clsJALMEDOR_BaseVO hierarchy.
 * Every field is a string except the int status. Each coded _VCHR field has a _TEXT companion, so
 * code and display text are set separately.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsHBMainRecord_VO
    {
        public string m_strINHABITANTID_CHR;
        public string m_strRECORDDATE_DAT;
        public string m_strSTARTDATE_DAT;
        public string m_strSYNDROME_VCHR;
        public string m_strSYNDROME_TEXT;
        public string m_strCORRELATIONILLNESS_VCHR;
        public string m_strCORRELATIONILLNESS_TEXT;
        public string m_strMEDICATION_VCHR;
        public string m_strMEDICATION_TEXT;
        public string m_strTYPE_VCHR;
        public string m_strTYPE_TEXT;
        public string m_strCURRENTSTATUS_VCHR;
        public string m_strCURRENTSTATUS_TEXT;
        public int m_intSTATUS_INT;
    }
}
