/*
 * Transfer object holding clsBreastMilkFeedingArr groups and one clsBreastMilkFeeding_MannoVO, and
 * both fields start null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsBreastMilkFeedingContentValueContentDataInfo : clsTransDataInfo
     {
        public clsBreastMilkFeedingArr[] m_objPostPartumValues;
        public clsBreastMilkFeeding_MannoVO m_objMannoValue;
    }
}
