using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Dictionary entry; every field starts empty, not null.
    /// </summary>
    [Serializable]
    public class clsCSDictVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 字典序号
        /// </summary>
        public string m_strDictSeqId = string.Empty;

        /// <summary>
        /// 字典名称
        /// </summary>
        public string m_strDictName = string.Empty;

        /// <summary>
        /// 字典类型
        /// </summary>
        public string m_strDictKind = string.Empty;

        /// <summary>
        /// 国标代码
        /// </summary>
        public string m_strStandardCode = string.Empty;
    }
}
