/*
 * Holds one fee category's line on an invoice: the invoice number, category, item name and several
 * money amounts.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Total, TotalSum, AcctSum, LoveHeartAcctSum and discount are independent decimals starting at
    /// zero. Nothing here derives one of them from the others.
    /// </summary>
    [Serializable]
	public class clsBihInvoiceCat_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
		#region 属性区域

		/// <summary>发票号</summary>
		public string InvoiceNo = "";
		/// <summary>费别ID</summary>
		public string ItemCatID = "";
		/// <summary>费别名称</summary>
		public string ItemCatName = "";
		/// <summary>常规项目名称</summary>
		public string ItemName = "";
		/// <summary>费用总额</summary>
		public decimal TotalSum;
		/// <summary>费用支付总额</summary>
		public decimal AcctSum;
		/// <summary>爱心账户金额</summary>
		public decimal LoveHeartAcctSum;
		/// <summary>总额</summary>
		public decimal Total;
		/// <summary>折扣</summary>
		public decimal discount;
		/// <summary>处方类别</summary>
		public decimal Prescriptiontype;

		#endregion
     
    }
}
