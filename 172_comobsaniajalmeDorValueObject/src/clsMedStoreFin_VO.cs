/*
 * Holds one store's m_decBorrow and m_decLoan totals for one order type; both start at zero.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedStoreFin_VO 的摘要说明。
	/// </summary>
    [Serializable]
	public class clsMedStoreFin_VO:clsJALMEDOR_BaseVO
	{
		public clsMedStore_VO m_objMedStore=null;
		public string m_strMedStoreOrdType=null;
		public decimal m_decBorrow=0;
		public decimal m_decLoan=0;
	}
}
