using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 系统模块配置信息.
	/// </summary>
	[Serializable]
	public class clsT_SYS_MODULE:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// The fields up to m_intISVISUAL_INT mirror T_SYS_MODULE columns and carry no defaults.
		/// </summary>
		public string	m_strMODULEID_CHR;		//T_SYS_MODULE
		public string	m_strNAME_VCHR;			//T_SYS_MODULE
		public string	m_strDLLNAME_VCHR;		//T_SYS_MODULE
		public string	m_strCLASSNAME_VCHR;	//T_SYS_MODULE
		public string	m_strOPRNAME_VCHR;		//T_SYS_MODULE
		public int		m_intOPRTYPE_INT;		//T_SYS_MODULE
		public int		m_intISSHOWSHORTCUT_INT;	//T_SYS_MODULE

		public int		m_intISFRAME_INT;		//T_SYS_MODULE
		public int		m_intORDERNUM_INT;		//T_SYS_MODULE
		/// <summary>
		/// The parent ID links each module to its parent entry.
		/// </summary>
		public string	m_strPARENTID_CHR;		//T_SYS_MODULE
		public int		m_intISVISUAL_INT;		//T_SYS_MODULE
	
		/// <summary>
		/// This is not a T_SYS_MODULE column; it only carries the menu icon index.
		/// </summary>
		public int		m_intModuleImgIndex;	//菜单中的图标索引
	}
}
