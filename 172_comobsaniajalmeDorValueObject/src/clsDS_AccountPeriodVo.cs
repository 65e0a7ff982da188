/*
 * Holds one accounting period for a drug store, keyed by series id and account id. Its start, end
 * and transfer times stay at DateTime.MinValue until assigned.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsDS_AccountPeriodVo 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsDS_AccountPeriodVO : clsJALMEDOR_BaseVO
	{
        public long m_lngSERIESID_INT = 0;
        public string m_strACCOUNTID_CHR = string.Empty;
        public DateTime m_dtmSTARTTIME_DAT = DateTime.MinValue;
        public DateTime m_dtmENDTIME_DAT = DateTime.MinValue;
        public DateTime m_dtmTRANSFERTIME_DAT = DateTime.MinValue;
        public string m_strCOMMENT_VCHR = string.Empty;
        public string m_strDrugStoreid = string.Empty;
	}
}
