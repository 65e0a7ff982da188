/*
 * One line of a price adjustment document. It gives the document's serial number in
 * m_lngSERIESID2_INT, and holds material, batch, current stock, old and new retail and wholesale
 * prices, and the buying price. m_intSTATUS_INT starts at 1, meaning valid per its comment. The
 * other numbers start at 0 and dates at DateTime.MinValue.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMA_Adjustment_Detail 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMA_Adjustment_Detail:clsJALMEDOR_BaseVO
	{
		//流水号
		public long m_lngSERIESID_INT=0;

		//调价单流水号
		public long m_lngSERIESID2_INT=0;
		
		//物资ID
		public string m_strMATERIALID_CHR=string.Empty;

		//物资名称
		public string m_strMATERIALNAME_VCH=string.Empty;

		//规格
		public string m_strMEDSPEC_VCHR=string.Empty;

		//批号
		public string m_strLOTNO_VCHR=string.Empty;

		//现库存
		public double m_dblCURRENTGROSS_INT=0;

		//原价
		public double m_dblOLDRETAILPRICE_INT=0;

		//新价
		public double m_dblNEWRETAILPRICE_INT=0;

		//调价原因
		public string m_strREASON_VCHR=string.Empty;

		//状态：1有效，2无效
		public int m_intSTATUS_INT=1;

		//有效期
		public DateTime m_dtmVALIDPERIOD_DAT=DateTime.MinValue;

		// 零售单位
		public string m_strOPUNIT_VCHR=string.Empty;

		//目录编码
		public string m_strMaterialCode=string.Empty;

		//入库单ID
		public string m_strINSTORAGEID_VCHR=string.Empty;

		//原批发价
		public double m_dblOLDWHOLESALEPRICE_INT=0;

		//新批发价
		public double m_dblNEWWHOLESALEPRICE_INT=0;

		//原进价
		public double m_dblCALLPRICE_INT=0;

		public clsMA_Adjustment_Detail()
		{
			
		}
	}
}
