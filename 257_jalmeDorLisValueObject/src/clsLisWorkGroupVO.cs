/*
 * Holds a work group's sequence, name, summary and QC status.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLisWorkGroupVO : clsJALMEDOR_BaseVO
    {
        public int m_intSeq;
        public string m_strName;
        public string m_strSummary;
        public enmQCStatus m_enmStatus;


        /// <summary>
        /// Returns the name, or an empty string when it is null, for list display.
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
