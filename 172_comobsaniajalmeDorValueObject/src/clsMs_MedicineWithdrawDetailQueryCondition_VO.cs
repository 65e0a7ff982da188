/*
 * Serializable bundle of query conditions. m_intSERIESID_INT holds a string while
 * m_intSERIESID2_INT holds an int. Unset strings stay null and unset ints stay 0.
 */
using System;
using System.Xml.Serialization ;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 功能: 退药入库单明细查询条件封装类
	/// </summary>
	[Serializable]
	public class clsMs_MedicineWithdrawDetailQueryCondition_VO:clsJALMEDOR_BaseVO
	{
		// 退药入库单据号
		public string m_strInStorageID;
		// 第二序列号
		public int m_intSERIESID2_INT;
		// 第一序列
		public string m_intSERIESID_INT;
		// 库房ID
		public string m_strStorageID;
		// 单据状态
		public int m_intStatus;

		public clsMs_MedicineWithdrawDetailQueryCondition_VO()
		{
		}
	}
}
