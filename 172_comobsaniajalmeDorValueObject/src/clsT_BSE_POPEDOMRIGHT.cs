/*
 * Holds one permission grant row with a permission ID, an int type, and a user ID and a role ID;
 * nothing here checks which of the two IDs is filled.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 权限发放表!
	/// </summary>
	[Serializable]
	public class clsT_BSE_POPEDOMRIGHT:clsJALMEDOR_BaseVO
	{
		public string	m_strRIGHTID_CHR;		//T_BSE_POPEDOMRIGHT
		public string	m_strPOPEDOMID_CHR;		//T_BSE_POPEDOMRIGHT
		public int		m_intTYPE_INT;		//T_BSE_POPEDOMRIGHT
		public string	m_strUSERID_CHR;		//T_BSE_POPEDOMRIGHT
		public string	m_strROLEID_CHR;		//T_BSE_POPEDOMRIGHT
	}
}
