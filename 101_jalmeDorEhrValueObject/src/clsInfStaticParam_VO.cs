/*
 * Serializable report parameter that holds a type name, a long type id and a level, with no logic.
 */
using System;

using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 报表参数 VO
    /// </summary>
    [System.Serializable]
    public class clsInfStaticParam_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 传染病Id
        /// </summary>
        public string m_strTypeName;     
        public long m_lngTypeId;
        public int m_intLevel;
    }
}
