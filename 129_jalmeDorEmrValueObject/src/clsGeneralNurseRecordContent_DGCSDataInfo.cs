/*
 * Carries a detail array of clsGeneralNurseRecordContent_DGCSDetail and a record array of
 * clsGeneralNurseRecordContent_DGCS, both null until assigned.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsGeneralNurseRecordContent_DGCSDataInfo : clsTransDataInfo
    {
        public clsGeneralNurseRecordContent_DGCSDetail[] m_objDetailArr;
        public clsGeneralNurseRecordContent_DGCS[] m_objRecordArr;
    }
}
