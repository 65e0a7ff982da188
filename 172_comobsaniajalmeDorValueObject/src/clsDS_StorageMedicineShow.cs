/*
 * Flat stock row for one medicine lot, with paired OP and IP fields for prices, gross amounts,
 * units and charge flags. There are also lot, storage, rack and in-store IDs and a validity date,
 * and no field has an initializer.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsDS_StorageMedicineShow 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsDS_StorageMedicineShow : clsJALMEDOR_BaseVO
	{
		public string m_strMEDICINEID_CHR;
		public string m_strASSISTCODE_CHR;
		public string m_strMEDICINENAME_VCHR;
		public string m_strMEDSPEC_VCHR;
		public string m_strLOTNO_VCHR;
		/// <summary>
		/// Prices are decimal even though the names end in _INT, so they keep fractional amounts.
		/// They start at 0.
		/// </summary>
		public decimal m_dcmOPRETAILPRICE_INT;
		public decimal m_dcmIPRETAILPRICE_INT;
		public decimal m_dcmOPWHOLESALEPRICE_INT;
		public decimal m_dcmIPWHOLESALEPRICE_INT;
		/// <summary>
		/// Quantities are double while prices are decimal, so multiplying one by the other needs an
		/// explicit cast.
		/// </summary>
		public double m_dblOPREALGROSS_INT;
		public double m_dblIPREALGROSS_INT;
		public double m_dblOPAVAILAGROSS_INT;
		public double m_dblIPAVAILAGROSS_INT;
		public string m_strOPUNIT_VCHR;
		public string m_strIPUNIT_VCHR;
		/// <summary>
		/// DateTime fields are DateTime.MinValue, not null, until they are set.
		/// </summary>
		public System.DateTime m_dtmVALIDPERIOD_DAT;
		public string m_strPRODUCTORID_CHR;
		public string m_strINSTOREID_VCHR;
		public System.DateTime m_dtmINSTOREDATE_DAT;
		public double m_dblOutAmount;
		public long m_lngSERIESID_INT;
		public string m_strStorageseriesid_chr;
		public string m_strMedicineTypeID_CHR;
		public double m_dblPACKQTY_DEC;
		public int m_intSTATUS;
		public string m_strSTORAGERACKID_CHR;
		public string m_strDRUGSTOREID_CHR;
		/// <summary>
		/// Declared double although the name reads as a flag, so compare it as a number.
		/// </summary>
		public double m_dblOPCHARGEFLG_INT;
		public double m_dblChargeAmount;
		public string m_strDSINSTOREID_VCHR;
		public double m_dblIPCHARGEFLG_INT;
	}
}
