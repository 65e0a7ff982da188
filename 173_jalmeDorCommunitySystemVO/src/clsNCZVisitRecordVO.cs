/*
 * Holds one visit record as public fields plus a few wrapper properties. The record date and next
 * record date are stored as strings. Matching DateTime properties read them back by parsing and
 * write them by formatting, both under the current culture.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO{
	/// <summary>
	/// 随访记录信息-脑卒中-VO
	/// 创建日期：2010-11-17
	/// </summary>
	[Serializable]
	public  class  clsNCZVisitRecordVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性
		public long m_lngSEQID_INT = 0;
		/// <summary>
		/// Reads and writes m_lngSEQID_INT directly, with no checks.
		/// </summary>
		public long  M_lngSEQID_int
		{
			get { return m_lngSEQID_INT; }
			set { m_lngSEQID_INT = value; }
		}

		public string m_strINHABITANTCODE_CHR;

		public int m_intSTATUS_INT;

		public string m_strRECORDDATE_DAT;

		public string m_strNEXTRECORDATE_DAT;

		public string m_strRECORDDOCNAME_VCHR;

		public int m_intVISITTYPE_INT;

		public string m_strSTROKESYMPTOM_CHR;
		public string m_strSTROKESYMPTOM_VCHR;

		public string m_strCOMPLICATION_CHR;

		public string m_strSIGN_BLUTDRUCK_SBP_VCHR;

		public string m_strSIGN_BLUTDRUCK_DBP_VCHR;

		public string m_strSIGN_PULSTAR_VCHR;

		public string m_strSIGN_BREATHE_VCHR;

		public int m_intTAKEMEDICINE_CHR;

		public string m_strTAKEMEDICINE_REASON_CHR;
		public string m_strTAKEMEDICINE_REASON_VCHR;

		public string m_strNONDRUGTHERAPY_CHR;

		public int m_intVISITCLASSIFY_INT;

		public string m_strDOCTORADVICE_CHR;

		public string m_strDOCTORADVICE_CHECK_CHR;

		public int m_intREFERRALS_INT;

		public string m_strREFERRALSREASON_VCHR;

		public string m_strREFERRALSORGANIZ_VCHR;

		public string m_strREFERRALSAIM_CHR;
		public string m_strREFERRALSAIM_VCHR;

		public int m_intACCEPTMANAGE_INT;

		public string m_strEntryPersonName_vchr;

		public string m_strOPERATORID_CHR;

		public DateTime m_dtOPERATEDATE_DAT;
		/// <summary>
		/// Returns this same instance, not a copy.
		/// </summary>
		public clsNCZVisitRecordVO M_objTNBVisitRecord
		{
			get { return this; }
		}

		public DateTime M_dtmRECORDDATE_DAT
		{
			get 
			{
				// Null or empty text reads as DateTime.MinValue; any other text goes through
				// Convert.ToDateTime, which throws FormatException if it cannot parse it.
				if(string.IsNullOrEmpty(m_strRECORDDATE_DAT))
					return DateTime.MinValue;
				else
					return Convert.ToDateTime(m_strRECORDDATE_DAT); 
			}
			// Stores value.ToString(), which drops fractions of a second, so 10:30:15.250 reads
			// back as 10:30:15.
			set { m_strRECORDDATE_DAT = value.ToString(); }
		}

		public DateTime M_dtmNEXTRECORDATE_DAT
		{
			get 
			{
				// Follows the same rule as the record date: empty text means MinValue.
				if(string.IsNullOrEmpty(m_strNEXTRECORDATE_DAT))
					return DateTime.MinValue;
				else
					return Convert.ToDateTime(m_strNEXTRECORDATE_DAT); 
			}
			set { m_strNEXTRECORDATE_DAT = value.ToString(); }
		}
		

		#endregion
	}
}
