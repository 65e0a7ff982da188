/*
 * Serializable medicine category record: its ID, a further category ID in
 * m_strPMEDICINESTDCATID_CHR, two names and an integer level.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 企业药/厂家/药品生产药
	/// </summary>
	[Serializable]
    public class clsMedicineSTDCAT : clsJALMEDOR_BaseVO
	{
		public clsMedicineSTDCAT()
		{ }

		public string m_strMEDICINESTDCATID_CHR;
		public string m_strPMEDICINESTDCATID_CHR;
		public string m_strMEDICINESTDCATNAME_VCHR;
		public  int m_intLEVEL_INT;
		public string m_strMEDICINESTDCATENAME_VCHR;
	}
}
