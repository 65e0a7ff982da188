using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 当前发药基类
	/// </summary>
	[Serializable]
	public class clsCurrentPutMedBase_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 发药时间间隔
		/// </summary>
		public int m_intPutSpan;

		/// <summary>
		/// 新医嘱标志
		/// </summary>
		public bool m_blnNewOrderFlag;

		/// <summary>
		/// 检查今天是否被执行
		/// </summary>
		public bool m_blnExecToday;

		/// <summary>
		/// 结束时间
		/// </summary>
		public DateTime m_dtmFinishDat = DateTime.MinValue;

		/// <summary>
		/// 医嘱ID
		/// </summary>
		public string m_strOrderID = "";

		/// <summary>
		/// 开始时间
		/// </summary>
		public DateTime m_dtmStartDat = DateTime.MinValue;
	}
}
