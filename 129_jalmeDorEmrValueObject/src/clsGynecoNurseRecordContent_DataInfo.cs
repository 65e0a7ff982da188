/*
 * Carries two arrays of clsGynecoNurseRecordVO through clsTransDataInfo; both start null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsGynecoNurseRecordContent_DataInfo : clsTransDataInfo
    {
        public clsGynecoNurseRecordVO[] m_objRecordArr;

        public clsGynecoNurseRecordVO[] m_objDetailArr;
    }
}
