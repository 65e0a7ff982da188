/*
 * Serializable flat record of an order's ID, name, park and category IDs with integer status, put
 * and execution fields and a decimal sum. Strings start empty and numbers start at zero.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 临时医嘱信息实体
	/// </summary>
	[Serializable]
	public class clsBlankOrderMed_VO : clsJALMEDOR_BaseVO
	{
		public int m_intReturn;

		public decimal m_dclSumAmount;

		public int m_intPstatus;

		public int m_intStatus;

		public int m_intPutFlag;

		public int m_intIsPut;

		public int m_intExeTimes;

		public int m_intExecuteType;

		public string m_strOrderID = "";

		public string m_strName = "";

		public string m_strParkID = "";

		public string m_strOrderCateID = "";
	}
}
