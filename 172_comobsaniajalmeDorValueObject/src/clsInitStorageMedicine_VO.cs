/*
 * Holds the detail of one medicine in one store, linking storage, medicine, unit and producer
 * objects with lot numbers, quantity and float prices.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	///  某库存某药品的明细信息
	///  
	/// </summary>
	[Serializable] 
	public class clsInitStorageMedicine_VO: clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// These four references start null and are not created here, so callers must assign them
		/// before reading their members.
		/// </summary>
		public clsStorage_VO m_objStorage;     //库存
		public clsMedicine_VO m_objMedicine;     //药品
		public clsUnit_VO m_objUnit;      //单位
		public clsVendor_VO m_objProductor;
        
		public string m_strSysLotNo=null;           //系统批号       ---药品批次
		public string m_strLotNo=null;              //厂家批号       ---供应商批号
		public string m_strUsefulLifeDate=null;  //药品可用期限
		public float m_fltQty=0; 
		public float m_fltBuyPrice=0;  
		public float m_fltUnitPrice=0;
		public float m_fltWholeSaleUnitPrice=0;   //药品的批发价格
	}
}
