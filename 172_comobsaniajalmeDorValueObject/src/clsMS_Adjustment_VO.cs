using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 药库调价主单类
    /// </summary>
    [Serializable]
    public class clsMS_Adjustment_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 调价流水号
        /// </summary>
        public long m_lngSERIESID_INT = 0;
        /// <summary>
        /// 药剂科仓库编长
        /// </summary>
        public string m_strSTORAGEID_CHR = string.Empty;
        /// <summary>
        /// 调价记帐单号（药剂科YPTJ开头）
        /// </summary>
        public string m_strADJUSTPRICEID_VCHR = string.Empty;
        /// <summary>
        /// 调价单时间
        /// </summary>
        public DateTime m_dtmADJUSTPRICEDATE_DAT = DateTime.MinValue;
        /// <summary>
        /// 新日期
        /// </summary>
        public DateTime m_dtmNEWDATE_DAT = DateTime.MinValue;
        /// <summary>
        /// 表单类型 默认1 
        /// 0 存储类型  valueForm
        /// 1 类型 排序号 摘要 typeForm
        /// </summary>
        public int m_intFORMTYPE_INT = 1;
        /// <summary>
        /// 调价状态
        /// 0 存储类型  final_flag
        /// 1.新开 配药单{new}
        /// 2.提交 取药 改成来源科室{post}
        /// 3.执行 {execute}
        /// 9.住院发药未结帐（未审核）
        /// 10.住院发药已结账（有汇总单但未完全审核）
        /// 11.住院发药完全结帐
        /// </summary>
        public int m_intFORMSTATE_INT = 1;
        /// <summary>
        /// 建立人ID 
        /// </summary>
        public string m_strCREATORID_CHR = string.Empty;
        /// <summary>
        /// 建立人
        /// </summary>
        public string m_strCreatorName = string.Empty;
        /// <summary>
        /// 审核人ID
        /// </summary>
        public string m_strEXAMERID_CHR = string.Empty;
        /// <summary>
        /// 审核人
        /// </summary>
        public string m_strEXAMERName = string.Empty;
        /// <summary>
        /// 入帐人ID
        /// </summary>
        public string m_strINACCOUNTID_CHR = string.Empty;
        /// <summary>
        /// 入帐人
        /// </summary>
        public string m_strINACCOUNTName = string.Empty;
        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime m_dtmEXAMDATE_DAT = DateTime.MinValue;
        /// <summary>
        /// 入帐时间
        /// </summary>
        public DateTime m_dtmINACCOUNTDATE_DAT = DateTime.MinValue;
        /// <summary>
        /// 摘要
        /// </summary>
        public string m_strCOMMENT_VCHR = string.Empty;
    }
}
