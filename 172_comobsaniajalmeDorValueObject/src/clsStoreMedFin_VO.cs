/*
 * Holds m_decBorrow and m_decLoan per store, medicine and order type; both start at zero.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsStoreMedFin_VO 的摘要说明
	/// </summary>
    [Serializable]
	public class clsStoreMedFin_VO:clsJALMEDOR_BaseVO
	{
		public clsMedStore_VO m_objMedStore=null;
		public clsMedicine_VO m_objMedicine=null;
		public string m_strMedStoreOrdType=null;
		public decimal m_decBorrow=0;
		public decimal m_decLoan=0;	
	}
}
