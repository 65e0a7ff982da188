/*
 * Wraps a clsHeadChildBirthScoringRecordVO array that is null until set, with no base class.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsHeadChildBirthScoringRecord_DataInfo
    {
        public clsHeadChildBirthScoringRecordVO[] m_objRecordArr;
    }
}
