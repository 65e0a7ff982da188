/*
 * Serializable transfer container that holds an array of ICU nurse-record rows, which stays null
 * until assigned.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsICUNurseRecordContentGXDataInfo : clsTransDataInfo
    {
        public clsICUNurseRecordContentGX[] m_objRecordArr;
    }
}
