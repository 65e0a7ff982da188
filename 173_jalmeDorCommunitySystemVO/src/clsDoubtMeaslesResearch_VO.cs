/*
 * Holds one investigation record as serializable public fields, mostly int codes and DateTime
 * values, on the shared base value object. DateTime fields are value types that start at
 * DateTime.MinValue, so an unset date reads as MinValue rather than null, and callers must treat
 * that value as empty. Blood samples are held in two parallel groups of fields, followed by a
 * virus sample group, and each group has its own lab level, dates, sample state and results.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// DoubtMeaslesResearch_VO实体类
	/// 创建日期：2010-12-17
	/// </summary>
	///
	[Serializable]
	public class clsDoubtMeaslesResearch_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性

		public long m_lngSeqId;
	
		public string m_strPATIENTID_CHR;
	
		public int m_intHIVESCODE_INT;
	
		public string m_strRECORDORGAN_VCHR;
	
		public int m_intRECODECODE_INT;
	
		public string m_strPROVINCE_VCHR;
	
		public string m_strCITY_VCHR;
	
		public string m_strCOUNTY_VCHR;
	
		public string m_strTOWN_VCHR;
	
		public string m_strVILLAGE_VCHR;
	
		public string m_strADDRESSCODE_VCHR;
	
		/// <summary>
		/// This is a DateTime, not a string; left unset it reads as DateTime.MinValue, 0001-01-01
		/// 00:00:00.
		/// </summary>
		public DateTime m_strREPORTDATE_DAT;
	
		public DateTime m_strRECORDDATE_DAT;
	
		public string m_strPATIENTNAME_VCHR;
	
		public string m_strRELATIONNAME_VCHR;
	
		/// <summary>
		/// The sex code and its text companion below are set separately; nothing here derives one
		/// from the other.
		/// </summary>
		public int m_intPATIENTSEX_INT;

		public string m_strPATIENTSEX;
	
		public string m_strADDRESSIN_VCHR;
	
		public int m_intISFLOATING_INT;
	
		public string m_strFROMPROVICE_VCHR;
	
		public DateTime m_strBIRTHDAY_DAT;
	
		public int m_intREALAGE_INT;
	
		public int m_intREALAGEUNIT_INT;
	
		public DateTime m_strERUPTIONDATE_DAT;
	
		public DateTime m_strFEVERDATE_DAT;
	
		public int m_intISCOUGH_INT;
	
		public int m_intISKATA_INT;
	
		public int m_intISCONJUCTIVITIS_INT;
	
		public int m_intISDEAD_INT;
	
		public int m_intSTATUS_INT;
	
		public int m_intISINOCULABILITY_INT;
	
		public int m_intIMMUNITYFROM_INT;
	
		public string m_strIMMUNITYFROM_VCHR;
	
		public int m_intINOCULATECOUNT_INT;
	
		public DateTime m_strLASTINCULATEDATE_DAT;
	
		public int m_intISBURST_INT;
	
		public int m_intISCOLLECT_INT;
	
		public int m_intISCOLLECTBLOOD_INT;
	
		public int m_intLABLEVEL_INT;
	
		public DateTime m_strCOLLECTBLOODDATE_DAT;
	
		public DateTime m_strRECEIVEBLOODDATE_DAT;
	
		public int m_intSAMPLESTATU_INT;
	
		public int m_intRESULTHIVES_INT;
	
		public int m_intRESULTMEASLES_INT;
	
		public DateTime m_strHIVESENDREPORDDATE_DAT;
	
		public DateTime m_strMEASLESENDREPORTDATE_DAT;
	
		public int m_intISSENDHIGH_INT;
	
		public int m_intWHICHLABLEVEL_INT;
	
		public int m_intHIGHRESULTHIVES_INT;
	
		public int m_intHIGHRESULTMEASLES_INT;
	
		/// <summary>
		/// A second blood sample group starts here and has the same fields, in the same order, as
		/// the group that starts with m_intISCOLLECTBLOOD_INT.
		/// </summary>
		public int m_intISCOLLECTSECBOLLD_INT;
	
		public int m_intLABLEVELSEC_INT;
	
		public DateTime m_strCOLLECTDATESEC_DAT;
	
		public DateTime m_strRECEIVEBLOODDATESEC_DAT;
	
		public int m_intSAMPLESTATUSEC_int;
	
		public int m_intRESULTHIVESSEC_INT;
	
		public int m_intRESULTMEASLESSEC_INT;
	
		public DateTime m_datRESULTHIVESSEC_dat;
	
		public DateTime m_datRESULTMEASLESSEC_dat;
	
		public int m_intISSENDHIGHSEC_INT;
	
		public int m_intWHICHLABLEVERSEC_INT;
	
		public int m_intHIGHRESULTHIVESSEC_INT;
	
		public int m_intHIGHRESULTMEASLESSEC_INT;
	
		/// <summary>
		/// The virus sample group starts here; it adds a sample type and a separation type but
		/// keeps the same collect, receive and send-up pattern.
		/// </summary>
		public int m_intISCOLLECTVIRUS_INT;
	
		public int m_intLABLEVELVIRUS_INT;
	
		public int m_intSAMPLETYPE_INT;
	
		public DateTime m_strCOLLECTDATEVIRUS_DAT;
	
		public DateTime m_strRECEIVEBLOODDATEVIRUS_DAT;
	
		public int m_intSAMPLESTATUVIRUS_INT;
	
		public int m_intVIRUSSEPARARETYPE_INT;
	
		public int m_intCELLFUSECHANGE_INT;
	
		public DateTime m_strLABREPORTRESULTDATE_DAT;
	
		public int m_intISSENDHIGHVIRUS_INT;
	
		public int m_intWHICHLABLEVERVIRUS_INT;
	
		public int m_intHIVESVIRUSCHECK_INT;
	
		public int m_intGENECHECKRESULT_INT;
	
		public int m_intCASESORTRESULT_INT;
	
		public int m_intWHYISDIAGNOSECASE_INT;
	
		public int m_intWHYISDEBARCASE_INT;
	
		/// <summary>
		/// Reporter, sample collector and lab result reporter are each held in two string fields
		/// that are set independently.
		/// </summary>
		public string m_intREPORTER_INT;
	
		public string m_strREPORTER_CHR;
	
		public string m_intSAMPLECOLLECTOR_INT;
	
		public string m_strSAMPLECOLLECTOR_CHR;
	
		public string m_intLABRESULTREPORTER_INT;
	
		public string m_strLABRESULTREPORTER_CHR;
	
		public DateTime m_datRECORDDATE1_DAT;
		
		/// <summary>
		/// The modifier id, name and date are all strings, unlike the DateTime dates above.
		/// </summary>
		public string m_strModifyID;

		public string m_strModifyName;

		public string m_strModifyDat;
		#endregion
	}
}
