/*
 * One order's financial line per store, period, medicine and lot, with borrow, loan, quantity and
 * operator.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedStoreOrdFinDe_VO 的摘要说明。
	/// </summary>
    [Serializable]
	public class clsMedStoreOrdFinDe_VO:clsJALMEDOR_BaseVO
	{
		public clsMedStore_VO m_objMedStore=null;
		public clsPeriod_VO m_objPeriod=null;
		public string m_strMedStoreOrdID=null;
		public string m_strMedStoreOrdType=null;//订单类型编码编号
		public clsMedicine_VO m_objMedicine=null;
		public string m_strSyslotNo=null;
		public decimal m_decBorrow=0;
		public decimal m_decLoan=0;
		/// <summary>
		/// Has no initializer, but a decimal field still starts at zero like its neighbours.
		/// </summary>
		public decimal m_decQty;
		public string m_strCreateDate=null;
		public clsEmployeeVO m_objOperator=null;
	
	}
}
