/*
 * Gives one medicine's real and available gross amounts, both zero until set.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_MedicineGross: clsJALMEDOR_BaseVO
	{
		public string m_strMedicineID = string.Empty; 
		public double m_dblRealGross = 0; 
		public double m_dblAvailaGross = 0;
		public clsMS_MedicineGross()
		{ }

	}
}
