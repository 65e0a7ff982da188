using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsFamilyMedical_VO:家族病史记录值对象
    /// </summary> 
    [Serializable]
    public class clsFamilyMedical_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Each instance is one relative's disease. The relation is free text, so nothing here
        /// stops duplicates.
        /// </summary>
        public long m_lngSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public string m_strRELATION_VCHR;
        public string m_strDISEASENAME_VCHR;
        public string m_strDISEASEICD_VCHR;
        public string m_strREMARK_VCHR;
        public int m_intSTATUS_INT;
    }
}
