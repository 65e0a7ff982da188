/*
 * Pairs a store and a medicine with a system lot number and a decimal quantity, which starts at
 * zero.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedStoreDetail_VO 的摘要说明。
	/// </summary>
    [Serializable]
	public class clsMedStoreDetail_VO:clsJALMEDOR_BaseVO
	{
        public clsMedStore_VO m_objMedStore = null;
        public clsMedicine_VO m_objMedicine = null;
		public string m_strSysLotNo;
		public decimal m_decQty;
	}
}
