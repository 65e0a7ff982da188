/*
 * Serializable accounting period tied to an accounting sheet code and a pharmacy department, with
 * start, end and carry-over times and a comment.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 核算周期
    /// </summary>
    [Serializable]
    public class clsDS_AccountPeriodVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSERIESID_INT = 0;           //序列号
        public string m_strACCOUNTID_CHR = string.Empty;	//核算单编码
        /// <summary>
        /// The three times default to DateTime.MinValue, which is what a reader sees when a time
        /// was not set.
        /// </summary>
        public DateTime m_dtmSTARTTIME_DAT = DateTime.MinValue;		//本期开始时间
        public DateTime m_dtmENDTIME_DAT = DateTime.MinValue;		//本期结束时间
        public DateTime m_dtmTRANSFERTIME_DAT = DateTime.MinValue;		//结转时间
        public string m_strCOMMENT_VCHR = string.Empty;	//备注
        public string m_strDrugStoreid = string.Empty;	//药剂科室

    }
}
