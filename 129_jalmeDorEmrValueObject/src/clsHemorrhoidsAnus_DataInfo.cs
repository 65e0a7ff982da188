/*
 * Carries two arrays of clsHemorrhoidsAnus_VO, both null until assigned.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsHemorrhoidsAnus_DataInfo : clsTransDataInfo
    {
        public clsHemorrhoidsAnus_VO[] m_objDetailArr;
        public clsHemorrhoidsAnus_VO[] m_objRecordArr;
    }
}
