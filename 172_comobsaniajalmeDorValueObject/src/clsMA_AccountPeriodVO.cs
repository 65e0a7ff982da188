/*
 * One accounting period of a material ledger: ledger ID, store, start, end and transfer dates, and
 * a remark. Dates start at DateTime.MinValue, so compare against it to see whether one was set.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMA_AccountPeriodVO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMA_AccountPeriodVO:clsJALMEDOR_BaseVO
	{
		//流水号
		public long m_lngSERIESID_INT=0;
		
		//物资账本ID
		public string m_strACCOUNTID_CHR=string.Empty;
		
		//开始日期
		public DateTime m_dtmSTARTTIME_DAT=DateTime.MinValue;

		//截至日期
		public DateTime m_dtmENDTIME_DAT=DateTime.MinValue;

		//转帐日期
		public DateTime m_dtmTRANSFERTIME_DAT=DateTime.MinValue;

		//备注
		public string m_strCOMMENT_VCHR=string.Empty;

		//物资仓库
		public string m_strSTORAGEID_CHR=string.Empty;

		public clsMA_AccountPeriodVO()
		{
			
		}
		

		
	}
}
