namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 配置文件类型，clsXmlReader.GetConfigPath 把它映射到程序目录下 XmlConfig 文件夹中的文件
    /// </summary>
    public enum XmlConfig
    {
        /// <summary>
        /// XmlConfig\PrintSetting.xml
        /// </summary>
        PrintConfig,
        /// <summary>
        /// XmlConfig\ScreenSetting.xml
        /// </summary>
        ScreenConfig,
        /// <summary>
        /// XmlConfig\SpecialSetting.xml
        /// </summary>
        SpecialConfig,
        /// <summary>
        /// XmlConfig\RemainSetting.xml
        /// </summary>
        RemainConfig,
        /// <summary>
        /// XmlConfig\MedStoreSetting.xml
        /// </summary>
        MedStoreConfig,
        /// <summary>
        /// XmlConfig\OpdSetting.xml（门诊本机设置，如读卡设备）
        /// </summary>
        OpdConfig,
        /// <summary>
        /// XmlConfig\UserSetting.xml（本机用户设置，如住院药房各单据打印机）
        /// </summary>
        User,
        /// <summary>
        /// 程序目录下的 LoginFile.xml（本机客户端设置，根节点 Main）
        /// </summary>
        App,
        /// <summary>
        /// 同 App：程序目录下的客户端设置文件
        /// </summary>
        XmlLayoutConfigType_FROM_EXEDIRECTORY_CHR
    }
}
