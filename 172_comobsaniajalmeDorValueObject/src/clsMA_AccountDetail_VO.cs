/*
 * One ledger line for a material movement. It records store, material and batch, quantity and
 * buying, wholesale and retail prices, the balances that result, and the document that caused the
 * movement. Per the field comments, m_intTYPE_INT tells receipt (0) from issue (1) and
 * m_intFORMTYPE_INT gives the document kind (1 to 5). Strings start empty, numbers zero and dates
 * DateTime.MinValue, so an unset date reads as MinValue.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMA_AccountDetail_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMA_AccountDetail_VO:clsJALMEDOR_BaseVO
	{
		//流水号
		public long m_lngSERIESID_INT=0;
		
		//物资仓库
		public string m_strSTORAGEID_CHR=string.Empty;

		//物资ID
		public string m_strMATERIALID_CHR=string.Empty;

		//物资名称
		public string m_strMATERIALNAME_VCH=string.Empty;

		//物资类型
		public string m_strMATERIALTYPEID_CHR=string.Empty;

		//规格
		public string m_strMEDSPEC_VCHR=string.Empty;

		//包装单位
		public string m_strOPUNIT_CHR=string.Empty;

		//入库单ID
		public string m_strINSTORAGEID_VCHR=string.Empty;

		//批号
		public string m_strLOTNO_VCHR=string.Empty;

		//进价
		public double m_dblCALLPRICE_INT=0d;

		//批发均价
		public double m_dblWHOLESALEPRICE_INT=0d;

		//零售均价
		public double m_dblRETAILPRICE_INT=0d;

		//数量
		public double m_dblAMOUNT_INT=0d;

		public string m_strDEPTID_CHR=string.Empty;

		//出入库类型，0入，1出
		public int m_intTYPE_INT=0;

		//入库毛利
		public double m_dblOLDGROSS_INT=0d;

		//结余数量
		public double m_dblENDAMOUNT_INT=0d;

		//结余进价
		public double m_dblENDCALLPRICE_INT=0d;

		//结余批发价
		public double m_dblENDWHOLESALEPRICE_INT=0d;

		//结余零售价
		public double m_dblENDRETAILPRICE_INT=0d;

		//单据号
		public string m_strCHITTYID_VCHR=string.Empty;

		//单据类型：1入库单，2出库单，3退货单，4领用单，5调价单
		public int m_intFORMTYPE_INT=0;

		//数据状态
		public int m_intSTATE_INT=0;

		//入库账本
		public string m_strINACCOUNTID_CHR=string.Empty;

		//入账日期
		public DateTime m_dtmINACCOUNTDATE_DAT=DateTime.MinValue;

		//账本ID
		public string m_strACCOUNTID_CHR=string.Empty;

		//是否发送
		public int m_intISEND_INT=0;
		
		/// <summary>
		/// Starts at -1 while every other price starts at 0, so a real new price of 0 stays
		/// distinguishable from the unset value.
		/// </summary>
		public double m_dblNewRetailPrice=-1;

		// 操作日期
		public DateTime m_dtmOperateDate = DateTime.MinValue;

		// 失效日期
		public DateTime m_dtmValidDate = DateTime.MinValue;

		public clsMA_AccountDetail_VO()
		{
			
		}
		
	

		
	}
}
