/*
 * Carries one record of values as public fields with no behaviour, serializable and derived from
 * clsJALMEDOR_BaseVO. Because no field has an initializer, an unset string is null and an unset
 * date is DateTime.MinValue.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 首次接诊高危孕产妇My_Form
	/// </summary> 
	[Serializable]
	public class clsFirstHighDangerVo : clsJALMEDOR_BaseVO
	{
        #region 构造函数
        public clsFirstHighDangerVo()
        {
        }
        #endregion
        #region Model
		public int m_intSEQID_INT;
		public string m_strINHABITANTCODE_CHR;
		public int m_intPREGNANCYNO_INT;
		public DateTime m_datDETERMINATEDATE_DAT;
		/// <summary>
		/// The week is kept as text, so no numeric range is enforced.
		/// </summary>
		public string m_strPREGNANCYWEEK_VCHR;
		public string m_strHIGHRISKFACTOR;
		/// <summary>
		/// This is a float score, so fractional marks are kept.
		/// </summary>
		public float m_fltMARK_INT;
		public string m_strFISTRECDISPOSAL_VCHR;
		public string m_strIDIOGRAPH_CHR;
		public string m_strIDIOGRAPH;
		public string m_strOUTPATIENTPROGNOSIS_VCHR;
		public string m_strDOCIDIOGRAPH_CHR;
		public string m_strDOCIDIOGRAPH;
		public string m_strADMISSIONDISPOSAL_VCHR;
		public string m_strADMISSIONDIAGNOSE_VCHR;
		public string m_strLEAVEHJALRIRIA_VCHR;
		public string m_strLEAVEHJALRIRIADIAGNOSE_VCHR;
		public string m_strDOCIDIOGRAPH1_CHR;
		public string m_strDOCIDIOGRAPH1;
		public int m_intSTATUS_INT;
		public string m_strOPERATORID_CHR;
		public DateTime m_strOPERATEDATE_DAT;
		#endregion

	}
}
