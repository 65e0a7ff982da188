/*
 * Holds an account ID with a phone and a password as plain strings.
 */
namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    [Serializable]
    public class clsWXLoginVO
    {
        public string m_strAccountID = string.Empty;
        public string m_strPhone = string.Empty;
        public string m_strPassword = string.Empty;
    }
}
