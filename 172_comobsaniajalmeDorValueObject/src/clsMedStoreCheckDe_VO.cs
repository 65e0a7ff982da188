/*
 * One counted line of a stock-take: medicine, unit, lot, row, and the calculated against the real
 * quantity with prices.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 盘点明细表VO
	/// </summary>
    [Serializable]
	public class clsMedStoreCheckDe_VO:clsJALMEDOR_BaseVO
	{
		public clsMedicine_VO m_objMedicine=null;//药品代码
		public clsUnit_VO m_objUnit=null;//优先单位

		public string m_strCheckID=null;
		public string m_strCheckDetailID=null;
		public string m_strSysLotNo=null;//系统批号
        public string m_strRowNo = null;//行编号

		public decimal m_decCalcQty = 0;//计算数量
		/// <summary>
		/// The gap between this and m_decCalcQty is not worked out here; the caller computes it.
		/// </summary>
		public decimal m_decRealQty = 0;//真实数量
		public decimal m_decBuyPrice=0;//此药批号进价	
		public decimal m_decCurPrice=0;//调整零售价格

	}
}
