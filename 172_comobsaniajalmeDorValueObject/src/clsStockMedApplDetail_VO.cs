using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// MS_STOCKMEDAPPLDETAIL VO对象
	/// </summary>
	/// <remarks>
	/// 编码规范说明
	/// m_str - string
	/// m_dtm - DateTime
	/// m_curr - currency
	/// m_obj - object
	/// m_bln - bool
	/// m_flt - float
	/// m_dbl - double
	/// m_int - int
	/// m_lng - long
	/// m_dec - decimal
	/// </remarks>
	[Serializable]
	public class clsStockMedApplDetail_VO : clsJALMEDOR_BaseVO
	{
		public clsMedicine_VO m_objMedicine;   //药品信息
        public clsVendor_VO m_objProductor;       //供应商信息（药厂信息）;
        public clsUnit_VO m_objUnit;            //药品单位

		public string m_strStockMedApplID=null;       //药库转药房申请单ID
		public string m_strStockMedApplDeID=null;     //药库转药房申请单明细ID
		public string m_strRowNo=null;                //行号
		public float m_fltQty=0;                      //药品数量
		public float m_fltUnitPrice=0;                //药品单价
		public float m_fltDiscount=0;                 //折扣率
		/// <summary>
		/// The total is stored, not computed. Nothing here keeps it equal to quantity times price,
		/// e.g. 10 × 2.50 = 25.00 before any discount.
		/// </summary>
		public float m_fltTolMny=0;                   //总金额
	}
}
