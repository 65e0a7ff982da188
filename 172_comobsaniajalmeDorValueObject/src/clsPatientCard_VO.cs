using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPatientCard_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPatientCard_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 卡ID
		/// </summary>
		public string m_strCardID = null;
		/// <summary>
		/// 病人ID
		/// </summary>
		public string m_strPatientID = null;
		/// <summary>
		/// 发行状态: 1 未发行 0 已发行 -1 已取消发行
		/// </summary>
		public int m_intStatus = 1;
		/// <summary>
		/// 发行次数
		/// </summary>
		public string m_strIssue = null;
	}
}
