/*
 * Maps an employee to a role under a type ID, with its own map ID; all four values are strings.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// Summary description for clsT_SYS_EMPROLEMAP.
	/// </summary>
	[Serializable]
	public class clsT_SYS_EMPROLEMAP:clsJALMEDOR_BaseVO
	{
		public string m_strMAPID_CHR ;
		public string m_strTYPEID_CHR ;
		public string m_strEMPID_CHR ;
		public string m_strROLEID_CHR ;
		
		public clsT_SYS_EMPROLEMAP()
		{}
	}
}
