/*
 * Serializable key triple of department, order and order-execution IDs, all starting as empty
 * strings.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 打印医嘱单实体
	/// </summary>
	[Serializable]
	public class clsPrintDetailVO : clsJALMEDOR_BaseVO
	{
		public string m_strDeptID = string.Empty;

		public string m_strOrderID = string.Empty;

		public string m_strOrderExecID = string.Empty;
	}
}
