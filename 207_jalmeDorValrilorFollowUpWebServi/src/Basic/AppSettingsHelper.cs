using System.Configuration;

namespace Basic
{
    /// <summary>
    /// 配置文件类型
    /// </summary>
    public enum ConfigFileType
    {
        /// <summary>
        /// Web.config（WebService宿主的配置文件）
        /// </summary>
        WebConfig
    }

    /// <summary>
    /// 读取配置文件appSettings
    /// </summary>
    public static class AppSettingsHelper
    {
        /// <summary>
        /// 取appSettings中p_strKey的值（院区ID），未配置时为空串
        /// </summary>
        public static string GetHjalririaID(string p_strKey, ConfigFileType p_enmType)
        {
            string strValue = ConfigurationManager.AppSettings[p_strKey];
            return strValue == null ? string.Empty : strValue.Trim();
        }
    }
}
