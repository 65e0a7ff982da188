/*
 * Names a set of medicine types and lists its member type IDs.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_MedicineTypeSetVO: clsJALMEDOR_BaseVO
	{
		public override string ToString(){
		 return m_strMedicineTypeSetName;
		}
		public int m_intMedicineTypeSetID = 0;
		public string m_strMedicineTypeSetName = string.Empty;
		/// <summary>
		/// Null until assigned, so readers must check it before iterating.
		/// </summary>
		public string[] m_strMedicineTypeIDArr = null;
		public clsMS_MedicineTypeSetVO()
		{ }

	}
}
