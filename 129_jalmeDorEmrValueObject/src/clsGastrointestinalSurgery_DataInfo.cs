/*
 * Carries two arrays of clsGastrointestinalSurgery_VO through the clsTransDataInfo base; both
 * start null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsGastrointestinalSurgery_DataInfo : clsTransDataInfo
    {
        public clsGastrointestinalSurgery_VO[] m_objRecordArr;

        public clsGastrointestinalSurgery_VO[] m_objDetailArr;
    }
}
