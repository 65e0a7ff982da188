/*
 * Carries one record of values as public fields with no behaviour, serializable and derived from
 * clsJALMEDOR_BaseVO. Both dates default to DateTime.MinValue until set.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 早孕高危孕产妇管理表
	/// </summary> 
	[Serializable]
	public class clsHighDangerVo : clsJALMEDOR_BaseVO
	{

        #region 构造函数
        public clsHighDangerVo()
        {
        }
        #endregion
        #region Model
		public int m_intseqid_int;
		public string m_strINHABITANTCODE_CHR;
		public int m_intPREGNANCYNO_INT;
		public DateTime m_datEXAMINATIONDATE_DAT;
		public string m_strEXAMINATIONDISPOSAL_VCHR;
		/// <summary>
		/// Despite the _INT suffix this field is a string.
		/// </summary>
		public string m_strHIGHRISKFACTOR_INT;
		public float m_fltMARK_INT;
		public DateTime m_datRESERVATIONDATE_DAT;
		public string m_strIDIOGRAPH_CHR;
		public string m_strIDIOGRAPH;
		public int m_intSTATUS_INT;
		public string m_strOPERATORID_CHR;
		public DateTime m_strOPERATEDATE_DAT;
		#endregion

	}
}
