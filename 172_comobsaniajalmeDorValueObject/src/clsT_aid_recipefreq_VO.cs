/*
 * Prescription frequency record: times and days are ints, while execution times, weekday and print
 * text are strings.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsT_aid_recipefreq_VO : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO 
	{
		public string m_strFREQID_CHR;
		public string m_strFREQNAME_CHR;
		public string m_strUSERCODE_CHR;
		public int m_intTIMES_INT;
		public int m_intDAYS_INT;
		public string m_strLEXECTIME_VCHR;
		public string m_strTEXECTIME_VCHR;
		public string m_strEXECWEEKDAY_CHR;
		public string m_strPRINTDESC_VCHR;
	}
}
