/*
 * Describes one control on a report: its report number and order, the class and control names, and
 * its location, size, text and value held as strings.
 */
using System;
using com.obsania.Utility;
using jalmeDor;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsPbreport_ctlVO : clsJALMEDOR_BaseVO
	{
		public int m_intSEQ_INT;
		public int m_intREPORT_INT;
		public int m_intCTLORDER_INT;
		public string m_strCTLCLASSNAME_VCHR;
		public string m_strCTLNAME_VCHR;
		public string m_strLOCATION_VCHR;
		public string m_strSIZE_VCHR;
		public string m_strTEXT_VCHR;
		public string m_strVALUE_VCHR;

		public clsPbreport_ctlVO()
		{
		}
	}
}
