/*
 * Pairs a charge type ID with its name.
 */
using System;


namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable()]
	public class clsHISMedChargeType_VO:clsJALMEDOR_BaseVO
	{
		public string m_strTYPEID_CHR;
		public string m_strTYPENAME_CHR;

		public clsHISMedChargeType_VO()
		{}

	}
}
