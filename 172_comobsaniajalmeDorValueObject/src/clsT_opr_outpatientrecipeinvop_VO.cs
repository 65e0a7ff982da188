/*
 * Operation entry for an invoice: number, system date, operator, and an operation flag stored as
 * an int.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsT_opr_outpatientrecipeinvop_VO:com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strINVOICENO_VCHR;
		public string m_strSYS_DAT;
		public string m_strOPREMP_CHR;
		public int m_strOPRFLAG_INT;
	}
}
