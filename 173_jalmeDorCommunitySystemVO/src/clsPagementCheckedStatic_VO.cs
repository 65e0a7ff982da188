/*
 * Carries one monthly statistics row as public counters with no behaviour, serializable and
 * derived from clsJALMEDOR_BaseVO. No field has an initializer, so every count starts at 0 and the
 * strings start as null.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 妇幼统计表
	/// </summary> 
	[Serializable]
	public class clsPagementCheckedStatic_VO : clsJALMEDOR_BaseVO
	{
        #region 构造函数
        public clsPagementCheckedStatic_VO()
        {
        }
        #endregion
        #region Model
		/// <summary>
		/// The key is a long, so values beyond the int range fit.
		/// </summary>
		public long m_lngSeqId;
		/// <summary>
		/// The month is kept as text, so its format and range rest with callers.
		/// </summary>
		public string m_strREPORTMONTH;
		public int m_intPAGECOUNT;
		public int m_intOUTCOUNT;
		public int m_intRETURNCOUNT;
		public int m_intCHECKEDCOUNT;
		public int m_intEARLYCHECKED;
		public int m_intCHECKEDFIVE;
		public int m_intCHECKEDEIGHT;
		public int m_intPAGETEACH;
		public int m_intHIGHDANGER;
		public int m_intHIGHDANGERCURE;
		/// <summary>
		/// Five numbered birth counters and several named ones follow; they are independent ints,
		/// and no sum is kept.
		/// </summary>
		public int m_intBIRTH_1;
		public int m_intBIRTH_2;
		public int m_intBIRTH_3;
		public int m_intBIRTH_4;
		public int m_intBIRTH_5;
		public int m_intBIRTH_ZY;
		public int m_intBIRTH_FY;
		public int m_intBIRTH_HOME;
		public int m_intWOMANVISIT_3;
		public int m_intCHILDVISIT_3;
		public int m_intWOMANVISIT_42;
		public int m_intCHILDVISIT_42;
		public int m_intBIRTHCHECKED_5;
		public int m_intBIRTHCHECKED_8;
		public int m_intEARLY_XSS_COUNT;
		public int m_intERALY_XSS;
		public int m_intMIDDLE_XSS_COUNT;
		public int m_intMIDDLE_XSS;
		public int m_intLAST_XSS_COUNT;
		public int m_intLAST_XSS;
		public int m_intXSS_42_COUNT;
		public int m_intXSS_42;
		public int m_intSTATUS_INT;
        /// <summary>
        /// Despite the _DAT suffix this is a string, and the date is not parsed or checked here.
        /// </summary>
        public string m_strRECORDDATE_DAT;
        #endregion
  
        
	}
}
