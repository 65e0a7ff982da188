/*
 * Describes one QC rule: name, alias, description, formula text, summary, default flag and warning
 * level.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLisQCRuleVO : clsJALMEDOR_BaseVO
    {
        public int m_intSeq;
        public string m_strName;
        public string m_strAlias;
        public string m_strDesc;
        public string m_strFormula;
        public string m_strSummary;
        public enmQCRuleDefault m_enmDefaultflag;
        public enmQCRuleWarnLevel m_enmWarnType;

        /// <summary>
        /// Displays the rule name, or an empty string when it is null, so lists never show the type
        /// name.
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
