/*
 * Serializable record of one item in a check group, derived from clsJALMEDOR_BaseVO, with serial
 * number, group ID, item code, name and input code.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsGroup_Check_Items 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsGroup_Check_Items :clsJALMEDOR_BaseVO
	{
		#region 数据成员

		/// <summary>
		/// Every field has an initializer, so the strings read as empty text, not null, until a
		/// caller assigns otherwise.
		/// </summary>
		public int			m_intSERIAL_NO	= 0;           	// 编码		
		public string		m_strGROUP_ID = "";           	// 组编码
		public string		m_strITEM_CODE = "";           	// 项目代码
		public string		m_strITEM_NAME = "";           	// 项目名称

		
		public string		m_strINPUT_CODE = "";           	// 输入代码

		#endregion

		#region 构造函数

		public clsGroup_Check_Items()
		{
		}
		#endregion
	}
}
