/*
 * Carries two arrays of clsChemotherapyPatients_VO, detail and record, both null until assigned.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsChemotherapyPatients_DataInfo : clsTransDataInfo
    {
        public clsChemotherapyPatients_VO[] m_objDetailArr;
        public clsChemotherapyPatients_VO[] m_objRecordArr;
    }
}
