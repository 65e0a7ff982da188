/*
 * Holds one visit record as public fields plus wrapper properties. The record, next record and
 * definite dates are stored as strings, and matching DateTime properties parse them on read and
 * format them on write under the current culture. The entry person name starts as string.Empty,
 * while the other strings start as null.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO{
	/// <summary>
	/// 随访记录信息-肿瘤-VO
	/// 创建日期：2011-03-17
	/// </summary>
	[Serializable]
	public  class  clsZLVisitRecordVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性
		public long m_lngSEQID_INT = 0;
		/// <summary>
		/// Passes straight through to m_lngSEQID_INT.
		/// </summary>
		public long  M_lngSEQID_int
		{
			get { return m_lngSEQID_INT; }
			set { m_lngSEQID_INT = value; }
		}

		public string m_strEntryPersonName_vchr = string.Empty;

		public string m_strINHABITANTCODE_CHR;

		public int m_intSTATUS_INT;

		public string m_strRECORDDATE_DAT;

		public string m_strNEXTRECORDATE_DAT;

		public string m_strRECORDDOCNAME_VCHR;

		public int m_intVISITTYPE_INT;

		public string m_strTUMOURSYMPTOM_CHR;
		public string m_strTUMOURSYMPTOM_VCHR;

		public string m_strDIAGNOSE_VCHR;

		public string m_strDEFINITEDATE_DAT;

		public string m_strDEFINITEUNIT_VCHR;

        public string m_strCOMPLICATION_VCHR;

		public string m_strSIGN_TEMPERATURE_VCHR;

		public string m_strSIGN_BLUTDRUCK_SBP_VCHR;

		public string m_strSIGN_BLUTDRUCK_DBP_VCHR;

		public string m_strSIGN_PULSTAR_VCHR;

		public string m_strSIGN_BREATHE_VCHR;

		public string m_strSIGN_OTHER_VCHR;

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

		public string m_strOPERATORID_CHR;

		public DateTime m_dtOPERATEDATE_DAT;
		/// <summary>
		/// Returns this same instance, so changes made through it change this record.
		/// </summary>
		public clsZLVisitRecordVO M_objTNBVisitRecord
		{
			get { return this; }
		}

		public DateTime M_dtmRECORDDATE_DAT
		{
			get 
			{
				// Null or empty text gives DateTime.MinValue; anything else is parsed by
				// Convert.ToDateTime, which throws FormatException if the text is unreadable.
				if(string.IsNullOrEmpty(m_strRECORDDATE_DAT))
					return DateTime.MinValue;
				else
					return Convert.ToDateTime(m_strRECORDDATE_DAT); 
			}
			// Writes value.ToString(), so fractions of a second are lost: 08:05:09.900 comes back
			// as 08:05:09.
			set { m_strRECORDDATE_DAT = value.ToString(); }
		}

		public DateTime M_dtmNEXTRECORDATE_DAT
		{
			get 
			{
				// Uses the same empty-means-MinValue rule as the record date.
				if(string.IsNullOrEmpty(m_strNEXTRECORDATE_DAT))
					return DateTime.MinValue;
				else
					return Convert.ToDateTime(m_strNEXTRECORDATE_DAT); 
			}
			set { m_strNEXTRECORDATE_DAT = value.ToString(); }
		}

		public DateTime M_dtmDEFINITEDATE_DAT
		{
			get 
			{
				// The definite date follows that rule too; setting DateTime.MinValue stores its
				// formatted text, not an empty string.
				if(string.IsNullOrEmpty(m_strDEFINITEDATE_DAT))
					return DateTime.MinValue;
				else
					return Convert.ToDateTime(m_strDEFINITEDATE_DAT); 
			}
			set { m_strDEFINITEDATE_DAT = value.ToString(); }
		}
		

		#endregion
	}
}
