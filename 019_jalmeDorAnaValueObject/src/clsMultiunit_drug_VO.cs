/*
 * Serializable alternative unit row for a drug item, with the unit, its package factor, a
 * current-use flag and a status that starts at 1.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    [Serializable]
    public class clsMultiunit_drug_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strItemId;
        public string m_strUnit;
        public int m_intPackage;
        public int m_intCurruseFlag_Int;
        public int m_intStauts = 1;
    }
}
