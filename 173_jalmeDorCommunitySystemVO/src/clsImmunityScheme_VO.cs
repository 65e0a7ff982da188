/*
 * Describes a scheme entry for one bacterin code, pairing each numeric spacing or bound with a
 * string field.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable()]
    public class clsImmunityScheme_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public long m_lngSeqId;
        public string m_strBacterinCode_chr;
        public string m_strBacterinName_vchr;
        public string m_strInoculateType_chr;
        public int m_intAcusCount_int;
        /// <summary>
        /// Each int here is meaningful only together with the string beside it; nothing checks or
        /// converts units, so comparing two spacings needs both parts.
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
