/*
 * Shows messages through one shared frmShowMsg, which is created on first use and reused by both
 * overloads.
 */
namespace jalmeDor.Lis.Base.Gui
{
    /// <summary>
    /// 统一显示信息帮助类
    /// </summary>
    public class clsLISShowMsg
    {
        /// <summary>
        /// Static, so every caller in the process reuses the same form.
        /// </summary>
        private static frmShowMsg m_frmMsg;

        /// <summary>
        /// 显示特定个数的消息，不多不少
        /// </summary>
        public static void m_mthShowInfo(string[] p_strMsgArr, bool p_blnAutoClose)
        {
            if (m_frmMsg == null)
            {
                m_frmMsg = new frmShowMsg();
            }
            m_frmMsg.m_mthShowInfo(p_strMsgArr, p_blnAutoClose);
        }

        /// <summary>
        /// 显示特定的一条消息
        /// </summary>
        public static void m_mthShowInfo(string p_strMsg, bool p_blnAutoClose)
        {
            if (m_frmMsg == null)
            {
                m_frmMsg = new frmShowMsg();
            }
            // Wraps the single message in a one-element array so it takes the form's array path.
            m_frmMsg.m_mthShowInfo(new string[] { p_strMsg }, p_blnAutoClose);
        }
    }
}
