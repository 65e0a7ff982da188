/*
 * Serializable stock statistics that hold the transfer-price, retail and wholesale totals as
 * decimals starting at 0.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 库存统计
	/// 零售价合计
	/// 批发价合计
	/// 调拨价合计
    /// </summary>
    [Serializable]
    public class clsStorageDetail_Stat_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public decimal m_decCallSumTotal = 0;
		public decimal m_decRetailSumTotal = 0;
		public decimal m_decWholesaleSumTotal = 0;
    }
}
