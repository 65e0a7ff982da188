/*
 * Serializable binding of an account, with its role, source and status, to personal details and an
 * ID.
 */
namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    [Serializable]
    public class clsWXUserBindInfoVO
    {
        public string m_strAccountID = string.Empty;
        public string m_strAccountRole = string.Empty;
        public string m_strPhone = string.Empty;
        public string m_strName = string.Empty;
        public string m_strSex = string.Empty;
        public string m_strWXID = string.Empty;
        public string m_strIDCard = string.Empty;
        public string m_strAddress = string.Empty;
        /// <summary>
        /// Starts at -1, so an unset status differs from a status of zero.
        /// </summary>
        public int m_intAccountStatus = -1;
        public string m_strAccountSource = string.Empty;
    }
}
