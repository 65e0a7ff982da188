/*
 * Flat form of a medicine price change application: ID, number, period, date, status and memo,
 * then the creator, auditor and accountant as ID, name and date strings, plus m_dblODDS_MNY.
 * Unlike clsMedicinePriceChgAppl_VO, it holds IDs rather than linked objects.
 */
using System;


namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsPriceChgeAppl:clsJALMEDOR_BaseVO
	{
		public string m_strMEDICINEPRICECHGAPPLID_CHR;
		public string m_strMEDICINEPRICECHGAPPLNO_CHR;
		public string m_strPERIODID_CHR;
		public string m_strAPPLDATE_DAT;
		public int m_intPSTATUS_INT;
		public string m_strMEMO_VCHR;
		public string m_strCREATORID_CHR;
		public string m_strCREATORNAME_CHR;
		public string m_strCREATEDATE_DAT;
		public string m_strADUITEMP_CHR;
		public string m_strADUITEMPNAME_CHR;
		public string m_strADUITDATE_DAT;
		public string m_strACCTEMP_CHR;
		public string m_strACCTEMPNAME_CHR;
		public string m_strACCTDATE_DAT;
		public double m_dblODDS_MNY;
		public clsPriceChgeAppl()
		{
		}
	}
}
