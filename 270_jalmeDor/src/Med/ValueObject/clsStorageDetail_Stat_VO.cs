using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 药品通用查询统计计算类]<br></br>
    /// </summary>
    [Serializable]
    public class clsStorageDetail_Stat_VO : clsJALMEDOR_BaseVO
    {
		#region V0变量定义
			/// <summary>
			/// 统计【进价】字段总计
			/// </summary>
			public decimal m_decCallSumTotal;

			/// <summary>
			/// 统计【零售价】字段总计
			/// </summary>
			public decimal m_decRetailSumTotal;

			/// <summary>
			/// 统计【批发价】字段总计
			/// </summary>
			public decimal m_decWholesaleSumTotal;
		#endregion

    }
}
