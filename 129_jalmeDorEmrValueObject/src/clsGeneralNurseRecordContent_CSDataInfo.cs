/*
 * Serializable transfer container that holds an array of detail rows and an array of record rows
 * for the general nurse record.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsGeneralNurseRecordContent_CSDataInfo : clsTransDataInfo
    {
        public clsGeneralNurseRecordContent_CSDetail[] m_objDetailArr;
        public clsGeneralNurseRecordContent_CS[] m_objRecordArr;
    }
}
