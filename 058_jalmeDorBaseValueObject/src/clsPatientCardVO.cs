/*
 * Serializable record linking a card ID to a patient ID, with the issue date kept as a string and
 * an integer status.
 */
using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 门诊卡VO
	/// </summary>
	[Serializable]
	public class clsPatientCardVO:clsJALMEDOR_BaseVO
	{
		public string m_strPATIENTCARDID_CHR;
		public string m_strPATIENTID_CHR;
		public string m_strISSUE_DATE;
		public int m_intSTATUS_INT;
	}
}
