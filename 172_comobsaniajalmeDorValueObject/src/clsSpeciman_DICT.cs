/*
 * Serializable specimen dictionary record, derived from clsJALMEDOR_BaseVO, with specimen ID,
 * name, code and input code, plus a department name and code.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsSpeciman_DICT 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsSpeciman_DICT :clsJALMEDOR_BaseVO
	{
		#region 数据成员

		public int			m_intID;           	// 编码		
		public string		m_strSPECIMAN_NAME;           	// 标本名称
		/// <summary>
		/// Only the specimen code starts as empty text; the other strings start null.
		/// </summary>
		public string		m_strSPECIMAN_CODE = "";           	// 标本代码
		
		public string		m_strINPUT_CODE;           	// 输入代码
		public string		m_strDEPT_NAME;           	// 科室名称
		public string		m_strDEPT_CODE;         // 科室代码

		#endregion

		#region 构造函数

		public clsSpeciman_DICT()
		{
		}
		#endregion
	}
}
