// Stand-in for WxPayAPI.Log of the WeChat Pay SDK (not in the tree): written from its callers; every level writes
// through the site's own log (Common.WeChat.wxcommon.m_mthWriteLog) into the "WxPay" log file.
namespace WxPayAPI
{
    public static class Log
    {
        public static void Debug(string className, string content)
        {
            m_mthWrite("DEBUG", className, content);
        }

        public static void Info(string className, string content)
        {
            m_mthWrite("INFO", className, content);
        }

        public static void Error(string className, string content)
        {
            m_mthWrite("ERROR", className, content);
        }

        private static void m_mthWrite(string p_strLevel, string p_strClassName, string p_strContent)
        {
            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}]{2}", p_strLevel, p_strClassName, p_strContent), Common.WeChat.wxcommon.m_strLogFileName("WxPay"), "");
        }
    }
}
