using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 传染病别名 Value Object
    /// </summary>
    [System.Serializable]
    public class clsInfectionAlias_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 传染病ID
        /// </summary>
        public long m_lngInfectionID;
        /// <summary>
        /// 别名
        /// </summary>
        public string m_strInfectionAlias;

        /// <summary>
        /// Name, alias type and ICD code sit beside m_lngInfectionID, and nothing here ties them to
        /// that id.
        /// </summary>
        public string m_strInfectionName;
        public string m_strAliasType;
        public string m_strIcdCode;
    }
}
