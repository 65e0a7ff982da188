/*
 * Describes one medicine line of an out-storage form. It holds the line's amounts, units and pack
 * quantity, wholesale and retail prices for both OP and IP units, the lot and its validity, the
 * source in-storage references, and a rejection reason.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsDS_Outstorage_Detail: clsJALMEDOR_BaseVO
	{
		public  long m_lngSERIESID_INT = 0; 
		public  long m_lngSERIESID2_INT = 0;
		public  string m_strMEDICINEID_CHR;
		public  string m_strMEDICINENAME_VCHR; 
		public  string m_strMEDSPEC_VCHR; 
		/// <summary>
		/// The amounts are doubles despite the _INT suffix, so fractional quantities are kept.
		/// </summary>
		public  double m_dblOPAMOUNT_INT = 0; 
		public  string m_strOPUNIT_CHR; 
		public  double m_dblIPAMOUNT_INT = 0; 
		public  string m_strIPUNIT_CHR; 
		/// <summary>
		/// Defaults to 0, so any ratio that divides by it fails unless the field has been set.
		/// </summary>
		public double m_dblPACKQTY_DEC = 0;
		public  double m_dblOPWHOLESALEPRICE_INT = 0.0; 
		public  double m_dblIPWHOLESALEPRICE_INT = 0.0; 
		public  double m_dblOPRETAILPRICE_INT = 0.0; 
		public  double m_dblIPRETAILPRICE_INT = 0.0; 
		public  string m_strLOTNO_VCHR; 
		public  DateTime m_datVALIDPERIOD_DAT = DateTime.MinValue; 
		public  int m_intSTATUS = 0; 
		public string m_strRejectReason;
		public string m_strInStorageid; 
		public DateTime m_dtmINSTORAGEDATE_DAT = DateTime.MinValue; 
		/// <summary>
		/// Despite the m_int prefix, this field is a string.
		/// </summary>
		public string m_intSTORAGESERIESID_CHR;
		public string m_strPRODUCTORID_CHR;
		public string m_strDSInStorageid;
		public string m_strOutPatientRecipeid = string.Empty;
		public string m_strOperatorid = string.Empty; 
		public string m_strMedicineTypeid = string.Empty; 

		public clsDS_Outstorage_Detail()
		{}

	}
}
