/*
 * Serializable template record, derived from clsJALMEDOR_BaseVO, with an ID and start and end
 * dates held as strings.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:TEMPLATES 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplateValue : clsJALMEDOR_BaseVO
	{
		#region 列名量

		public string	m_strTemplate_ID;
		public string	m_strStart_Date;
		public string	m_strEnd_Date;

		#endregion
	}
}
