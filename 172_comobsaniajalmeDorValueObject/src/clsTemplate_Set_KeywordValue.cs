using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:TEMPLATE_KEYWORD 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplate_Set_KeywordValue : clsJALMEDOR_BaseVO
	{
		#region 列名量

		/// <summary>
		/// Mirrors the template keyword record but is keyed by set code; the field order differs.
		/// </summary>
		public string	m_strSet_ID		;			//集合编码
		public string	m_strActivity_Date;			//停用日期
		public string	m_strKeyword	;			//关键词
		public string	m_strKeyword_Type;			//类型标示 0:keyword 1:picture
		public string	m_strKeyword_PY ;			//拼音简码

		#endregion
	}
}
