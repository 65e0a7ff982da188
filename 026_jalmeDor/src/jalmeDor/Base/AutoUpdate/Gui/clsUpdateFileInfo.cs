namespace jalmeDor.Base.AutoUpdate.Gui
{
    /// <summary>
    /// 客户端服务端比较对象。
    /// </summary>
    public class clsUpdateFileInfo
    {
        /// <summary>
        /// HASH值
        /// </summary>
        public string m_strHashValue;
        /// <summary>
        /// 更新文件名
        /// </summary>
        public string m_strFileName = null;
        /// <summary>
        /// 更新文件全路径
        /// </summary>
        public string m_strFilePath_On_Server = null;
        /// <summary>
        /// 注册文件名
        /// </summary>
        public string m_strRegistratorRequired = null;
        /// <summary>
        /// 注册组件名
        /// </summary>
        public string m_strRegistratorOcx = null;
        /// <summary>
        /// 是否强制更新
        /// </summary>
        public string m_strUpdateRequired = null;
        /// <summary>
        /// 是否需要拷贝子目录
        /// </summary>
        public bool m_blnIsSubDir = false;
        /// <summary>
        /// 拷贝的子目录
        /// </summary>
        public string m_strSubDir = null;
    }
}
