/*
 * Thirteen measurement strings, each starting empty, round-tripped through clsParsableValueObject
 * as name:value text.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class clsM_ModelSetting : clsParsableValueObject
    {
        public string m_strAO = string.Empty;
        public string m_strRV = string.Empty;
        public string m_strRVOT = string.Empty;
        public string m_strLA = string.Empty;
        public string m_strLVIDd = string.Empty;
        public string m_strLVIDs = string.Empty;
        public string m_strIVS = string.Empty;
        /// <summary>
        /// Lookup by field name is exact and case-sensitive, so text for m_strIVS never fills
        /// m_strIVSd, nor m_strLVPW m_strLVPWd.
        /// </summary>
        public string m_strIVSd = string.Empty;
        public string m_strLVPW = string.Empty;
        public string m_strLVPWd = string.Empty;
        public string m_strMV = string.Empty;
        public string m_strQhyfx = string.Empty;
        public string m_strEPSS = string.Empty;
    }
}
