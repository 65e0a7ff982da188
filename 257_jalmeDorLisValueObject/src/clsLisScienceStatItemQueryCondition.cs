/*
 * Serializable condition for one check item: a lower condition and result, an upper condition and
 * result, and a result relation, all kept as strings.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [System.Serializable()]
    public class clsLisScienceStatItemQueryCondition :jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strCheckItemID;
        public string m_strLowCondition;
        public string m_strLowResult;
        public string m_strUpCondition;
        public string m_strUpResult;
        public string m_strResultRelation;

    }
}
