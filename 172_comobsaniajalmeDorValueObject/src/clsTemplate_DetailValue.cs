/*
 * Serializable template detail record, derived from clsJALMEDOR_BaseVO, with ID, name, keyword,
 * visibility level, employee and content in both plain and XML form.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:TEMPLATE_DETAIL 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplate_DetailValue : clsJALMEDOR_BaseVO
	{
		#region 列名量

		public string	m_strTemplate_ID;			//模板编码
		public string	m_strActivity_Date;			//停用日期
		public string	m_strTemplate_Name;			//模板名称
		public string	m_strContent;				//内容
		/// <summary>
		/// Nothing in the class keeps this XML form in step with the plain content above.
		/// </summary>
		public string	m_strContentXml;			//内容XML格式
		public string	m_strEmployeeID;			//醫護人員
		public string	m_strVisibility_Level;		//工作等級
		public string	m_strKeyword;				//关键词

		#endregion

		#region 操作量

		/// <summary>
		/// Gives "keyword - name"; null parts concatenate as empty text.
		/// </summary>
		public override string ToString()
		{
			return m_strKeyword + " - " + m_strTemplate_Name;
		}

		#endregion
	}
}
