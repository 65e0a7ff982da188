/*
 * Pairs m_strCode and m_strCodeName with m_strHisCode and m_strHisCodeName, tagged by group, type
 * and subtype. Every field starts as null rather than empty, so readers must null-check.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    [Serializable()]
    public class clsInsCodeRelationshipVO : clsJALMEDOR_BaseVO
    {
        public string m_strGroupId = null;
        public string m_strCode = null;
        public string m_strCodeName = null;
        public string m_strType = null;
        public string m_strSubType = null;
        public string m_strHisCode = null;
        public string m_strHisCodeName = null;
        public string m_strHjalririaId = null;
        public string m_strId = null;
    }
}
