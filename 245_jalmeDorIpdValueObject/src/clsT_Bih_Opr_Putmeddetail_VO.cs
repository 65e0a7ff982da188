/*
 * Carries one line of a ward medicine-dispensing detail. It mixes stored columns named in upper
 * case with display values such as area, bed, patient, usage and frequency names. Numeric fields
 * default to 0, but string fields default to null or to empty depending on whether they have an
 * initializer, so readers must handle both cases.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsT_Bih_Opr_Putmeddetail_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsT_Bih_Opr_Putmeddetail_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Has no initializer, so it is null on a new instance, and the upper-case string fields
		/// that follow behave the same way.
		/// </summary>
		public string m_strPUTMEDDETAILID_CHR;
		public string m_strAREAID_CHR;
		public string m_strPAIENTID_CHR;
		public string m_strREGISTERID_CHR;
		public string m_strORDERID_CHR;
		public string m_strORDEREXECID_CHR;
		public int m_intORDEREXECTYPE_INT = 0;
		public int m_intRECIPENO_INT = 0;
		public double m_dblDOSAGE_DEC = 0;
		public string m_strDOSAGEUNIT_VCHR;
		public string m_strCHARGEITEMID_CHR;
		public string m_strMEDID_CHR;
		public string m_strMEDNAME_VCHR;
		public int m_intISRICH_INT = 0;
		public string m_strDOSETYPEID_CHR;
		public string m_strEXECFREQID_CHR;
		public int m_intEXECTIMES_INT = 0;
		public int m_intEXECDAYS_INT = 0;
		/// <summary>
		/// Held as a double, so a price like 0.1 is stored as a close binary value rather than
		/// exactly.
		/// </summary>
		public double m_dblUNITPRICE_MNY = 0;
		public string m_strUNIT_VCHR;
		public double m_dblGET_DEC = 0;
		public string m_strPCHARGEID_CHR;
		public string m_strCREATOR_CHR;
		public string m_strCREATE_DAT;
		public int m_intISPUT_INT = 0;
		public int m_intPUTTYPE_INT = 0;
		public string m_strPUTMEDREQID_CHR;
		public string m_strEXECTIME_VCHR;
		public string m_strPUBDATE_DAT;
		public int m_intIFCONFIRM_INT = 0;
		public int m_intAREASEQ_INT = 0;
		public int m_intNEEDCONFIRM_INT = 0;
		public int m_intACTIVATETYPE_INT = 0;
		public int m_intISRECRUIT_INT = 0;
		public int m_intOUTGETMEDDAYS_INT = 0;
		public int m_intPaientAge = 0;
		public int m_intRATETYPE_INT = 0;
		public int m_intITEMSRCTYPE_INT = 0;
		public int m_intMEDICNETYPE_INT = 0;
		public int m_intPUTMEDTYPE_INT = 0;
		public string m_strAreaName = "";
		public string m_strBedID = "";
		public string m_strBedNo = "";
		public string m_strPaientSex = "";
		public string m_strPaientName = "";
		public string m_strASSISTCODE_CHR = "";
		public string m_strMEDSTOREID_CHR = "";
		public string m_strOrderExecTypeName = "";
		public string m_strCreatName = "";
		public string m_strPutTypeName = "";
		public string m_strUsageName = "";
		public string m_strMedSpec = "";
		public string m_strFreqName = "";
		/// <summary>
		/// 医嘱ID
		/// </summary>
		public string m_strSeriesID = string.Empty;
		public int m_intIPChargeFlag = 0;
		public string m_strIPAvailableGross = string.Empty;
		public int m_intFeelResult = 0;
		public string m_strFeelDes = string.Empty;
		public int m_intGroupNo = 0;
		public int m_intPauseflg_int = 0;
		public string m_strPausereason_vchr = string.Empty;
		/// <summary>
		/// Starts at 1, while the other int fields in this class start at 0.
		/// </summary>
		public int m_intStatus_int = 1;
		public string m_strDoctorID = string.Empty;
		public string m_strDeptID = string.Empty;

		public string m_strRequirTime = "";
		public string m_strRemark = "";
		public int m_intRepare_int = 0;
		/// <summary>
        /// 医嘱备注
        /// </summary>
		public string m_strComment="";	
	}
}
