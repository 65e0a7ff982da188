/*
 * Request form record with a series ID, ask ID, form type and status, the asking and exporting
 * departments, and one medicine with OP and IP units and amounts. It also holds the ask and exam
 * dates and the asker and examiner IDs.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_Ask_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMS_Ask_VO : clsJALMEDOR_BaseVO
	{
		public long		m_lngSERIESID_INT;
		public string	m_strASKID_VCHR;
		public int		m_intFORMTYPE_INT;
		public string	m_strASKDEPT_CHR;
		public string	m_strEXPORTDEPT_CHR;
		public int		m_intSTATUS_INT;
		public string	m_strMEDICINEID_CHR;
		public string	m_strMEDICINENAME_VCHR;
		public string	m_strMEDSPEC_VCHR_VCHR;
		public string	m_strOPUNIT_CHR;
		public double	m_dblOPAMOUNT_INT;
		public string	m_strIPUNIT_CHR;
		public double	m_dblIPAMOUNT_INT;
		/// <summary>
		/// These dates stay at DateTime.MinValue until they are assigned, so an unset date has to
		/// be recognized by that value.
		/// </summary>
		public DateTime	m_dtmASKDATE_DAT;
		public DateTime	m_dtmEXAMDATE_DAT;
		public string	m_strASKERID_CHR;
		public string	m_strEXAMERID_CHR;
		public string	m_strCOMMENT_VCHR;		
	}
}
