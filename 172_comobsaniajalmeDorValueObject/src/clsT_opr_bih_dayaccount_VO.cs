/*
 * Holds one daily settlement row for a patient and registration. It carries six double amounts,
 * clearing operator IDs and clearing dates kept as strings, and an area ID. The four name fields
 * at the end are not table columns; they start as "" and hold display names.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsT_opr_bih_dayaccount_VO:日结表
	/// (本类为辅助类,无数据表与之对应)
	/// </summary>
	/// 
	[Serializable]
	public class clsT_opr_bih_dayaccount_VO:clsJALMEDOR_BaseVO
	{
		public string m_strDAYACCOUNTID_CHR;
		public string m_strPATIENTID_CHR;
		public string m_strREGISTERID_CHR;
		public int m_intORDERNO_INT;
		public string m_strSQUARE_DAT;
		/// <summary>
		/// The amounts are doubles, so sums and comparisons can show binary rounding differences.
		/// </summary>
		public double m_dblCHARGE_DEC;
		public double m_dblCLEARCHG_DEC;
		public double m_dblCHGOFMEPAY_DEC;
		public double m_dblCLEARCHGOFME_DEC;
		public double m_dblCHGOFHEPAY_DEC;
		public double m_dblCLEARCHGOFHE_DEC;
		public string m_strCLEARMPOPTID_CHR;
		public string m_strCHEARMP_DAT;
		public string m_strCLEARHPOPTID_CHR;
		public string m_strCLEARHP_DAT;
		public string m_strAREAID_CHR;
		//非表字段
		public string m_strPatientName = "";
		public string m_strClearMpoptName = "";
		public string m_strClearHpoptName = "";
		public string m_strAreaName = "";

	}
}
