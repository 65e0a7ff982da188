/*
 * Serializable template set record, derived from clsJALMEDOR_BaseVO, holding an ID and a name.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:JALMEDOR_TARGET_SETMEAL 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplateSet_ID_NameValue : clsJALMEDOR_BaseVO
	{
		#region 变量
		public string m_strSet_ID;//集合编码

		public string m_strSet_Name;//集合名称

		#endregion
		#region 操作

		/// <summary>
		/// The text form is the set name alone; the ID is left out.
		/// </summary>
		public override string ToString()
		{
			return this.m_strSet_Name;
		}

		#endregion
	}
}
