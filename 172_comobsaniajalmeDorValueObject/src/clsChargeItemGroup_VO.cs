using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 组合项目
	/// </summary>
	[Serializable]
	public class clsChargeItemGroup_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 编码
		/// </summary>
		public string m_strGroupItemID;
		/// <summary>
		/// 从项目编码
		/// </summary>
		public string m_strDetailItemID;
		/// <summary>
		/// 行号
		/// </summary>
		public string m_strRowNo;
	}
}
