/*
 * Serializable sample record: patient identity and type, diagnosis, bed, sample type and state,
 * barcode, application and department, and the sampling, accept, check and confirm steps with
 * their staff IDs.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// T_OPR_LIS_SAMPLE 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsT_OPR_LIS_SAMPLE_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Every date here is a string, so its format is set by whoever fills the record.
		/// </summary>
		public string m_strAPPL_DAT ;
		public string m_strSEX_CHR ;
		public string m_strPATIENT_NAME_VCHR ;
		public string m_strPATIENT_SUBNO_CHR ;
		public string m_strAGE_CHR ;
		public string m_strPATIENT_TYPE_CHR ;
		public string m_strDIAGNOSE_VCHR ;
		public string m_strSAMPLETYPE_VCHR ;
		public string m_strSAMPLESTATE_VCHR ;
		public string m_strBEDNO_CHR ;
		public string m_strICD_VCHR ;
		public string m_strPATIENTCARDID_CHR ;
		public string m_strBARCODE_VCHR ;
		public string m_strSAMPLE_ID_CHR ;
		public string m_strPATIENTID_CHR ;
		public string m_strSAMPLING_DATE_DAT ;
		public string m_strOPERATOR_ID_CHR ;
		public string m_strMODIFY_DAT ;
		public string m_strAPPL_EMPID_CHR ;
		public string m_strAPPL_DEPTID_CHR ;
		/// <summary>
		/// Display order is explicitly 0, and status also defaults to 0 as an int.
		/// </summary>
		public int m_intDisporder = 0;
		public int m_intSTATUS_INT ;
		public string m_strSAMPLE_TYPE_ID_CHR ;
		public string m_strQCSAMPLEID_CHR ;
		public string m_strSAMPLEKIND_CHR ;
		public string m_strCHECK_DATE_DAT ;
		public string m_strCHECKER_ID_CHR ;
		public string m_strACCEPT_DAT ;
		public string m_strACCEPTOR_ID_CHR ;
		public string m_strAPPLICATION_ID_CHR ;
		public string m_strPATIENT_INHJALRIRIANO_CHR ;
		public string m_strCONFIRM_DAT ;
		public string m_strCONFIRMER_ID_CHR ;

		/// <summary>
		/// Collector ID stays null until set, like the other staff IDs.
		/// </summary>
		public string m_strCOLLECTOR_ID_CHR ;
	}
}
