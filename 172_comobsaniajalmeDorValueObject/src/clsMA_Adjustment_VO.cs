/*
 * Header of a price adjustment document. It holds store, document ID, adjustment and new-price
 * dates, creator, reviewer and ledger with their names, and the review and posting times. Both
 * m_intFORMTYPE_INT and m_intFORMSTATE_INT start at 1, the first value in each of their listed
 * codes. All dates start at DateTime.MinValue and all strings empty.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMA_Adjustment_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMA_Adjustment_VO:clsJALMEDOR_BaseVO
	{
		//流水号

		public long m_lngSERIESID_INT=0;
		
		//物资仓库ID
		public string m_strSTORAGEID_CHR=string.Empty;

		//调价单ID
		public string m_strADJUSTPRICEID_VCHR=string.Empty;

		//调价日期
		public DateTime m_dtmADJUSTPRICEDATE_DAT=DateTime.MinValue;

		//新价日期
		public DateTime m_dtmNEWDATE_DAT=DateTime.MinValue;

		//单据类型：1新建，2审核，3取消
		public int m_intFORMTYPE_INT=1;

		//单据状态：1有效，2作废
		public int m_intFORMSTATE_INT=1;

		//单据制定人
		public string m_strCREATORID_CHR=string.Empty;

		//单据制定人姓名
		public string m_strCreatorName=string.Empty;

		//单据审核人
		public string m_strEXAMERID_CHR=string.Empty;

		//单据审核人姓名
		public string m_strEXAMERName=string.Empty;
		//入账账本
		public string m_strINACCOUNTID_CHR=string.Empty;

		//入账账本Name
		public string m_strINACCOUNTName=string.Empty;
		//审核时间
		public DateTime m_dtmEXAMDATE_DAT=DateTime.MinValue;

		//入账时间
		public DateTime m_dtmINACCOUNTDATE_DAT=DateTime.MinValue;

		//备注
		public string m_strCOMMENT_VCHR=string.Empty;

		public clsMA_Adjustment_VO()
		{
			
		}
}
}
