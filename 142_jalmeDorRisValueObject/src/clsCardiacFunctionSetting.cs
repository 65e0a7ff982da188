/*
 * Five measurement strings, starting empty, kept as text because clsParsableValueObject parses
 * only string values into fields.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class clsCardiacFunctionSetting : clsParsableValueObject
    {
        public string m_strEDV = string.Empty;
        public string m_strESV = string.Empty;
        public string m_strSV = string.Empty;
        public string m_strEF = string.Empty;
        public string m_strLVMW = string.Empty;
    }
}
