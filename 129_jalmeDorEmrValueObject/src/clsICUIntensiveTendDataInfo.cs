/*
 * Carries an array of clsICUIntensiveTendContent and one clsICUIntensiveTendSummary, both null
 * until set.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsICUIntensiveTendDataInfo : clsTransDataInfo
    {
        public clsICUIntensiveTendContent[] m_objTransDataArr;
        public clsICUIntensiveTendSummary m_objICUSummary;
    }
}
