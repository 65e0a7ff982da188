/*
 * Holds a check method's sequence, name and two code strings.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLisCheckMethodVO : clsJALMEDOR_BaseVO
    {
        public int m_intSeq;
        public string m_strName;
        public string m_strPycode;
        public string m_strWbcode;


        /// <summary>
        /// Returns the name, or an empty string when it is null, never the type name.
        /// </summary>
        public override string ToString()
        {
            if (m_strName != null)
            {
                return m_strName;
            }
            return "";
        }
    }
}
