/*
 * Holds the per-medicine-type integers m_intLotno and m_intValidperiod, both 0 until set.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_MedicineTypeVisionmSet:clsJALMEDOR_BaseVO
	{
		public string m_strMedicineTypeid;
		public int m_intLotno;
		public int m_intValidperiod;
		public clsMS_MedicineTypeVisionmSet()
		{}
		
	}
}
