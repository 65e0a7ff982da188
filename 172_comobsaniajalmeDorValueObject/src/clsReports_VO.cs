using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 报表值对象
	/// </summary>
	[Serializable]
	public class clsReports_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 报表ID
		/// </summary>
		public string m_strReportID;
		/// <summary>
		/// 创建时间
		/// </summary>
		public string m_strdate;
		/// <summary>
		/// 报表类型
		/// </summary>
		public int m_intCatType;
		/// <summary>
		/// 报表组ID
		/// </summary>
		public string m_strGroupID;
	}
}
