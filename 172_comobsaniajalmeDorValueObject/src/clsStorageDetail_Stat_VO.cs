/*
 * Holds three decimal totals for a stock list, each zero until set; the class derives from no base
 * class.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	///    统计合计信息VO
	/// </summary>
    [Serializable]
	public class clsStorageDetail_Stat_VO
	{
		public decimal m_decCallSumTotal;              //拆零合计
		public decimal m_decRetailSumTotal;            //零售合计
		public decimal m_decWholesaleSumTotal;         //批发合计
	}
}
