using System;
namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// The begin and end device sample IDs bound a range on one instrument. They are strings, so
    /// range checks compare text unless the values are parsed. The complete flag is "1" or "0" as a
    /// string.
    /// </summary>
    [Serializable]
    public class clsLisSampleInterposeVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 仪器ID
        /// </summary>
        public string m_strDEVICEID_CHR;
        /// <summary>
        /// 起始编码
        /// </summary>
        public string m_strBEGIN_DEVICE_SAMPLE_ID_CHR;
        /// <summary>
        /// 截止编码
        /// </summary>
        public string m_strEND_DEVICE_SAMPLE_ID_CHR;
        /// <summary>
        /// 完成标志 1 完成 0 未完成
        /// </summary>
        public string m_strCOMPLETE_FLAG_CHR;
    }
}
