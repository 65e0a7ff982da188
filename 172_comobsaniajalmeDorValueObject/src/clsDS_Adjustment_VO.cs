/*
 * Holds the header of a pharmacy price-adjustment form as a serializable value object: serial
 * number, form number, dates, state, creator, reviewer and posting user. Unset dates default to
 * DateTime.MinValue and text defaults to an empty string. The form state starts at 1, the first of
 * the values listed beside it. m_lngMSSERIESID_INT carries the matching medicine-store form
 * number.
 */
using System;
using System.Collections.Generic;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 药房调价单主单类
    /// </summary>
    [Serializable]
    public class clsDS_Adjustment_VO : clsJALMEDOR_BaseVO
    {
        #region declare

        //调价流水号
        public long m_lngSERIESID_INT = 0;
        //调价记帐单号（药剂科YPTJ开头）
        public string m_strADJUSTPRICEID_VCHR = string.Empty;
        //调价单时间
        public DateTime m_dtmADJUSTPRICEDATE_DAT = DateTime.MinValue;
        //新日期
        public DateTime m_dtmNEWDATE_DAT = DateTime.MinValue;
        //调价状态
        /// 0 存储类型  final_flag
        /// 1.新开 配药单{new}
        /// 2.提交 取药 改成来源科室{post}
        /// 3.执行 {execute}
        /// 9.住院发药未结帐（未审核）
        /// 10.住院发药已结账（有汇总单但未完全审核）
        /// 11.住院发药完全结帐
        public int m_intFORMSTATE_INT = 1;
        //建立人ID 
        public string m_strCREATORID_CHR = string.Empty;
        //建立人
        public string m_strCreatorName = string.Empty;
        //审核人ID
        public string m_strEXAMERID_CHR = string.Empty;
        //审核人
        public string m_strEXAMERName = string.Empty;
        //入帐人ID
        public string m_strINACCOUNTID_CHR = string.Empty;
        //入帐人
        public string m_strINACCOUNTName = string.Empty;
        //审核时间
        public DateTime m_dtmEXAMDATE_DAT = DateTime.MinValue;
        //入帐时间
        public DateTime m_dtmINACCOUNTDATE_DAT = DateTime.MinValue;
        //摘要
        public string m_strCOMMENT_VCHR = string.Empty;

        /// <summary>
        /// Starts as null rather than as an empty list, so any code here that reads it must handle
        /// null. It is private, but it still belongs to the [Serializable] object's field data.
        /// </summary>
        private List<clsDS_Adjustment_Detail> m_objDSAdjustmentDeTailList = null;

        //药库对应单号
        public long m_lngMSSERIESID_INT = 0;

        #endregion declare
    }
}
