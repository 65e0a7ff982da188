/*
 * Serializable specimen category record, derived from clsJALMEDOR_BaseVO, with an integer ID, a
 * name and a description.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsSpecimen_Cat_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsSpecimen_Cat_VO :clsJALMEDOR_BaseVO
	{
		#region 数据成员

		public int			m_intID;           	// 编码		
		public string		m_strNAME;           	// 名称
		public string		m_strDES;             	// 描述

		#endregion
		
		#region 构造函数

		/// <summary>
		/// Nothing is set here, so the strings start null.
		/// </summary>
		public clsSpecimen_Cat_VO()
		{
		}
		#endregion
	}
}
