using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Outpatient usage record. The four int fields start at 0, so a new object reads as every flag
    /// cleared and scope 0. The string fields start null, not empty, so check them before use.
    /// </summary>
    [Serializable]
    public class clsUsageType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 门诊用法业务标识
        /// </summary>
        public int m_intFlag;

        /// <summary>
        /// 门诊用法ID
        /// </summary>
        public string m_strUsageID;
        /// <summary>
        /// 用法名称
        /// </summary>
        public string m_strUsageName;

        /// <summary>
        /// 用法编码
        /// </summary>
        public string m_strUsageCode;
        /// <summary>
        /// 用法类型
        /// </summary>
        public string m_strUsageType;

        /// <summary>
        /// 用法拼音码
        /// </summary>
        public string m_strUsagePYCODE;
        /// <summary>
        /// 用法五笔码
        /// </summary>
        public string m_strUsageWBCODE;
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string m_strorderid;

        /// <summary>
        /// 临时医嘱用法作用范围
        /// </summary>
        public int m_intScope;

        /// <summary>
        /// 备皮标志
        /// </summary>
        public int m_intPutMed;

        /// <summary>
        /// 测试标志
        /// </summary>
        public int m_intTest;

        /// <summary>
        /// 用法描述
        /// </summary>
        public string m_strOPUsageDesc;
        /// <summary>
        /// 打印名称
        /// </summary>
        public string m_strPrintName;

    }
}
