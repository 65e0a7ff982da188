using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// A new alias starts enabled (m_intFlag 1), editable (m_intStatus 1) and counted as a check
    /// item (m_intAliasFlag 0). Per its note, keep m_strOldAliasName set when saving so the stored
    /// value can be compared.
    /// </summary>
    [Serializable]
    public class clsAlias_VO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 项目ID
        /// </summary>
        public string m_strItemid;

        /// <summary>
        /// 别名CODE
        /// </summary>
        public string m_strAliasCode;

        /// <summary>
        /// 别名
        /// </summary>
        public string m_strAliasName;

        /// <summary>
        /// These code fields have no defaults and start null.
        /// </summary>
        public string m_strPyCode;
        public string m_strWbCode;
        public string m_strUserCode;
        public string m_strOpCode;
        /// <summary>
        /// 启用状态（1启用，0暂停）
        /// </summary>
        public int m_intFlag = 1;

        /// <summary>
        /// 状态 (1可操作 2不可操作)
        /// </summary>
        public int m_intStatus = 1;

        /// <summary>
        /// 用于保存别名时 比较服务端数据新旧的属性
        /// </summary>
        public string m_strOldAliasName;

        /// <summary>
        ///  1药剂项目 0检查项目
        /// </summary>
        public int m_intAliasFlag = 0;
    }
}
