/*
 * Holds a snapshot of a resident's archive fields as plain strings with no logic: name, sex,
 * marriage, culture, address, occupation, employer and genetic disease history.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsInhabitantHistoryRecord_VO:居民档案历史值对象
    /// </summary> 
    [Serializable]
    public class clsInhabitantHistoryRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {

        public string m_strName;
        public string m_strSex;
        public string m_strMarried;
        public string m_strCulture;
        public string m_strRegistaddress;
        public string m_strOccupation;
        public string m_strEmployer;
        public string m_strGeneticdiseasehistory;
    }
}
