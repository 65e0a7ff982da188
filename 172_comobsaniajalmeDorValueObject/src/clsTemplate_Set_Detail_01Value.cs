using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:TEMPLATE_DETAIL 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplate_Set_Detail_01Value : clsJALMEDOR_BaseVO
	{
		#region 列名量

		/// <summary>
		/// Header of a template set: its code, stop date and name.
		/// </summary>
		public string	m_strSet_ID		;	//集合编码
		public string	m_strActivity_Date;	//停用日期
		public string	m_strSet_Name	;	//集合名称
		#endregion
	}
}
