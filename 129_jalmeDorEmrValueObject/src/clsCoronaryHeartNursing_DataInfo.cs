/*
 * Serializable transfer container holding an array of detail objects and an array of record
 * objects, both typed clsCoronaryHeartNursing_VO.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsCoronaryHeartNursing_DataInfo : clsTransDataInfo
    {
        public clsCoronaryHeartNursing_VO[] m_objDetailArr;
        public clsCoronaryHeartNursing_VO[] m_objRecordArr;
    }
}
