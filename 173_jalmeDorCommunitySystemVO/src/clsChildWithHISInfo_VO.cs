/*
 * Pairs a child inner code with inoculation details, all as strings, in a serializable object
 * without behaviour.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable()]
    public class clsChildWithHISInfo_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public string m_strChildInnercode_vchr;
        public string m_strOculateBacterin_vchr;
        public string m_strOculateDate_vchr;
        public string m_strEnroltime_vchr;
        public string m_strOculateadd_vchr;
        #endregion
    }
}
