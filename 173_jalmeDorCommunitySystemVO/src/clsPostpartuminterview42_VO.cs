/*
 * Carries one visit record as public fields with no behaviour, serializable and derived from
 * clsJALMEDOR_BaseVO through its fully qualified name. No field has an initializer, so unset
 * strings are null, numbers 0 and dates DateTime.MinValue.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// clsPostpartuminterview42_VO : 产后42天产妇访视记录表
	/// </summary> 
	[Serializable]
	public class clsPostpartuminterview42_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{

        #region 构造函数
        public clsPostpartuminterview42_VO()
        {
        }
        #endregion
        #region Model
		public string m_strINHABITANTCODE_CHR;
		public int m_intSEQID_INT;
		public int m_intPREGNANCYNO_INT;
		public DateTime m_dtmINTERVIEWDATE_DAT;
		public string m_strHEALTHINFO_VCHR;
		public string m_strMINDINFO_VCHR;
		public int m_intMSYSTOLICPR_INT;
		public int m_intMDIASTOLICPR_INT;
		/// <summary>
		/// From here, each int field is followed by a string of the same stem; the two in each pair
		/// are set independently.
		/// </summary>
		public int m_intBREAST_INT;
		public string m_strBREAST_VCHR;
		public int m_intUTERINA_INT;
		public string m_strUTERINA_VCHR;
		public int m_intUTERUS_INT;
		public string m_strUTERUS_VCHR;
		public int m_intWOUND_INT;
		public string m_strWOUND_VCHR;
		public string m_strOTHER_VCHR;
		public int m_intCLASS_INT;
		public string m_strCLASS_VCHR;
		public string m_strGUIDANCE_VCHR;
		public string m_strOTHERGUIDANCE_VCHR;
		public int m_intDISPOSE_INT;
		public string m_strTURNDIAGNOSEREASON_VCHR;
		public string m_strTURNDIAGNOSEORGANDEPT_VCHR;
		public string m_strINTERVIEWERID_CHR;
		public string m_strINTERVIEWER_CHR;
		public int m_intSTATUS_INT;
		public string m_strOPERATOR_VCHR;
		/// <summary>
		/// The operator time has no initializer and reads DateTime.MinValue until set.
		/// </summary>
		public DateTime m_dtmOPERATORTIME_DAT;
		#endregion
	}
}
