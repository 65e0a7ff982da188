/*
 * Carries a detail array of clsGeneralNurseRecordContent_ObstetricNewChildDetail and a record
 * array of clsGeneralNurseRecordContent_ObstetricNewChild, both null until assigned.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsGeneralNurseRecordContent_ObstetricNewChildDataInfo : clsTransDataInfo
    {
        public clsGeneralNurseRecordContent_ObstetricNewChildDetail[] m_objDetailArr;
        public clsGeneralNurseRecordContent_ObstetricNewChild[] m_objRecordArr;
    }
}
