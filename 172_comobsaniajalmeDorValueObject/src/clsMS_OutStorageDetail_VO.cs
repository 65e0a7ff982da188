/*
 * Out-storage detail line: the medicine, its asked and net amounts, lot and in-storage IDs, unit
 * prices with separate money totals, vendor, real, available, old and paused gross amounts, type,
 * validity and production dates.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_OutStorageDetail_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMS_OutStorageDetail_VO :clsJALMEDOR_BaseVO
	{
		public long m_lngSERIESID_INT;
		public long m_lngSERIESID2_INT;
		public string m_strMEDICINECode;
		public string m_strMEDICINEID_CHR;
		public string m_strMEDICINENAME_VCH;
		public string m_strMEDSPEC_VCHR;
		public string m_strOPUNIT_CHR;
		public double m_dblAskAmount = 0;
		public double m_dblNETAMOUNT_INT;
		public string m_strLOTNO_VCHR;
		public string m_strINSTORAGEID_VCHR;
		/// <summary>
		/// Money totals are fields of their own, separate from the unit prices, and no code here
		/// recomputes them when an amount or price changes.
		/// </summary>
		public decimal m_dcmBuyInMoney=0;
		public decimal m_dcmCALLPRICE_INT;
		public decimal m_dcmWHOLESALEPRICE_INT;
		public decimal m_dcmRetailMoney=0;
		public decimal m_dcmRETAILPRICE_INT;
		public string m_strVENDORID_CHR;
		public string m_strVendorName;
		public double m_dblRealGross = 0;
		public double m_dblAvailaGross = 0;
		public DateTime m_dtmINSTORAGEDATE_DAT;

		public double m_dblOldGross = 0;
		public string m_strStorageUnit = string.Empty;
		public string m_strRejectReason = string.Empty;
		public string m_strMedicineTypeID_chr = string.Empty;
		/// <summary>
		/// Status starts at 1 rather than 0.
		/// </summary>
		public int	m_intStatus = 1;
		public DateTime m_dtmValidperiod_dat;
		public string m_strProductorID_chr;
		public int m_intRETURNNUM_INT;
		public double m_dblPauseGross=0;
		public string       m_strIPUnit;
		/// <summary>
		/// This is decimal here, while m_dblPackQty in clsMS_StorageDetail is double, so copying
		/// between the two needs a cast.
		/// </summary>
		public decimal     m_decPackQty;
		public string		m_strTYPECODE_CHR;			
		public DateTime		m_dtmPRODUCEDATE_DAT;		
		public double m_dblNETAMOUNTSum=0;
	}
}
