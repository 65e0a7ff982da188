using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsValue_MedicineType_VO 药品类型VO
	/// </summary>
	[Serializable]
	public class clsValue_MedicineType_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// None of the formats in these comments is enforced here.
		/// </summary>
		public string m_strMedicineRoomID;    //库房ID,形式为([Rx])|(MRx)满足正则式
		public string m_strMedicineTypeID;    //药品类型ID,形式为 YZ** 为两为整数满足正则式 Rx*
		public string m_strMedicineTypeName;  //药品类型名称
		public string m_strMedicineTypesetID; //药品类型组ID,形式为TS**
		public string m_strMedicineTypesetName;

		//药品类型组名称
	}
}
