/*
 * Ties an outpatient recipe ID to a medicine store, its windows, the send and treat staff, their
 * dates and an integer status. It is Serializable, and its dates stay strings, so callers parse
 * and format them.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{

	[Serializable]
    public class clsMedrecipesend_VO : clsJALMEDOR_BaseVO
	{

		public string m_strOUTPATRECIPEID_CHR;
		public string m_strRECIPETYPE_INT;
		public string m_strMedstroeID_CHR;
		public string m_strWINDOWID_CHR;
		public string m_strSendWINDOWID_CHR;
        public string m_strSendWINDOWName_VCHR;
        public string Sortno;
        public int m_intPSTATUS_INT;            
		public string m_strSENDDATE_DAT;
		public string m_strSENDEMP_CHR;
		public string m_strTREATDATE_DAT;
		public string m_strTREATEMP_CHR;
		public int m_intSID;
        public string m_strSerNO;
        public string m_strFlag;
	}
}
