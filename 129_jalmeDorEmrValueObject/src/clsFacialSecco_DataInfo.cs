/*
 * Groups two clsFacialSeccoVO arrays, record and detail, under clsTransDataInfo. Both stay null
 * until assigned.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsFacialSecco_DataInfo : clsTransDataInfo
    {
        public clsFacialSeccoVO[] m_objRecordArr;
        public clsFacialSeccoVO[] m_objDetailArr;
    }
}
