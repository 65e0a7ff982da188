/*
 * Carries one visit record as public fields with no behaviour, serializable and derived from
 * clsJALMEDOR_BaseVO. No field has an initializer, so callers must set every value they need,
 * because strings start as null, numbers as 0 and dates as DateTime.MinValue.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 产妇产后家访产妇访视记录
	/// </summary> 
	[Serializable]
	public class clsBabyViewVo : clsJALMEDOR_BaseVO
	{
        #region 构造函数
        public clsBabyViewVo()
        {
        }
        #endregion
        #region Model
		public int m_intSEQID_INT;
		public string m_strINHABITANTCODE_CHR;
		public int m_intPREGNANCYNO_INT;
		public DateTime m_datINTERVIEWDATE_DAT;
		public int m_intBIRTHDAYS_INT;
		/// <summary>
		/// Temperature and weight are floats, so fractional readings are kept despite the _INT
		/// suffix.
		/// </summary>
		public float m_fltTEMPERATURE_INT;
		public float m_fltBODYWEIGHT_INT;
		public string m_strGENERALSITUATION_VCHR;
		public string m_strCRY_VCHR;
		public string m_strSLEEP_VCHR;
		public string m_strSUCKCAPACITY_VCHR;
		public int m_intCOMPLEXION_INT;
		/// <summary>
		/// From here, each int field sits beside a string field with the same stem; the two are set
		/// independently.
		/// </summary>
		public string m_strCOMPLEXION_INT;
		public int m_intSKIN_INT;
		public string m_strSKIN_INT;
		public int m_intUMBILICALREGION_INT;
		public string m_strUMBILICALREGION_INT;
		public int m_intBOWELSNUMB_INT;
		public int m_intBOWELSQUALE_INT;
		public string m_strBOWELSQUALE_INT;
		public int m_intURINE_INT;
		public string m_strURINE_INT;
		public int m_intFEEDINGSITUATION_INT;
		public string m_strFEEDINGSITUATION_INT;
		public string m_strFEEDINGPATTERNS_CHR;
		public string m_strGUIDANCETREATMENT_VCHR;
		public string m_strINTERVIEWER_CHR;
		public string m_strINTERVIEWER;
		public int m_intSTATUS_INT;
		public string m_strOPERATORID_CHR;
		public DateTime m_strOPERATEDATE_DAT;
		#endregion
	}
}
