/*
 * Carries two arrays of clsAntePartumRredeliveryRecordVO, both null until a caller assigns them.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsAntePartumRredeliveryRecord_DataInfo : clsTransDataInfo
    {
        public clsAntePartumRredeliveryRecordVO[] m_objDetailArr;
        public clsAntePartumRredeliveryRecordVO[] m_objRecordArr;
    }
}
