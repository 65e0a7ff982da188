/*
 * Invoice number range application, with from and to numbers as strings and applicant, operator
 * and canceller fields; dates are strings, and the status int has no initializer, so it starts at
 * 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsT_opr_opinvoiceman_VO:com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strAPPID_CHR;
		public string m_strINVOICENOFROM_VCHR;
		public string m_strINVOICENOTO_VCHR;
		public string m_strAPPLY_DAT;
		public string m_strAPPUSERID_CHR;
		public string m_strAPPUSERNAME_CHR;
		public string m_strOPERATORID_CHR;
		public string m_strOPERATORNAME_CHR;
		public string m_strCANCELUSERID_CHR;
		public string m_strCANCELUSERNAME_CHR;
		public int m_intSTATUS_INT;
		public string m_strCANCEL_DAT;
	}
}
