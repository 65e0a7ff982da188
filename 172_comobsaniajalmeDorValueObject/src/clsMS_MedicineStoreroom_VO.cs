/*
 * Medicine storeroom record whose fields all start null; ToString returns the storeroom name, so
 * it yields null until m_strMedicineRoomName_VCHR is set.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_MedicineStoreroom_VO 药品库房。
	/// </summary>
	[Serializable]
	public class clsMS_MedicineStoreroom_VO:clsJALMEDOR_BaseVO
	{
		#region 属性域
		public string m_strMedicineRoomID_VCHR = null;
		public string m_strMedicineRoomName_VCHR = null;
		public string m_strMidicineRommShortName_CHR = null;
		/// <summary>
		/// An array, so one storeroom can list several medicine type IDs; it is null, not empty,
		/// until assigned.
		/// </summary>
		public string[] m_strMedicineTypeID_CHR = null;
		public string m_strDEPTID_CHR = null;
		public string m_strDEPTNAME_CHR;
		#endregion
		public override string ToString()
		{
			return m_strMedicineRoomName_VCHR;
		}
	}
}
