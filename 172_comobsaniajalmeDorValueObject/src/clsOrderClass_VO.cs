/*
 * Serializable order class record, derived from clsJALMEDOR_BaseVO, with a serial number, class
 * code, class name and input code.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:iCROrderClass 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsOrderClass_VO : clsJALMEDOR_BaseVO
	{
		#region 列名量
		public int			m_intSERIAL_NO     		;
		public string		m_strORDER_CLASS_CODE  	;
		public string		m_strORDER_CLASS_NAME	;
		public string		m_strINPUT_CODE 		;		//输入代码
		#endregion
	}
}
