/*
 * Pairs an array of clsBreastMilkFeedingVO rows with one clsTrackRecordContent, and both start
 * null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsBreastMilkFeedingArr
    {
        public clsBreastMilkFeedingVO[] m_objRecordArr;
        public clsTrackRecordContent m_objRecordContent;
    }
}
