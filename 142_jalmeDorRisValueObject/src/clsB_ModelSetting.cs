/*
 * Five measurement strings, each starting empty, which clsParsableValueObject writes as name:value
 * text and parses back.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class clsB_ModelSetting : clsParsableValueObject
    {
        public string m_strLV = string.Empty;
        public string m_strLA = string.Empty;
        public string m_strRV = string.Empty;
        public string m_strRA = string.Empty;
        public string m_strPA = string.Empty;
    }
}
