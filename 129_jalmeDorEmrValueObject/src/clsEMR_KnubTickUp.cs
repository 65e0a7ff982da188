/*
 * Two serializable value objects built on clsJALMEDOR_BaseVO, one for text items and one for ICD
 * items. Each holds an item ID, content and a type ID, and both item IDs are strings despite their
 * int prefix.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;
    using jalmeDor.Base.ValueObject;

    [Serializable]
    public class clsEMR_KnubTickUpTextValue : clsJALMEDOR_BaseVO
    {
        public string m_intTxtITEMID = string.Empty;
        public string m_strTxtITEMCONTENT = string.Empty;
        public string m_strTxtTYPEID = string.Empty;
    }

    [Serializable]
    public class clsEMR_KnubTickUpICDValue : clsJALMEDOR_BaseVO
    {
        public string m_intIcdITEMID = string.Empty;
        public string m_strIcdITEMCONTENT = string.Empty;
        public string m_strIcdTYPEID = string.Empty;
    }
}
