/*
 * Carries one large interview record as public fields with no behaviour, serializable and derived
 * from clsJALMEDOR_BaseVO. The fields up to m_intMEANVOLUMOFREDBLOODCELL_INT have no initializer,
 * so their strings start as null and their dates as DateTime.MinValue. The fields after it start
 * as string.Empty or 0. Code that reads a fresh instance therefore has to handle both null and
 * empty strings.
 */
using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 孕产妇首次问诊记录
	/// </summary> 
	[Serializable]
	public class clsFirstInterviewRecord_VO : clsJALMEDOR_BaseVO
	{
        #region 构造函数
        public clsFirstInterviewRecord_VO()
        {
        }
        #endregion
        #region Model
		/// <summary>
		/// This is a long rather than an int, despite the _INT suffix, so ids beyond the int range
		/// fit.
		/// </summary>
		public long m_lngSEQID_INT;
		public string m_strINHABITANTCODE_VCHR;
		public int m_intSTATUS_INT;
		public int m_intYC_INT;
		public string m_strYZ_VCHR;
		public string m_strZFXM_VCHR;
		public int m_intZFNL_INT;
		public string m_strZFDH_VCHR;
		public int m_intCC_INT;
		/// <summary>
		/// Both of these date-named fields are strings, so their format and parsing are left to
		/// callers.
		/// </summary>
		public string m_strMCYJ_DAT;
		public string m_strYCQ_DAT;
		public string m_strJWS_VCHR;
        public string m_strJWSQT_VCHR;
        public string m_strJZS_VCHR;
		public string m_strJZSQT_VCHR;
		public int m_intSSS_INT;
		public string m_strSSS_VCHR;
		public string m_strLC_VCHR;
		public string m_strST_VCHR;
		public string m_strSC_VCHR;
		public string m_strXSESW_VCHR;
		public string m_strSG_VCHR;
		public string m_strTZ_VCHR;
		public string m_strTZZS_VCHR;
		public string m_strXY_VCHR;
		/// <summary>
		/// Through m_strFJYC_VCHR, each int field is followed by a string whose name adds YC to the
		/// same stem; the class sets and checks neither against the other.
		/// </summary>
		public int m_intXZ_INT;
		public string m_strXZYC_VCHR;
		public int m_intFB_INT;
		public string m_strFBYC_VCHR;
		public int m_intWY_INT;
        public string m_strWYYC_VCHR;
        public int m_intYD_INT;
		public string m_strYDYC_VCHR;
		public int m_intGJ_INT;
		public string m_strGJYC_VCHR;
		public int m_intZG_INT;
		public string m_strZGYC_VCHR;
		public int m_intFJ_INT;
		public string m_strFJYC_VCHR;
		public string m_strXHDBZ_VCHR;
		public string m_strBXBJSZ_VCHR;
		public string m_strXXBJSZ_VCHR;
		public string m_strXCGQT_VCHR;
		public string m_strNDB_VCHR;
		public string m_strNT_VCHR;
		public string m_strNTT_VCHR;
		public string m_strNQX_VCHR;
		public string m_strNCGQT_VCHR;
		public string m_strXQGBZAM_VCHR;
		public string m_strXQGCZAM_VCHR;
		public string m_strBDB_VCHR;
		public string m_strZDHS_VCHR;
		public string m_strJHDHS_VCHR;
		public string m_strSQJG_VCHR;
		public string m_strXNSD_VCHR;
		public string m_strXJND_VCHR;
		public string m_strXNND_VCHR;
		public string m_strYDFMW_VCHR;
		public string m_strYDFMWQT_VCHR;
		public int m_intMDXQXSY_INT;
		public int m_intHIVKTJC_INT;
		public int m_intZTPG_INT;
		public string m_strZTPGYC_VCHR;
		public int m_intZZ_INT;
		public string m_strZZYY_VCHR;
		public string m_strZZJG_VCHR;
		/// <summary>
		/// These DateTime fields have no initializer, so an unset date reads as DateTime.MinValue;
		/// the create, modify and delete date fields below follow the same rule.
		/// </summary>
		public DateTime m_dtmXCSFRQ_DAT;
		public string m_strINTERVIEWDOCTORID_CHR;
		public string m_strINTERVIEWDOCTORNAME_VCHR;
		public DateTime m_dtmINTERVIEWDATE_DAT;
		public string m_strCREATEDOCTORID_CHR;
		public DateTime m_dtmCREATEDATE_DAT;
		public string m_strLASTMODIFYDOCTORID_CHR;
		public DateTime m_dtmLASTMODIFYDATE_DAT;
		public string m_strDELETEDOCTORID_CHR;
		public DateTime m_dtmDELETEDATE_DAT;
		/// <summary>
		/// This is a float despite the m_int prefix and the _INT suffix, so fractional values are
		/// kept.
		/// </summary>
		public float m_intMEANVOLUMOFREDBLOODCELL_INT;
		/// <summary>
		/// From here on, fields are initialised, strings to string.Empty and ints to 0, unlike the
		/// fields above, whose strings start as null.
		/// </summary>
		public string m_strRESTPLACE_VCHR = string.Empty;
		public string m_strREASONABLEGENERATION_CHR = string.Empty;
		public string m_strAMOUNTOFMENSTRUALBLEEDING_CHR = string.Empty;
		public string m_strALGOMENORRHEA_CHR = string.Empty;
		public int m_intMENSTRUALCYCLE_INT=0;
		public string m_strCHILDBEARINGHISOTRY_CHR = string.Empty;
		public string m_strCHILDBEARINGHISOTRYOTHER_VCHR = string.Empty;
		public string m_strPREGNANCYABNORMALITY_CHR = string.Empty;
		public string m_strPREGNANCYABNORMALITYOTHER_VCHR = string.Empty;
		public string m_strURINEHCG_CHR = string.Empty;
		public string m_strBLOODTYPE_CHR = string.Empty;
		public string m_strHBSAG_CHR = string.Empty;
		public string m_strHIGHRISK_CHR = string.Empty;
		public string m_strHIGHRISKFACTOR_VCHR = string.Empty;
		public int m_intZJYZ_INT=0;
		/// <summary>
		/// Despite the _INT suffix this is a string, and it is independent of m_intZJYZ_INT above.
		/// </summary>
		public string m_strJCYZ_INT = string.Empty;
		public string m_strFOLLOWUPPEOPLE_VCHR = string.Empty;
		#endregion
	}

}
