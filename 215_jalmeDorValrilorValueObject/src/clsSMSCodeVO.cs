/*
 * Pairs an account with a code and its send time, which starts at DateTime.MinValue.
 */
namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    [Serializable]
    public class clsSMSCodeVO
    {
        public string m_strAccountID = string.Empty;
        public string m_strSMSCode = string.Empty;
        public DateTime m_datSMSCodeSendDate = DateTime.MinValue;
    }
}
