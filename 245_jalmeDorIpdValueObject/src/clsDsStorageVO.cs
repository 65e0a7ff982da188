/*
 * Serializable stock row for one medicine series in a pharmacy. It holds pack quantity, original
 * stock and available gross as doubles, plus a validity date and medicine, order and register IDs.
 */
using jalmeDor.Base.ValueObject;
using System;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsDsStorageVO : clsJALMEDOR_BaseVO
	{
		public int m_intSeriesID;

		public double m_dblPackqty;

		public double m_dblOriginalStock;

		public double m_dblIpavailableGross;

		public string m_strMedicineID = string.Empty;

		public string m_strPharmacyID = string.Empty;

		/// <summary>
		/// Defaults to DateTime.MinValue until a validity date is set.
		/// </summary>
		public DateTime m_dtmValidperiod = DateTime.MinValue;

		/// <summary>
		/// This field and m_blnSameProduction start at 1 and true, while the other numeric fields
		/// start at zero.
		/// </summary>
		public int m_intIpChargeFlg = 1;

		public string m_strMedicineCode = string.Empty;

		public bool m_blnSameProduction = true;

		public string m_strMedicineID2 = string.Empty;

		public string m_strOutRegisterID = string.Empty;

		public string m_strOrderID = string.Empty;
	}
}
