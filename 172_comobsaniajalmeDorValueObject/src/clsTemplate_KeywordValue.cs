using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:TEMPLATE_KEYWORD 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplate_KeywordValue : clsJALMEDOR_BaseVO
	{
		#region 列名量

		public string	m_strTemplate_ID;			//模板编码
		public string	m_strActivity_Date;			//停用日期
		public string	m_strKeyword;				//关键词
		public string	m_strKeyword_PY;			//拼音简码
		/// <summary>
		/// Held as text, so the 0 or 1 flag arrives as a string, not a number.
		/// </summary>
		public string	m_strKeyword_Type;			//类型标示 0:keyword 1:picture

		#endregion
	}
}
