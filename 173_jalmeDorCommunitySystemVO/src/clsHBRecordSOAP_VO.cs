/*
 * A plain serializable class with no base type that holds one follow-up note. It has the resident
 * id, two date strings, an int main-question code, subjective, impersonal, evaluate and plan text,
 * and a status.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 高风险回访记录SOAP
    /// </summary>
    [Serializable]
    public class clsHBRecordSOAP_VO
    {
        public string m_strINHABITANTID_CHR;
        public string m_strRECORDDATE_DAT;
        public string m_strCHECKEDDATE_DAT;
        public int m_intMAINQUESTION_INT;
        public string m_strSUBJECTIVEINFO_VCHR;
        public string m_strIMPERSONALITYINFO_VCHR;
        public string m_strEVALUATE_VCHR;
        public string m_strPLAN_VCHR;
        public int m_intSTATUS_INT;
    }
}
