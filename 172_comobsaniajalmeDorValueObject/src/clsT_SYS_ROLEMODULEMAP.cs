/*
 * Holds one mapping row that ties a role ID to a module ID under its own map ID, as strings that
 * start null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 角色模块映射关系
	/// </summary>
	[Serializable]
	public class clsT_SYS_ROLEMODULEMAP:clsJALMEDOR_BaseVO
	{
		public string	m_strMAPID_CHR;		//T_SYS_ROLEMODULEMAP
		public string	m_strROLEID_CHR;	//T_SYS_ROLEMODULEMAP
		public string	m_strMODULEID_CHR;	//T_SYS_ROLEMODULEMAP
	}
}
