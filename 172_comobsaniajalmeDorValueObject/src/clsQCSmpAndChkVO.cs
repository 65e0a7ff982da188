using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 质控品与质控项目关系表类VO
    /// </summary>
    [Serializable()]
    public class clsQCSmpAndChkVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 质控品编号
        /// </summary>
        public string m_strQcSampleID = null;

        /// <summary>
        /// 项目编号
        /// </summary>
        public string m_strCheckItemID = null;

        /// <summary>
        /// 开始使用日期
        /// </summary>
        public string m_strQcDat = null;

        /// <summary>
        /// 测试方法编号
        /// </summary>
        public string m_strMethodID = null;

        /// <summary>
        /// 试剂类型
        /// </summary>
        public string m_strReagent = null;

        /// <summary>
        /// 比色法1的波长
        /// </summary>
        public string m_strWaveLength = null;

    }
}
