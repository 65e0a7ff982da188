namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    /// The record content follows the value, XML and _Right pattern, and starts as string.Empty.
    /// The page number is held as a string, not an int.
    /// </summary>
    [Serializable]
    public class clsGeneralNurseRecordContent : clsTrackRecordContent
    {
        
        /// <summary xml:lang="zh-cn">
        /// 一般护理记录单（内容）	
        /// </summary>
        public string m_strRecordContent_Right = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 一般护理记录单（内容）
        /// </summary>
        public string m_strRecordContent = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 一般护理记录单（内容）	
        /// </summary>
        public string m_strRecordContentXml = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 签名	
        /// </summary>
        public string m_strSignName = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 页码
        /// </summary>
        public string m_strPagiNation = string.Empty;
    }
}
