/*
 * Serializable recipe frequency with day and time counts, execution weekday and times as strings,
 * and display names.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsT_aid_recipefreq_VO : clsJALMEDOR_BaseVO
    {
        #pragma warning disable 1591
        /// <summary>
        /// Days and times are independent ints; nothing here checks that either is positive.
        /// </summary>
        public int m_intDAYS_INT;
        public int m_intTIMES_INT;
        public string m_strEXECWEEKDAY_CHR;
        public string m_strFREQID_CHR;
        public string m_strFreqDesc_vchr;
        public string m_strFREQNAME_CHR;
        public string m_strLEXECTIME_VCHR;
        public string m_strPRINTDESC_VCHR;
        public string m_strTEXECTIME_VCHR;
        public string m_strUSERCODE_CHR;
        #pragma warning restore 1591
    }
}
