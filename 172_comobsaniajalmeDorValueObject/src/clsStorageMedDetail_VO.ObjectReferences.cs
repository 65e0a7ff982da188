/*
 * Holds the detail of one medicine batch in one store, with null object references, lot numbers, a
 * validity status and float quantity and prices.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	///   某库房中某药品明细信息VO
	/// </summary>
	[Serializable]
	public class clsStorageMedDetail_VO:clsJALMEDOR_BaseVO
	{
		public clsStorage_VO m_objStorage=null;     //库存VO
        public clsMedicine_VO m_objMedicine=null;   //药品VO
        public clsUnit_VO m_objUnit=null;           //单位VO
		public clsVendor_VO m_objProduct=null;		//厂商VO	

		public string m_strSysLotNo=null;           //系统批号
		public string m_strLotNo=null;              //厂家批号
		/// <summary>
		/// Quantity and prices are float, which keeps about 7 significant digits, so 12345.678 is
		/// stored as roughly 12345.6777.
		/// </summary>
		public float m_fltCurQty=0;                 //当前数量
		public string m_strUsefulLife=null;         //有效期
		public int m_intUsefulStatus=0;             //有效期状态

		public float m_fltBuyUnitPrice=0;           //入库单价
		public float m_fltSaleUnitPrice=0;          //零售单价
		public float m_fltWholesaleUnitPrice=0;     //批发单价
	}
}
