using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsLisStatGroupUnit_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsLisStatGroupUnit_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 统计组ID

		/// </summary>
		public string m_strSTAT_GROUP_ID_CHR ;

		/// <summary>
		/// 申请单元ID

		/// </summary>
		public string m_strAPPLY_UNIT_ID_CHR ;

	}
}
