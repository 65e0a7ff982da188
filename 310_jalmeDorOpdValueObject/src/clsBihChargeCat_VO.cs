/*
 * Holds one fee category's totals on one charge bill for one department: a full sum, a paid sum
 * and a separate account sum.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// String fields start empty rather than null, and the decimal sums start at zero.
    /// </summary>
    [Serializable]
	public class clsBihChargeCat_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
		#region 属性区域

		/// <summary>计价单号</summary>
		public string ChargeNo = "";
		/// <summary>科室ID</summary>
		public string DeptID = "";
		/// <summary>费别ID</summary>
		public string ItemCatID = "";
		/// <summary>费用总额</summary>
		public decimal TotalSum;
		/// <summary>费用支付总额</summary>
		public decimal AcctSum ;
        ///<summary>药品OR非药品类型1药品，2非药品</summary>
		public int MedOverstepFlag;
        /// <summary>爱心账户金额</summary>
        public decimal LoveHeartAcctSum;

		#endregion
     
    }
}
