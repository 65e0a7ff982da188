using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 权限位信息!
	/// </summary>
	[Serializable]
	public class clsT_BSE_POPEDOM:clsJALMEDOR_BaseVO
	{
		public string	m_strPOPEDOMID_CHR;		//T_BSE_POPEDOM
		public string	m_strFERIXNAME_VCHR;		//T_BSE_POPEDOM
		public string	m_strNAME_VCHR;		//T_BSE_POPEDOM
		public string	m_strDES_VCHR;		//T_BSE_POPEDOM
		/// <summary>
		/// The parent ID links each permission entry to its parent.
		/// </summary>
		public string	m_strPARENTID_CHR;		//T_BSE_POPEDOM
	}
}
