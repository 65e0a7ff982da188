/*
 * Links an employee to a group for a period; the begin and end dates are strings, not DateTime.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsT_BSE_GROUPEMP : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strEMPID_CHR;
		public string m_strGROUPID_CHR;
		public string m_strBEGIN_DAT;
		public string m_strEND_DAT;
		public string m_strOPERATORID_CHR;
	}
}
