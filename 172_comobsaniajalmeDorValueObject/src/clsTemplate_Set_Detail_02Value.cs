using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:TEMPLATE_DETAIL 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplate_Set_Detail_02Value : clsJALMEDOR_BaseVO
	{
		#region 列名量

		/// <summary>
		/// Ties one template in a set to a target control on a form.
		/// </summary>
		public string	m_strSet_ID	;		//集合编码
		public string	m_strActivity_Date	;//停用日期
		public string	m_strTemplate_ID;	//模板编码
		public string	m_strControl_ID	;	//控件编码
		public string	m_strForm_ID	;	//表单编码
		#endregion
	}
}
