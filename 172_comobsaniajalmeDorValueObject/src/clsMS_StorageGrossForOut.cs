/*
 * Holds one lot's gross and in-price for a medicine in a storage. Strings start empty, numbers
 * start at 0 and the valid date starts at DateTime.MinValue, so no field starts null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_StorageGrossForOut 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMS_StorageGrossForOut : clsJALMEDOR_BaseVO
	{
		public string m_strMedicineID = string.Empty;
		public string m_strLotNO = string.Empty;
		public string m_strInStorageID = string.Empty;
		public string m_strStorageID = string.Empty;
		public double m_dblGross = 0;
		public double m_dblInPrice = 0;
		public DateTime m_dtmValidDate = DateTime.MinValue;
	}
}
