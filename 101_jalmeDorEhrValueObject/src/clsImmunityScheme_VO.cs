/*
 * Serializable row of an immunity plan for one bacterin. It holds the type, the count, the spacing
 * from birth and from the last time, the eligibility and inspect bounds, and a status.
 */
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 免疫规划方案表
    /// </summary>
    [System.Serializable]
    public class clsImmunityScheme_VO : clsJALMEDOR_BaseVO
    {
        #region Public Members
        public long m_lngSeqId;
        public string m_strBacterinCode_chr;
        public string m_strBacterinName_vchr;
        public string m_strInoculateType_chr;
        public int m_intAcusCount_int;
        /// <summary>
        /// Each int amount has a string unit field beside it. The two are set separately, and
        /// nothing here converts between units.
        /// </summary>
        public int m_intBirthSpacing_int;
        public string m_strBirthSpacingUnits_chr;
        public int m_intLastTimepacing_int;
        public string m_strLastTimepacingUnits_chr;
        public int m_intEligibilityBound_int;
        public string m_strEligibilityBound_chr;
        public int m_intInspectBound_int;
        public string m_strInspectBound_chr;
        public int m_intStatus_int;
        
        #endregion
    }
}
