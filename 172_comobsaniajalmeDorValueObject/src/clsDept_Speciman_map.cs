/*
 * Serializable record, derived from clsJALMEDOR_BaseVO, that links a department to a specimen by
 * name and code, with an integer sequence ID.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	
	/// <summary>
	/// clsDept_Speciman_map 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsDept_Speciman_map :clsJALMEDOR_BaseVO
	{
		#region 数据成员

		public int			m_intID;           	// 编码		
		public string		m_strSPECIMAN_NAME;           	// 标本名称
		public string		m_strDEPT_NAME;           	// 科室名称
		public string		m_strDEPT_CODE;           	// 科室代码
		public int			m_intSeqID  ;			// 颜色ID
		/// <summary>
		/// Only this field has an initializer, so it starts as empty text while the other strings
		/// start null.
		/// </summary>
		public string		m_strSPECIMAN_CODE = "";			// 标本代码
		#endregion

		#region 构造函数

		public clsDept_Speciman_map()
		{
		}
		#endregion
		
	}
}
