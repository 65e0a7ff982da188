/*
 * Serializable set of five string query conditions: storage, medicine, lot and two storage order
 * ids. Nothing is defaulted, so unset conditions stay null.
 */
using System;
using System.Xml.Serialization ;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 功能: 药退库库房查询封装类
	/// </summary>
	[Serializable]
	public class clsMs_MedicineWithdrawNumQueryCondition_VO:clsJALMEDOR_BaseVO
	{
		// 库房ID
		public string m_strStorageID;
		// 药品ID
		public string m_strMedicineID;
		// 药品批号
		public string m_strLotNo;
		// 入库序号
		public string m_strInStorageID;
		// 出库序号
		public string m_strOutStorageID;

		public clsMs_MedicineWithdrawNumQueryCondition_VO()
		{
		}
	}
}
