/*
 * Describes one bacterin definition as a wide serializable set of public fields: names, ordering
 * numbers, dosage, money amounts, flags and display settings, with no logic that checks any of
 * them.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable()]
    public class clsDefineBacterin_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public long m_lngSeqId;
        public string m_strBacterinCode_chr;
        public string m_strBacterinName_vchr;
        public string m_strBacterinByName_vchr;
        public string m_strEnglishName_vchr;
        public int m_intProperty_int;
        public int m_intBaseEligibility_int;
        public string m_strIsChangeScheme_chr;
        public int m_intInoculateOrder_int;
        /// <summary>
        /// Dosage, the four money fields and the service charge are doubles despite their _int
        /// suffix.
        /// </summary>
        public double m_dbldosage_int;
        public int m_intDosageUnits_int;
        public int m_intNoticeInoculator_int;
        public string m_strComBinebacter_chr;
        public int m_intEndMonth_int;
        public double m_dblMustBaseMoney_int;
        public double m_dblMustEnhanceMoney_int;
        public double m_dblNotMustBaseMoney_int;
        public double m_dblNotMustEnhanceMoney_int;
        /// <summary>
        /// The int flags read 0 when unset, the same as an explicit 0, so a fresh object cannot
        /// show which flags were never filled.
        /// </summary>
        public int m_intIsBespoken_int;
        public int m_intIsManage_int;
        public int m_intBaseCount_int;
        public int m_intEnhanceCount_int;
        public int m_intReportFormsSoft_int;
        public int m_intIsStat_int;
        public string m_strParallelismCoding_chr;
        /// <summary>
        /// Despite its _int suffix this field is a string.
        /// </summary>
        public string m_strSetStakeout_int;
        public string m_strRemark_vchr;
        public int m_intIsWorkOfBrush_int;
        public int m_intInTime_int;
        public int m_intComPositor33_int;
        public int m_intComPositor2_int;
        /// <summary>
        /// Colour and line type are free strings; no format is checked here.
        /// </summary>
        public string m_strColor_vchr;
        public string m_strLinetype_vchr;
        public int m_intStatTwelve_int;
        public int m_intOrderTwelve_int;
        public int m_intBaseTwelve_int;
        public int m_intEnhanceTwelve_int;
        public int m_intHasOtherBacterin_int;
        public int m_intOtherBacterinOrder_int;
        public string m_strBacterinType_vchr;
        public int m_intNotGenusbespoke_int;
        public int m_intBacterinOrder_int;
        public int m_intIsFree_int;
        public int m_intIsDefaultFree_int;
        public double m_dblServiceCharge_int;
        public int m_intStatus_int;
        #endregion
    }
}
