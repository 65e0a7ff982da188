using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 存储于本地的参数配置
    /// </summary>
    [Serializable]
    public class clsLocalSetting_VO
    {
        /// <summary>
        /// 终端IP地址
        /// </summary>
        public string IPAddress = string.Empty;

        /// <summary>
        /// 参数键
        /// </summary>
        public string Key = string.Empty;

        /// <summary>
        /// 参数值
        /// </summary>
        public string Val = string.Empty;

        /// <summary>
        /// 参数描述
        /// </summary>
        public string Desc = string.Empty;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaId_CHR = string.Empty;
    }
}
