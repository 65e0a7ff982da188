/*
 * Carries a check outcome: a boolean result, the account it concerns, and a message.
 */
namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    [Serializable]
    public class clsWXCheckDataVO
    {
        public bool m_blnResult;
        public string m_strAccountID = string.Empty;
        public string m_strMessage = string.Empty;
    }
}
