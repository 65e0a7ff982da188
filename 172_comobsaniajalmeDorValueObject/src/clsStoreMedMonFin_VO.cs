using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsStoreMedMonFin_VO 的摘要说明。
    /// 类描述：药品月余额_明细
	/// </summary>
    [Serializable]
	public class clsStoreMedMonFin_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Each reference carries a key note, so a row is one store, period, medicine and order
		/// type.
		/// </summary>
		public clsMedStore_VO m_objMedStore=null;//药品库房管理_药库 主键
		public clsPeriod_VO m_objPeriod=null;//会计期间关系表_信息 主键
		public clsMedicine_VO m_objMedicine=null;//药品信息_药品  主键
		public string m_strMedStoreOrdType=null;//药品订单类型 主键
		public decimal m_decBorrow=0;//借方
		public decimal m_dedLoan=0;//贷方
	}
}
