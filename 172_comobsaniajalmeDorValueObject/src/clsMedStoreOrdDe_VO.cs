using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedStoreOrdDe_VO 的摘要说明。
	/// </summary>
    [Serializable]
	public class clsMedStoreOrdDe_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 药品库房管理_订单表详细信息对象类型
		/// </summary>
		public clsMedStoreOrdDe_VO()
		{
		}
		public clsMedicine_VO m_objMedicine = null;//药品代码
		public clsUnit_VO m_objUnit = null;//优先单位

		/// <summary>
		/// Order id and detail id both start null.
		/// </summary>
		public string m_strMedStoreOrdID = null;//药品库房管理_订单表编号 主键
		public string m_strMedStoreOrdDeID = null;//药品库房管理_订单表详细编号 主键
		public string m_strSysLotNo = null;//系统批号
		public string m_strRowNo = null;//行编号
		public string m_strOrdDate = null;
		public decimal m_decQty = 0;//数量
		public decimal m_decSaleUnitPrice = 0;//零售价格(单价)
		/// <summary>
		/// Stored as given; nothing here multiplies quantity by unit price.
		/// </summary>
		public decimal m_decSaleTolPrice = 0;//零售金额(总价)

	}
}
