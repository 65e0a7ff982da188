/*
 * Carries one allergy record for a resident as a serializable value object. It has public fields
 * and no logic, so the code that uses it sets and reads every field.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsAllergicRecord_VO:药敏记录值对象
    /// </summary> 

    [Serializable]
    public class clsAllergicRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;
        public string m_strINHABITANTCODE_CHR;
        public string m_strALLERGICREMEDY_VCHR;
        public string m_strALLERGICDATE_DAT;
        public string m_strREMARK_VCHR;
        public int m_intSTATUS_INT;
    }
}
