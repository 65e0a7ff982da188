/*
 * Standard-medicine record made only of string fields and marked Serializable.
 * m_strMEDICINESTDCATID_CHR has the same name as the ID field of clsMedicineSTDCAT and ties each
 * medicine to a category.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{

	[Serializable]
    public class clsMEDICINESTD : clsJALMEDOR_BaseVO
	{
		public clsMEDICINESTD()
		{ }

		public string m_strMEDICINESTDID_CHR;
		public string m_strMEDICINESTDNAME_VCHR;
		public string m_strMEDICINESTDENAME_VCHR;
		public string m_strMEDICINESTDCATID_CHR;
		public string m_strALIASCN_VCHR;
		public string m_strALIASEN_VCHR;
		public string m_strUSERNO_CHR;
        public string m_strPYCODE_CHR;
        public string m_strWBCODE_CHR;
        public string m_strBasicInfo;
        public string m_strReMark;
	}
}
