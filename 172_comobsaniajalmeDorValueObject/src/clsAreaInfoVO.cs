/*
 * Holds one department row together with its parent department's ID and name, as serializable
 * public string fields that start null and have no behaviour.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	 [Serializable]
	public class clsAreaInfoVO:clsJALMEDOR_BaseVO
	{
		public string	 m_strDEPTID_CHR;
		public string	 m_strDEPTNAME_VCHR;
		public string	 m_strPYCODE_CHR;
		public string	 m_strCODE_VCHR;
		public string	 m_strPARENTDEPTID;
		public string	 m_strPARENTDEPTNAME;
	}
}
