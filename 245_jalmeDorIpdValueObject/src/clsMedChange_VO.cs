/*
 * Serializable price and unit record for one medicine charge item. It holds two unit prices, a
 * summed gross, three unit strings, and order-dictionary ID, name and spec.
 */
using jalmeDor.Base.ValueObject;
using System;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsMedChange_VO : clsJALMEDOR_BaseVO
	{
		public decimal m_dclUnitPrice;

		/// <summary>
		/// Both unit prices are independent decimals. No conversion between them is done here.
		/// </summary>
		public decimal m_dclIPUnitPirce;

		public decimal m_dclSumGross;

		public string m_strMedID = string.Empty;

		public string m_strChargeItemID = string.Empty;

		public string m_strChargeItemName = string.Empty;

		public string m_strUnit = string.Empty;

		public string m_strOPUnit = string.Empty;

		public string m_strIPUnit = string.Empty;

		public string m_strOrderDicID = string.Empty;

		public string m_strOrderDicName = string.Empty;

		public string m_strOrderSpec = string.Empty;
	}
}
