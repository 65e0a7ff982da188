/*
 * Defines two serializable settings types on clsJALMEDOR_BaseVO. Fields without initializers keep
 * language defaults: p_strRegisterID, m_strInHjalririaDate and m_strOutHjalririaDate start null,
 * while m_strYBType_CHR and m_strSEQID start empty. The decimals and m_intInHjalririaDays start at
 * zero.
 */
namespace jalmeDor.Ins.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsYBPatientSettingInfo_VO : clsJALMEDOR_BaseVO
    {
        public string p_strRegisterID;
        public string m_strYBType_CHR = string.Empty;
        public decimal m_decFloorLevel_INT;
        public decimal m_decGeneralfundRate_INT;
        public decimal m_decIndividualRate_INT;
        public decimal m_decUpperLimit_INT;
        public decimal m_decHasSocial_INT;
        public int m_intInHjalririaDays;
        public string m_strInHjalririaDate;
        public string m_strOutHjalririaDate;
    }

    [Serializable]
    public class clsYBZDJBSetting : clsJALMEDOR_BaseVO
    {
        public string m_strSEQID = string.Empty;
        public decimal m_decLowerLimit_INT;
        public decimal m_decUpdateLimit_INT;
        /// <summary>
        /// Same names as the two rate fields of clsYBPatientSettingInfo_VO.
        /// </summary>
        public decimal m_decGeneralfundRate_INT;
        public decimal m_decIndividualRate_INT;
    }
}
