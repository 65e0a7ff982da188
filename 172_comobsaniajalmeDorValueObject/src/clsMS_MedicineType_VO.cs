/*
 * Pairs a medicine type ID with its name.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_MedicineType_VO: clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Returning the name lets combo boxes and lists display the type without setting a display
		/// member.
		/// </summary>
		public override string ToString(){
		 return m_strMedicineTypeName_VCHR;
		}
		public string m_strMedicineTypeID_CHR = string.Empty;
		public string m_strMedicineTypeName_VCHR = string.Empty;
		public clsMS_MedicineType_VO()
		{ }

	}
}
