using System;
using jalmeDor.Base.Global.Info;
using System.Diagnostics;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Mt.Interface.Client
{
    /// <summary>
    /// PACS报告调阅
    /// </summary>
    public class clsPacsReportTransfer
    {
        private static string m_strUrl = string.Empty;
        public clsPacsReportTransfer()
        {
        }
        /// <summary>
        /// 根据病人住院号调用Url
        /// </summary>
        /// <param name="p_strCard">病人住院号</param>
        /// <param name="p_strHjalririaId">医院ID</param>
        public static void m_mthSetUrlByPatientCard(string p_strCard,string p_strHjalririaId)
        {
            if (string.IsNullOrEmpty(p_strCard))
            {
                return;
            }
            // The URL template is read once per process and cached in a static field. Later calls
            // reuse it even when they pass a different hjalriria ID, and an empty setting is read
            // again on the next call.
            if (string.IsNullOrEmpty(m_strUrl))
            {
                m_strUrl = clsGlobalParameterSettingTool.s_strGetSysParameterValue("2012",p_strHjalririaId);
            }
            string strUrl = string.Format(m_strUrl,p_strCard);
            m_mthOpenUrl(strUrl);
        }
        /// <summary>
        /// 在IE中打开Url
        /// </summary>
        /// <param name="p_strUrl">Url</param>
        public static void m_mthOpenUrl(string p_strUrl)
        {
            if (string.IsNullOrEmpty(p_strUrl))
            {
                return;
            }
            try
            {
                // Process.Start opens the URL with the system's default handler. Failures are
                // logged by message only.
                Process.Start(p_strUrl);
            }
            catch (Exception ex)
            {               
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);
                objLog = null;
            }
        }
    }
}
