/*
 * Holds one investigation form as serializable public fields on the shared base value object, with
 * no behaviour. Coded answers are ints, many followed by a _VCHR text companion that is set
 * separately. Flag and count items are ints that start at 0, so an unset answer matches a stored
 * 0. Dates are DateTime and start at DateTime.MinValue, and the two lab measures are doubles.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// VirusHepatitisResearch_VO实体类
	/// 创建日期：2010-12-10
	/// </summary>
	[Serializable]
	public class clsVirusHepatitisResearch_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性

		public DateTime m_datBIRTHDAY_DAT;

		public long m_lngSeqId_int;

		public string m_strPATIENTID_CHR;

		public int m_intPatientNation_int;

		public string m_strPatientNation_VCHR;

		public int m_intPatientLiveType_int;

		public string m_strPatientLiveTpe_VCHR;

		public string m_strCASECODE_CHR;

		public int m_intREPORTORGANITYPE_INT;

		public int m_intREPORTORGANILEVEL_INT;

		public int m_intAfterReportTypeCase_int;

		public string m_strAfterReportTypeCase_VCHR;

		public int m_intISCOLLECTBLOODBYDOC_INT;

		public string m_strPATIENTNAME_VCHR;

		public int m_intPatientSex_int;

		public string m_strPatientSex_VCHR;

		public int m_intPatientWorkType_int;

		public string m_strPatientWorkType_VCHR;

		public int m_intEducateLevel_int;

		public string m_strEducateLevel_VCHR;

		public int m_intMarryStatu_int;

		public string m_strMarryStatu_VCHR;

		public int m_intISISINOCULABILITY_INT;

		/// <summary>
		/// A count and three dose dates follow; the class does not tie how many of the dates are
		/// set to this count.
		/// </summary>
		public int m_intINOCULABILITYNUM_INT;

		public DateTime m_datFIRSTINOCULABILITYTIME_DAT;

		public DateTime m_datSECONDINOCULABILITYTIME_DAT;

		public DateTime m_datTHIRDINOCULABILITYTIME_DAT;

		public int m_intReasonOfNoInculability_int;

		public string m_strReasonOfNoInculability_VCHR;

		public int m_intIsInoculabilitySec_int;

		public DateTime m_datFALLILLDATE_DAT;

		public int m_intCheckResult_int;

		public string m_strCheckResult_VCHR;

		public int m_intCheckORGType_int;

		public string m_strCheckORGType_VCHR;

		public int m_intISLASSITUDE_INT;

		public int m_intISINAPPETENCY_INT;

		public int m_intISNAUSEA_INT;

		public int m_intISDISLIKEOIL_INT;

		public int m_intISLIVERACHE_INT;

		public int m_intISICTERUS_INT;

		public int m_intISSPIDER_INT;

		public int m_intISBIGSPLEEN_INT;

		public int m_intISHIGHVEIN_INT;

		/// <summary>
		/// These two lab values are doubles, so fractional results such as 45.5 are kept; they
		/// start at 0.0.
		/// </summary>
		public double m_dblALT_INT;

		public int m_intBLOODSERUMDOWN_INT;

		public int m_intAORGCOMPARE_INT;

		public double m_dblAFP_INT; 

		public int m_intPlaceChangeIll_int;

		/// <summary>
		/// The marker results here are plain ints, with no range check in this class.
		/// </summary>
		public int m_intHBSAG_int;

		public int m_intIfHBSAG_int;

		public int m_intFigntHBS_int;

		public int m_intHBEAG_int;

		public int m_intFightHBE_int;

		public int m_intFightHBC_int;

		public int m_intFightHBCIGM_int;

		public int m_intHBVDNA_int;

		public int m_intFightHavigm_int;

		/// <summary>
		/// The family and exposure history items down to m_intOFTENGOTUB_INT are ints, with one
		/// free-text field for other relatives.
		/// </summary>
		public int m_intISFAMILYHAVEVIRUS_INT;

		public int m_intISFATHERHAVEVIRUS_INT;

		public int m_intISMATHERHAVEVIRUS_INT;

		public int m_intISLOVERHAVEVIRUS_INT;

		public int m_intISBROTHERSISTERHAVEVIRUS_INT;

		public string m_strATHERHAVEVIRUS_VCHR;

		public int m_intFAMILYSAMETOOTHBRUSH_INT;

		public int m_intFAMILYSAMESHAVER_INT;

		public int m_intMATEHAVEVIRUS_INT;

		public int m_intEVEROPERATION_INT;

		public int m_intEVERCURETOOTH_INT;

		public int m_intEVERENDOSCOPICCURE_INT;

		public int m_intEVERTRANSFUSION_INT;

		public int m_intEVEPAYTRANSFUSION_INT;

		public int m_intEVERACUPUNCTURE_INT;

		public int m_intEVERSAMEINOCULATOR_INT;

		public int m_intHAVEHURTBEAUTY_INT;

		public int m_intOFTENGOHAIRCUT_INT;

		public int m_intOFTENGOTUB_INT;

		public string m_strCHECKORGANI_VCHR;

		/// <summary>
		/// The check date is a DateTime, while the checker and the auditor are each held in two
		/// string fields.
		/// </summary>
		public DateTime m_datCHECKDATE_DAT;

		public string m_strCHECKERNAME_VCHR;

		public string m_strCHECKERNAME;

		public string m_strAUDITINGNAME_VCHR;

		public string m_strAUDITINGNAME;

		/// <summary>
		/// The collect, send and check dates are independent DateTime values; nothing here enforces
		/// their order.
		/// </summary>
		public DateTime m_datCOLLECTDATE_DAT;

		public DateTime m_datSENDCHEDKDATE_DAT;

		public DateTime m_datCHECKBLOODDATE_DAT;

		public int m_intCITYCHECKHBSAGRESULT_INT;

		public int m_intCITYCHECKFIGHTHBCIGM_INT;

		public int m_intCITYCHECKFIGHTHAVIGM_INT;

		public int m_intCaseLastSort_int;

		public string m_strCaseLastSort_VCHR;

		public int m_intSTATUS_INT;

		public DateTime m_datRECORDDATE1_DAT;

		public string m_strReportorganicountycode_chr;

		public int m_intGlobinhoist_int;

		/// <summary>
		/// This is an int field, not a string; it starts at 0.
		/// </summary>
		public int m_strIssuehavevirus_chr;

		/// <summary>
		/// The modifier id and name are strings, while the modify date is a DateTime.
		/// </summary>
		public string m_strModifyID;

		public string m_strModifyName;

		public DateTime m_dtModifyDate;
		#endregion
	}
}
