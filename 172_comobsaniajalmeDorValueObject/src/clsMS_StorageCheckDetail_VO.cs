/*
 * Records one lot line of a stock check: medicine identity, lot and validity, the current and
 * counted gross amounts, three prices, the result and its reason, modification audit fields,
 * vendor, and medicine code and type. m_dblCHECKRESULT_INT is a stored field, and nothing in this
 * class derives it from the two gross amounts.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_StorageCheckDetail_VO: clsJALMEDOR_BaseVO
	{
		public string m_strMEDICINEID_CHR = string.Empty; 
		/// <summary>
		/// The suffix here is _VCH, not the _VCHR used by its neighbours.
		/// </summary>
		public string m_strMEDICINENAME_VCH = string.Empty; 
		public string m_strMEDSPEC_VCHR = string.Empty;
		public string m_strOPUNIT_CHR = string.Empty; 
		public long m_lngSERIESID_INT = 0;
		public long m_lngSERIESID2_INT = 0;
		public string m_strLOTNO_VCHR = string.Empty; 
		public DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue;
		public double m_dblCURRENTGROSS_INT = 0;
		public double m_dblCHECKGROSS_INT = 0;
		public double  m_dblRETAILPRICE_INT=0;
		public double  m_dblCALLPRICE_INT=0;
		public double  m_dblWHOLESALEPRICE_INT=0;
		public double m_dblCHECKRESULT_INT = 0;
		public string m_strPRODUCTORID_CHR = string.Empty;
		public int m_intISZERO_INT = 0;
		public string m_strCHECKREASON_VCHR = string.Empty;
		public DateTime m_dtmMODIFYDATE_DAT = DateTime.MinValue; 
		public string m_strMODIFIER_CHR = string.Empty; 
		public int m_intSTATUS_INT = 0; 
		public string  m_strINSTORAGEID_VCHR=string.Empty;

		/// <summary>
		/// The vendor fields start empty rather than null.
		/// </summary>
		public string m_strVendorID=string.Empty;
		public string m_strVendorName=string.Empty;

		public string m_strMedicineCode=string.Empty;
		public string m_strMedicineTypeID=string.Empty;
		

		public clsMS_StorageCheckDetail_VO()
		{ }

	}
}
