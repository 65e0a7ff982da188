/*
 * Serializable row of id, name, unit and producer strings, with a double unit price, total and
 * discount and an int quantity. The total is stored as given, not computed.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// m_lsvStockDetail_VO 得到申请单数据库字段 封装对象
	/// </summary>
	[Serializable]
	public class m_lsvStockDetail_VO:clsJALMEDOR_BaseVO
	{ 
		public string m_strStockDetailID_CHR;
		public string m_strStockDetailname_VCHR;		
		public string m_strStockDetailUNIT_CHR;			
		public double m_dbUNITPRICE;
		public int m_intQTY_DEC;
		public double m_dbStockDetailTOLPRICE;
		public double m_dbDISCOUNT;
		public string m_strStockDetailPRODUCTOR;
 
		public m_lsvStockDetail_VO()
		{
		}
	}
}
