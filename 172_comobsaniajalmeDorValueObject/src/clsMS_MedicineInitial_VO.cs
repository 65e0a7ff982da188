/*
 * Initial stock row for one medicine in one storage: the current gross, retail, wholesale and call
 * prices as decimal, and the vendor, producer, validity date, lot, unit and user IDs.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// MS_MedicineInitial_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMS_MedicineInitial_VO : clsJALMEDOR_BaseVO
	{
		public long m_lngSERIESID_INT;
		public string m_strSTORAGEID_CHR;
		public string m_strMEDICINEID_CHR;
		public string m_strMEDICINENAME_VCH;
		public string m_strMEDSPEC_VCHR;
		public double m_dblCURRENTGROSS_NUM;
		public decimal m_dcmRETAILPRICE_INT;
		public decimal m_dcmWHOLESALEPRICE_INT;
		public decimal m_dcmCALLPRICE_INT;
		public string m_strVENDORID_CHR;
		public string  m_strPRODUCTORID_CHR;
		public DateTime m_dtmVALIDPERIOD_DAT;
		public string m_strLOTNO_VCHR;
		public string m_strCREATERID;
		public string m_strEXAMERID;
		public string m_strOPUNIT_VCHR;
		/// <summary>
		/// These two fields start as string.Empty, while the other strings here start null.
		/// </summary>
		public string m_strINACCOUNTERID_CHR = string.Empty;
		public string m_strINITIALID_CHR = string.Empty;
	}
}
