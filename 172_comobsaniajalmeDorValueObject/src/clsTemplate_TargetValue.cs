using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:TEMPLATE_DEST 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplate_TargetValue : clsJALMEDOR_BaseVO
	{
		#region 列名量

		/// <summary>
		/// Names the form control that a template fills, with its stop date.
		/// </summary>
		public string	m_strControl_ID	;	//控件ID
		public string	m_strForm_ID	;	//页面id
		public string	m_strTemplate_ID	;//模板编码
		public string	m_strActivity_Date;	//停用日期

		#endregion
	}
}
