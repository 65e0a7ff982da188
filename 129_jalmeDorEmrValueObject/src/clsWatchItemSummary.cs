using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 体征记录汇总
    /// </summary>
    [Serializable]
    public class clsWatchItemSummary
    {
        /// <summary>
        /// 口服
        /// </summary>
        public int m_intInD_Total = 0;
        /// <summary>
        /// 静脉
        /// </summary>
        public int m_intInI_Total = 0;
        /// <summary>
        /// 尿量
        /// </summary>
        public int m_intOutU_Total = 0;
        /// <summary>
        /// 大便
        /// </summary>
        public int m_intOutS_Total = 0;
        /// <summary>
        /// 引流量
        /// </summary>
        public int m_intOutV_Total = 0;
        /// <summary>
        /// 呕吐
        /// </summary>
        public int m_intOutE_Total = 0;
        /// <summary>
        /// 记录日期
        /// </summary>
        public string m_strCreateDate = string.Empty;
        /// <summary>
        /// 汇总入量
        /// </summary>
        public int m_intTotal_In = 0;
        /// <summary>
        /// 汇总出量
        /// </summary>
        public int m_intTotal_Out = 0;
    }
}
