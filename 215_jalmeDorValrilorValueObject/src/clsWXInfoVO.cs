/*
 * Links an account to an ID, a display name and an image file name, each starting empty.
 */
namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    [Serializable]
    public class clsWXInfoVO
    {
        public string m_strAccountID = string.Empty;
        public string m_strWXID = string.Empty;
        public string m_strWXImageFileName = string.Empty;
        public string m_strWXName = string.Empty;
    }
}
