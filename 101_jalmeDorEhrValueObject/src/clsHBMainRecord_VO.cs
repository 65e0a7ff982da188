using System;

namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 高血压记录主表值对象.
    /// </summary>
    [Serializable()]
    public class clsHBMainRecord_VO
    {
        /// <summary>
        /// 记录所属居民身份证号码.
        /// </summary>
        public string m_strINHABITANTID_CHR;
        /// <summary>
        /// 检查日期
        /// </summary>
        public string m_strRECORDDATE_DAT;
        /// <summary>
        /// 常规管理时间
        /// </summary>
        public string m_strSTARTDATE_DAT;
        /// <summary>
        /// 证候分型
        /// </summary>
        public string m_strSYNDROME_VCHR;
        /// <summary>
        /// 证候名称
        /// </summary>
        public string m_strSYNDROME_TEXT;
        /// <summary>
        /// 并发症
        /// </summary>
        public string m_strCORRELATIONILLNESS_VCHR;
        /// <summary>
        /// 并发症名称
        /// </summary>
        public string m_strCORRELATIONILLNESS_TEXT;
        /// <summary>
        /// 服药名称
        /// </summary>
        public string m_strMEDICATION_VCHR;
        /// <summary>
        /// 服药名称
        /// </summary>
        public string m_strMEDICATION_TEXT;
        /// <summary>
        /// 类型
        /// </summary>
        public string m_strTYPE_VCHR;
        /// <summary>
        /// 类型
        /// </summary>
        public string m_strTYPE_TEXT;
        /// <summary>
        /// 目前控制水平评估
        /// </summary>
        public string m_strCURRENTSTATUS_VCHR;
        /// <summary>
        /// 目前控制水平评估
        /// </summary>
        public string m_strCURRENTSTATUS_TEXT;
        /// <summary>
        /// 记录状态.
        /// </summary>
        public int m_intSTATUS_INT;
    }
}
