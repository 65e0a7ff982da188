using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 按医生或科室统计收入
	/// </summary>
	[Serializable]
	public class clsGroupInComeByDoctorOrArea_VO: clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// The range bounds are strings, so the caller fixes their format.
		/// </summary>
		public string m_strSearchBeginDate;  //查询开始时间
		public string m_strSearchEndDate;    //查询结束时间
		public string m_strAreaID;           //科室ID
		public string m_strRptID;            //报表ID
	}
}
