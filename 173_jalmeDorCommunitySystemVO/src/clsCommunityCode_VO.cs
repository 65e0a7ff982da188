/*
 * Holds one community code entry with its name, a parent community code and two further codes, as
 * public strings with no logic.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// CommunityCode值对象(社区编码)
    /// </summary>
    [Serializable]
    public class clsCommunityCode_VO : clsJALMEDOR_BaseVO
    {
        public string m_strCommunityCode;
        public string m_strCommunityName;
        public string m_strParentCommunity;
        public string m_strRegionalismcode;
        public string m_strPostcode;
    }
}
