/*
 * Defines a role by ID, name and description, with a department ID.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// Summary description for clsT_SYS_ROLE.
	/// </summary>
	[Serializable]
	public class clsT_SYS_ROLE:clsJALMEDOR_BaseVO
	{	
		public string m_strROLEID_CHR ;
		public string m_strNAME_VCHR ;
		public string m_strDESC_VCHR ;
		public string m_strDEPTID_CHR ;

		public clsT_SYS_ROLE()
		{}
	
	}
}
