/*
 * Holds a short resident summary for death records as a serializable value object. All seven
 * fields are strings, including the archive status, so an unset status is null rather than 0.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsInhabitantDeathRecord_VO:居民死亡值对象
    /// </summary> 
    [Serializable]
    public class clsInhabitantDeathRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strInhabitantcode_chr;
        public string m_strName;
        public string m_strSex;
        public string m_strIdcard_chr;
        public string m_strRegistaddress;
        public string m_strAddresshamlet_vchr;
        public string m_stRarchivesstatus_int;

    }
}
