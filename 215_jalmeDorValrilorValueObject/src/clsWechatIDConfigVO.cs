namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    /// <summary>
    /// Identifiers only; it inherits hjalriria fields, not the base config's keys.
    /// </summary>
    [Serializable]
    public class clsWechatIDConfigVO : clsHjalririaInfoVO
    {
        public string m_strAppID = "";
        public string m_strMchID = "";
    }
}
