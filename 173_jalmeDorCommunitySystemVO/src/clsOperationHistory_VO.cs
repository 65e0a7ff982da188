/*
 * Holds one operation history entry for a resident, with operation name, ICD10 code, date and
 * address as strings and an int status. It has no logic.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsOperationHistory_VO:病史记录值对象
    /// </summary> 

    [Serializable]
    public class clsOperationHistory_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSEQID_INT;
        public string m_strINHABITANTCODE_VCHR;
        public string m_strOPERATIONNAME_VCHR;
        public string m_strICD10_VCHR;
        public string m_strOPERATIONDATE_DAT;
        public string m_strREMARK_VCHR;
        public int m_intSTATUS_INT;
        public string m_strOPERATIONADDRESS_VCHR;
    }
}
