/*
 * Serializable pair that links an application ID to a sample type ID, held as two public strings.
 */
using System;


namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsApplSampleType_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strApplicationID;
        public string m_strSampleTypeID;

    }
}
