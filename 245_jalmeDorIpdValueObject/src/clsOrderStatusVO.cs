/*
 * Carries an order's status, type, execution type and dates. m_dtmNow is taken when the object is
 * built, while the execute and finish dates stay at DateTime.MinValue until they are set.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsOrderStatusVO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsOrderStatusVO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public int m_intStatus=0;
		public int m_intType=0;
		public string m_strOrderID=string.Empty;
		public int m_intExecType=0;
		public string m_strOrderName=string.Empty;
		public DateTime m_dtmExecuteDate=DateTime.MinValue;
		public DateTime m_dtmNow=DateTime.Now;
        public DateTime m_dtmFinish = DateTime.MinValue;
		public string m_strExecDeptID=string.Empty;
	}
}
