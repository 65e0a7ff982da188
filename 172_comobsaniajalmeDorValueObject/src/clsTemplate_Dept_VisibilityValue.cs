using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:TEMPLATE_DEPT_VISIBILITY 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplate_Dept_VisibilityValue : clsJALMEDOR_BaseVO
	{
		#region 列名量

		/// <summary>
		/// Links a template to a department; every field is a string.
		/// </summary>
		public string	m_strTemplate_ID;		//模板编码
		public string	m_strDepartmentID;		//科室编码
		public string	m_strActivity_Date;		//停用日期

		#endregion
	}
}
