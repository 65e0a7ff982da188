/*
 * Holds a concentration's sequence, text and QC status.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLisConcentrationVO : clsJALMEDOR_BaseVO
    {
        public int m_intSeq;
        public string m_strConcentration;
        public enmQCStatus m_enmStatus;


        /// <summary>
        /// Returns the concentration text, or an empty string when it is null, for list display.
        /// </summary>
        public override string ToString()
        {
            if (m_strConcentration != null)
            {
                return m_strConcentration;
            }
            return "";
        }
    }
}
