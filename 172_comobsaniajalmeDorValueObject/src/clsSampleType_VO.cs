using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 标本种类VO
    /// </summary>
    [Serializable()]
    public class clsSampleType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 标本种类ID
        /// </summary>
        public string m_strSample_Type_ID = null;
        /// <summary>
        /// 标本种类名称
        /// </summary>
        public string m_strSample_Type_Desc = null;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPyCode = null;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWbCode = null;
        /// <summary>
        /// 参考表名
        /// </summary>
        public string m_strStdCode1 = null;
        /// <summary>
        /// 参考表名
        /// </summary>
        public string m_strStdCode2 = null;

        /// <summary>
        /// 是否有条型码，0-无，1-有
        /// </summary>
        public int m_intHasBarCode;
    }
}
