/*
 * Holds one injury history entry for a resident as a serializable value object without logic, with
 * name, ICD10 code, date text and remark as strings and an int status.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsWoundHistory_VO:外伤记录值对象
    /// </summary> 

    [Serializable]
    public class clsWoundHistory_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSEQID_INT;
        public string m_strINHABITANTCODE_VCHR;
        public string m_strWOUNDNAME_VCHR;
        public string m_strICD10_VCHR;
        public string m_strWOUNDDATE_DAT;
        public string m_strREMARK_VCHR;
        public int m_intSTATUS_INT;
    }
}
