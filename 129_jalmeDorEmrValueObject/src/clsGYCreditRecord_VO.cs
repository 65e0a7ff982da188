using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 基本信息
    /// </summary>
	[System.Serializable]
    public class clsGYCreditRecord_VO : clsTrackRecordContent
    {

        #region "属性"
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strCONTENT1_VCHR = string.Empty;
        /// <summary>
        /// 体温DB存储XML文本
        /// </summary>
        public string m_strCONTENT1_XML;
        /// <summary>
        /// 体温DB显示对象信息
        /// </summary>
        public string m_strCONTENT1_RIGHT;
        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strCONTENT2_VCHR = string.Empty;
        /// <summary>
        /// 脉搏DB存储XML文本
        /// </summary>
        public string m_strCONTENT2_XML;
        /// <summary>
        /// 脉搏DB显示对象信息
        /// </summary>
        public string m_strCONTENT2_RIGHT;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strCONTENT3_VCHR = string.Empty;
        /// <summary>
        /// 呼吸DB存储XML文本
        /// </summary>
        public string m_strCONTENT3_XML;
        /// <summary>
        /// 呼吸DB显示对象信息
        /// </summary>
        public string m_strCONTENT3_RIGHT;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strCONTENT4_VCHR = string.Empty;
        /// <summary>
        /// 血压DB存储XML文本
        /// </summary>
        public string m_strCONTENT4_XML;
        /// <summary>
        /// 血压DB显示对象信息
        /// </summary>
        public string m_strCONTENT4_RIGHT;
        #endregion

    }
}
