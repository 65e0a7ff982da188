/*
 * Serializable check-group header, derived from clsJALMEDOR_BaseVO, giving the group's ID and name
 * together with the department and class it belongs to.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsGroup_Check_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsGroup_Check_VO :clsJALMEDOR_BaseVO
	{
		#region 数据成员

		/// <summary>
		/// All six strings start as empty text, so a new instance never holds a null here unless
		/// null is assigned later.
		/// </summary>
		public string		m_strGROUP_ID = "";           	// 编码		
		public string		m_strGROUP_NAME = "";           	// 组名称
		public string		m_strDEPT_CODE = "";           	// 科室代码
		public string		m_strDEPT_NAME = "";           	// 科室名称
		public string		m_strCLASS_CODE = "";         // 类别代码
		public string		m_strCLASS_NAME = "";         // 类别名称

		#endregion

		#region 构造函数

		public clsGroup_Check_VO()
		{
		}
		#endregion
	}
}
