/*
 * Serializable template-set record with a set name, set ID and keyword, derived from
 * clsJALMEDOR_BaseVO.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:JALMEDOR_TARGET_SETMEAL 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsEmployeeTemplateSetValue : clsJALMEDOR_BaseVO
	{
		#region 变量

		public string m_strSet_Name;//集合名称

		public string m_strSet_ID;	//集合编码

		public string m_strKeyword;//关键词
        #endregion

		#region 操作
		
		/// <summary>
		/// Builds "keyword - set name"; a null part concatenates as empty text, so a null keyword
		/// with name A gives " - A".
		/// </summary>
		public override string ToString()
		{
			return this.m_strKeyword + " - " + this.m_strSet_Name;
		}

		#endregion
	}
}
