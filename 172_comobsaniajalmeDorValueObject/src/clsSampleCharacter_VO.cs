using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 标本性状VO
    /// </summary>
    [Serializable()]
    public class clsSampleCharacter_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 标本种类ID
        /// </summary>
        public string m_strSample_Type_ID = null;
        /// <summary>
        /// 序号
        /// </summary>
        public string m_strCharacter_Ord = null;
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strCharacter_Desc = null;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPyCode = null;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strwbCode = null;
    }
}
