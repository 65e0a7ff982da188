/*
 * Extends the base config, and through it the hjalriria fields, with merchant, notify URL and
 * certificate fields.
 */
namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    [Serializable]
    public class clsWechatConfigVO : clsWechatBaseConfigVO
    {
        public string m_strMchID = "";
        public string m_strMchKey = "";
        public string m_strPayNotifyUrl = "";
        public string m_strSSLCert = "";
    }
}
