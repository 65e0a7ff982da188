using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Unlike most records here, this one does not derive from clsJALMEDOR_BaseVO.
    /// </summary>
    [Serializable]
    public class clsPEDiseaseSuggestion_VO
    {
        public string m_strDeaSuggestionCode = string.Empty;
        public string m_strDeaSuggestion = string.Empty;
        public int m_intStatus = 0;
    }
}
