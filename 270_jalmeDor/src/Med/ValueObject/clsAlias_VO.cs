using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 药品别名--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsAlias_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品ID
        /// </summary>
        public string m_strMedicineId = string.Empty;

        /// <summary>
        /// 项目ID
        /// </summary>
        public string m_strItemid = string.Empty;

        /// <summary>
        /// 别名编码
        /// </summary>
        public string m_strAliasCode = string.Empty;

        /// <summary>
        /// 别名
        /// </summary>
        public string m_strAliasName = string.Empty;

        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPyCode = string.Empty;

        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWbCode = string.Empty;

        /// <summary>
        /// 用户码
        /// </summary>
        public string m_strUserCode = string.Empty;

        /// <summary>
        /// 操作码
        /// </summary>
        public string m_strOpCode = string.Empty;

        /// <summary>
        /// Flag starts at 1, like status below; the other int flags in this class start at 0.
        /// </summary>
        public int m_intFlag = 1;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intStatus = 1;

        /// <summary>
        /// 原别名
        /// </summary>
        public string m_strOldAliasName = string.Empty;

        public int m_intAliasFlag = 0;

        /// <summary>
        /// 生产商
        /// </summary>
        public string m_strProductor = string.Empty;

        public int m_intSourceFlag = 0;

        /// <summary>
        /// The old ID, name and flag are all strings, the flag included, and start empty beside the
        /// old alias name above.
        /// </summary>
        public string m_strOldId = string.Empty;

        public string m_strOldName = string.Empty;

        public string m_strOldFlag = string.Empty;

        /// <summary>
        /// 打印名称
        /// </summary>
        public string m_strPrintName = string.Empty;

        /// <summary>
        /// Print flag starts at 0, and the print name above starts empty.
        /// </summary>
        public int m_intPrintFlag = 0;
    }
}
