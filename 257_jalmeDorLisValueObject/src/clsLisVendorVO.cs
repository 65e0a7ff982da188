/*
 * Holds a vendor's sequence, name, ID and two code strings.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 厂商对象
    /// </summary>
    [Serializable]
    public class clsLisVendorVO : clsJALMEDOR_BaseVO
    {
        public int m_intSeq;
        public string m_strVendor;
        public string m_strId;
        public string m_strPycode;
        public string m_strWbcode;

        /// <summary>
        /// Shows the vendor name, or an empty string when it is null, so controls listing these
        /// objects display names.
        /// </summary>
        public override string ToString()
        {
            if (m_strVendor != null)
            {
                return m_strVendor;
            }
            return "";
        }
    }
}
