/*
 * Carries one stock row addressed by series ID for a drug-store storage update. It holds medicine
 * identity and lot, real and available amounts in both OP and IP units, pack quantity, four
 * prices, validity, in-storage and adjust-price history, and the previous real gross amounts.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsDS_UpdateStorageBySeriesID_VO: clsJALMEDOR_BaseVO
	{
		public string m_strMedicineCode;
		public string m_strDrugID;
		public  string m_strMEDICINEID_CHR = string.Empty; 
		public  string m_strMEDICINENAME_VCHR = string.Empty; 
		public  string m_strMEDSPEC_VCHR = string.Empty; 
		public  string m_strLOTNO_VCHR = string.Empty; 
		public  string m_strIPUNIT_CHR = string.Empty; 
		public string m_strOPUNIT_CHR = string.Empty; 
		/// <summary>
		/// Real and available amounts are kept separately for each unit kind, which gives four
		/// independent quantities that nothing here keeps in step.
		/// </summary>
		public double m_dblOPReal= 0; 
		public double m_dblOPAvalid= 0; 
		public double m_dblIPReal= 0; 
		public double m_dblIPAvalid= 0; 
		public double  m_dblPACKQTY_DEC = 0;
		public double  m_dblIPRETAILPRICE_INT = 0; 
		public  double m_dblOPRETAILPRICE_INT=0; 
		public  double m_dblIPWHOLESALEPRICE_INT=0; 
		public  double m_dblOPWHOLESALEPRICE_INT=0; 
		public  DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue; 
		public  string m_strINSTOREID_VCHR = string.Empty; 
		public DateTime m_dtmINSTORAGEDATE_DAT = DateTime.MinValue; 
		/// <summary>
		/// This status field is a short and has no m_ prefix, unlike its neighbours.
		/// </summary>
		public short STATUS = 0; 
		public string m_strADJUSTPRICEMAN_CHR = string.Empty; 
		public DateTime m_dtmADJUSTPRICEDATE_DAT = DateTime.MinValue; 
		public string m_strASSISTCODE_CHR = string.Empty; 
		public string m_strMEDICINETYPEID_CHR = string.Empty; 
		/// <summary>
		/// Despite the m_int prefix, this field is a long.
		/// </summary>
		public long m_intSeriesID=0;
		public string m_strDSINSTOREID_VCHR = string.Empty; 
		public DateTime m_dtmDSINSTORAGEDATE_DAT = DateTime.MinValue;
		public double m_dblOldIPREALGROSS_INT = 0; 
		public double m_dblOldOPREALGROSS_INT = 0; 
		public string m_strPRODUCTORID_CHR = string.Empty;
		public short m_intType=0;
		/// <summary>
		/// Starts at -1 while the other series IDs start at 0, so an unassigned value can be told
		/// apart from zero.
		/// </summary>
		public long m_lngOutSeriesID = -1;
		public long m_lngRELATEDSERIESID_INT = 0;
		

		public clsDS_UpdateStorageBySeriesID_VO()
		{ }


	}
}
