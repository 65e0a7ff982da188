namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    /// <summary>
    /// Adds app credentials to hjalriria identity; the payment config inherits all of these.
    /// </summary>
    [Serializable]
    public class clsWechatBaseConfigVO : clsHjalririaInfoVO
    {
        public string m_strAppID = "";
        public string m_strAppSercret = "";
        public string m_strServiceUrl = "";
        public string m_strToken = "";
        public string m_strEncodingAESKey = "";
    }
}
