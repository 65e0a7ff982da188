/*
 * Links a registration number to a disease code and name, all starting as empty strings.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPEDeaRecord_VO 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsPEDeaRecord_VO : clsJALMEDOR_BaseVO
	{
		public clsPEDeaRecord_VO()
		{
		}
		
		public string m_strRegNo="";
		public string m_strDeaCode="";
		public string m_strDeaName="";

	}
}
