/*
 * Serializable query conditions with string ids, a string m_intSERIESID_INT, and ints
 * m_intSERIESID2_INT and m_intStatus. Unset strings stay null and unset ints stay 0.
 */
using System;
using System.Xml.Serialization ;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 功能：出库查询明细查询条件封装类
	/// </summary>
	[Serializable]
	public class clsMs_OutStorageDetailQueryCondition_VO:clsJALMEDOR_BaseVO
	{
		
		// 出库单据号
		public string m_strOutStorageID;
		// 第二序列号
		public int m_intSERIESID2_INT;
		// 第一序列号
		public string m_intSERIESID_INT;
		// 库房ID
		public string m_strStorageID;
		// 状态
		public int m_intStatus;


		public clsMs_OutStorageDetailQueryCondition_VO()
		{
		}
	}
}
