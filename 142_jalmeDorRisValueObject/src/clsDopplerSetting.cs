/*
 * Ten string measurements, all starting empty, saved and restored as name:value text by
 * clsParsableValueObject.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class clsDopplerSetting:clsParsableValueObject
    {
        public string m_strAO = string.Empty;
        /// <summary>
        /// Stored text is matched to fields by exact name, so renaming any of these makes older
        /// saved text silently skip that value.
        /// </summary>
        public string m_strRegurgitation1 = string.Empty;
        public string m_strRegurgitation2 = string.Empty;
        public string m_strRegurgitation3 = string.Empty;
        public string m_strRegurgitation4 = string.Empty;
        public string m_strPA = string.Empty;
        public string m_strMVe = string.Empty;
        public string m_strMVa = string.Empty;
        public string m_strTVe = string.Empty;
        public string m_strTVa = string.Empty;
    }
}
