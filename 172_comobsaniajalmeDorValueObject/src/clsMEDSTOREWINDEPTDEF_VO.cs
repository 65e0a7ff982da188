/*
 * Links a medicine store, one of its windows and a department by their ids. All three fields start
 * null because they have no initializer.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsMEDSTOREWINDEPTDEF 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsMEDSTOREWINDEPTDEF_VO : clsJALMEDOR_BaseVO
    {
        /// <roseuid>4673FC68006F</roseuid>
        public clsMEDSTOREWINDEPTDEF_VO()
        {
        }
        public string m_strMEDSTOREID_CHR;
        public string m_strWINDOWID_CHR;
        public string m_strDEPTID_CHR;
    }
}
