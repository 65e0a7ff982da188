/*
 * Same totals as clsMedStoreFin_VO, but kept per store, order type and accounting period.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedStoreMonthFin_VO 的摘要说明。
	/// </summary>
    [Serializable]
	public class clsMedStoreMonthFin_VO:clsJALMEDOR_BaseVO
	{
		public clsMedStore_VO m_objMedStore=null;
		public clsPeriod_VO m_objPeriod=null;
		public string m_strMedStoreOrdType=null;
		public decimal m_decBorrow=0;
		public decimal m_decLoan=0;
	}
}
